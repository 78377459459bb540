/*
 * Holds the tag values and comment lines of one script block and turns them back into file lines.
 * The scriptType field is the switch that both the type constructor and rawData go by: the
 * constructor fills placeholder values for that type, and rawData decides which tags are written
 * and in what order. eventTypes splits the same types into those with image, sound and AI tags and
 * those with the five repeatable condition lists. Values of tags that a type does not write, and
 * their comment lines, stay in the object but are left out of rawData's output. copy walks the
 * public fields by reflection so that every list gets its own copy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace SC2WW_Script_Editor
{
    /// <summary>
    /// One script block "{ ... }" of a script file. Util.readScriptFile fills one per block,
    /// Util.PopulateDatagrid shows it as tag rows and rawData writes it back in the form
    /// readScriptFile reads. Each tag has a public field and a list of the comment lines found
    /// above it in the file.
    /// </summary>
    public class Script
    {
        #region Tags
        /// <summary>
        /// The type is the upper case name of the file the script comes from, such as "PURCHASE"
        /// for purchase.txt. It is not a tag of the file, and "" means no type yet.
        /// </summary>
        public string scriptType = "";

        // Tags that hold one value. When a tag appears twice, readScriptFile keeps the last one.
        public string name = "";
        /// <summary>
        /// rawData writes this as "#POPUP=" for every type, even when it is empty; the type
        /// constructor fills "(popup text)".
        /// </summary>
        public string popUp = "";
        /// <summary>
        /// Written as "#FLAG=" for every type, after the image and sound lines of event types.
        /// </summary>
        public string flag = "";
        /// <summary>
        /// Written as "#TYPE=" for every type; it is a different field from scriptType, which
        /// selects the tag set and is never written.
        /// </summary>
        public string type = "";
        /// <summary>
        /// Written as "#COUNTRY_ID=" by every type rawData knows except VICTORY; the type
        /// constructor sets "1" for each of those types.
        /// </summary>
        public string countryId = "";
        /// <summary>
        /// Written as "#IMAGE=" only when scriptType is one of eventTypes; for any other type a
        /// value here is kept but not saved.
        /// </summary>
        public string image = "";
        /// <summary>
        /// Like image: written as "#SOUND=" only for event types.
        /// </summary>
        public string sound = "";
        /// <summary>
        /// Written as "#TRIGGER=" for every known type except CONVOY, which writes countryIdTrigger
        /// and transferIdTrigger instead.
        /// </summary>
        public string trigger = "";
        /// <summary>
        /// Written as "#LEVEL=" only for the non-event types: AMPHIBIOUS, AMPHIBIOUS_MINOR,
        /// OFFENSIVE, TRANSPORT, TRANSPORT_MINOR, DIPLOMACY, FLEET, FORTIFICATION, GARRISON,
        /// PURCHASE and RESEARCH.
        /// </summary>
        public string level = "";
        /// <summary>
        /// Written as "#SIZE=" only for the AMPHIBIOUS, OFFENSIVE and TRANSPORT group and for
        /// FLEET.
        /// </summary>
        public string size = "";
        /// <summary>
        /// Written as "#BUILD_LENGTH=" for the same types as size.
        /// </summary>
        public string buildLength = "";
        /// <summary>
        /// Written as "#LENGTH=" for the same types as size, plus GARRISON.
        /// </summary>
        public string length = "";
        /// <summary>
        /// Written as "#DATE=" by most types; ACTIVATION_1, CONVOY, FREE_UNIT, NAVAL_LOOP,
        /// PARTISAN, SURRENDER_1 and SURRENDER_2 have no date line, so a value set here is dropped
        /// for them.
        /// </summary>
        public string date = "";
        /// <summary>
        /// Written as "#STEAL=" only for AMPHIBIOUS, AMPHIBIOUS_MINOR, OFFENSIVE, TRANSPORT and
        /// TRANSPORT_MINOR; FLEET shares their other tags but not this one.
        /// </summary>
        public string steal = "";
        /// <summary>
        /// Written under "#DIPLOMATIC_ID=", a tag name that does not match the field name, and only
        /// for DIPLOMACY.
        /// </summary>
        public string diplomacyId = "";
        /// <summary>
        /// From hq to sub are the PURCHASE unit tags; rawData writes them only for that type, and a
        /// new PURCHASE script sets each to "0 [0]".
        /// </summary>
        public string hq = "";
        public string corps = "";
        public string army = "";
        public string commando = "";
        /// <summary>
        /// Written as "#ENGINEERS=", with a final S that the field name lacks.
        /// </summary>
        public string engineer = "";
        public string paratroops = "";
        /// <summary>
        /// The PURCHASE value of "#ANTI_TANK="; RESEARCH writes the same tag from at, so which of
        /// the two fields a line belongs to depends on scriptType.
        /// </summary>
        public string antiTank = "";
        /// <summary>
        /// The RESEARCH value of "#ANTI_TANK="; see antiTank.
        /// </summary>
        public string at = "";
        public string antiAir = "";
        /// <summary>
        /// The PURCHASE value of "#ARTILLERY="; RESEARCH writes that tag from arty.
        /// </summary>
        public string artillery = "";
        /// <summary>
        /// The RESEARCH value of "#ARTILLERY=".
        /// </summary>
        public string arty = "";
        /// <summary>
        /// The PURCHASE value of "#ROCKETS="; RESEARCH writes that tag from rocketsResearch.
        /// </summary>
        public string rockets = "";
        /// <summary>
        /// The RESEARCH value of "#ROCKETS=".
        /// </summary>
        public string rocketsResearch = "";
        public string tankGroup = "";
        public string airFleet = "";
        public string tacticalBombers = "";
        public string strategicBombers = "";
        public string battleship = "";
        public string cruiser = "";
        public string destroyer = "";
        public string carrier = "";
        public string sub = "";
        /// <summary>
        /// From inf to indust, together with arty, rocketsResearch and at, are the RESEARCH tags;
        /// rawData writes inf as "#INFANTRY=" and the others under tags that do not follow the
        /// field names, such as htank as "#HEAVY_TANKS=".
        /// </summary>
        public string inf = "";
        public string htank = "";
        public string jet = "";
        public string hbomber = "";
        public string gunRadar = "";
        public string lrAir = "";
        public string advSub = "";
        public string mot = "";
        public string asw = "";
        public string aaRadar = "";
        public string amph = "";
        public string intel = "";
        public string infra = "";
        public string prod = "";
        public string indust = "";
        /// <summary>
        /// Written as "#AI=", first in the switch, for each event type and never for other types;
        /// the type constructor sets "0" only for event types.
        /// </summary>
        public string ai = "";
        /// <summary>
        /// Written as "#ACTIVATION=" only for ACTIVATION_1, ACTIVATION_2 and ACTIVATION_3.
        /// </summary>
        public string activation = "";
        /// <summary>
        /// Written as "#CONDITION=" only for ACTIVATION_1; the other two activation types use the
        /// repeatable condition lists instead.
        /// </summary>
        public string condition = "";
        /// <summary>
        /// Written as "#TRANSFER_ID=" for ANNEXATION, CONVOY, FREE_UNIT, SURRENDER_1, SURRENDER_2
        /// and TERRITORY, each time directly after "#COUNTRY_ID=".
        /// </summary>
        public string transferId = "";
        /// <summary>
        /// This field and transferIdTrigger are written only for CONVOY, which has them in place of
        /// "#TRIGGER=".
        /// </summary>
        public string countryIdTrigger = "";
        public string transferIdTrigger = "";
        /// <summary>
        /// From percentage to destinationPort are CONVOY-only tags; sourcePort and destinationPort
        /// hold one value each, while waypoint is a list.
        /// </summary>
        public string percentage = "";
        public string maxPercentage = "";
        public string springReduction = "";
        public string summerReduction = "";
        public string fallReduction = "";
        public string winterReduction = "";
        public string sourcePort = "";
        public string destinationPort = "";
        /// <summary>
        /// This field and navalPercentage are written only for FREE_UNIT.
        /// </summary>
        public string landPercentage = "";
        public string navalPercentage = "";
        /// <summary>
        /// This field and failedDelay are written only for NAVAL_LOOP.
        /// </summary>
        public string delay = "";
        public string failedDelay = "";
        /// <summary>
        /// From partisanFlag to disruptionRange are PARTISAN-only tags; the type constructor sets
        /// partisanFlag to "1" and the other two to "0".
        /// </summary>
        public string partisanFlag = "";
        public string addUnit = "";
        public string disruptionRange = "";
        /// <summary>
        /// Written as "#SOURCE_POSITION=" only for SUPPLY; it is one line, while
        /// destinationResource may give many.
        /// </summary>
        public string sourcePosition = "";
        /// <summary>
        /// Written as "#SEASON_FLAG=" for STRENGTH and SUPPLY.
        /// </summary>
        public string seasonFlag = "";
        /// <summary>
        /// Written only for SURRENDER_1, after "#TRANSFER_ID=" and before "#TRIGGER=".
        /// </summary>
        public string surrenderedTo = "";
        /// <summary>
        /// Written as "#ALIGNMENT=" for VICTORY and WAR_ENTRY.
        /// </summary>
        public string alignment = "";
        /// <summary>
        /// Written as "#FULL_RESEARCH=" only for UNIT.
        /// </summary>
        public string fullResearch = "";
        /// <summary>
        /// Written as "#DISPLAY_ORDER=" only for POPUP, between "#COUNTRY_ID=" and "#TRIGGER=".
        /// </summary>
        public string displayOrder = "";

        // Tags that may appear more than once, one entry per line in file order.
        public List<string> goalPosition = new List<string>();
        /// <summary>
        /// Written, together with tacticalCondition, activatePosition and cancelPosition, only for
        /// the non-event types that rawData knows; the type constructor gives each of these one
        /// entry for every type outside eventTypes.
        /// </summary>
        public List<string> friendlyPosition = new List<string>();
        /// <summary>
        /// Both groups of types use this list: the non-event types, and also ACTIVATION_2,
        /// ACTIVATION_3, POPUP, SURRENDER_2, UNIT and WAR_ENTRY; a new script of any of these types
        /// starts with exactly one entry.
        /// </summary>
        public List<string> variableCondition = new List<string>();
        public List<string> tacticalCondition = new List<string>();
        public List<string> activatePosition = new List<string>();
        public List<string> cancelPosition = new List<string>();
        /// <summary>
        /// Written as "#EDGE=" lines only for FORTIFICATION, before its goal positions.
        /// </summary>
        public List<string> edge = new List<string>();
        /// <summary>
        /// Written for ACTIVATION_2, POPUP, RESOURCE, SURRENDER_2 and UNIT, each time after
        /// variableCondition, or after resource in RESOURCE.
        /// </summary>
        public List<string> conditionPosition = new List<string>();
        /// <summary>
        /// CONVOY only, written after the single source and destination ports.
        /// </summary>
        public List<string> waypoint = new List<string>();
        /// <summary>
        /// This list and finishPosition are NAVAL_LOOP lists; all start lines are written before
        /// any finish line.
        /// </summary>
        public List<string> startPosition = new List<string>();
        public List<string> finishPosition = new List<string>();
        /// <summary>
        /// Written for PARTISAN, STRENGTH, SURRENDER_1, TERRITORY and VICTORY; the STRENGTH
        /// placeholder has the longer "0,0 [0,0] [0,0] [1] [1]" form, while the others use "0,0".
        /// </summary>
        public List<string> mapPosition = new List<string>();
        /// <summary>
        /// RESOURCE only.
        /// </summary>
        public List<string> resource = new List<string>();
        /// <summary>
        /// Written as "#DESTINATION_RESOURCE=" lines for SUPPLY and UNIT.
        /// </summary>
        public List<string> destinationResource = new List<string>();
        /// <summary>
        /// UNIT only; these are the last tag lines before "}".
        /// </summary>
        public List<string> unit = new List<string>();
        #endregion

        #region Comments
        /// <summary>
        /// The ";" lines directly above the "{" of the block.
        /// </summary>
        public ArrayList scriptInfo = new ArrayList();

        // The ";" lines above each tag. A repeatable tag has one list for all its lines.
        public ArrayList nameComment = new ArrayList();
        /// <summary>
        /// Elements must be strings, since addTag and addTags loop over them with a string variable
        /// and any other object throws InvalidCastException; this field is spelled popup while the
        /// value field is popUp.
        /// </summary>
        public ArrayList popupComment = new ArrayList();
        public ArrayList flagComment = new ArrayList();
        public ArrayList typeComment = new ArrayList();
        public ArrayList countryIdComment = new ArrayList();
        /// <summary>
        /// Written only for event types, as with image; for other types these lines are kept but
        /// not saved.
        /// </summary>
        public ArrayList imageComment = new ArrayList();
        public ArrayList soundComment = new ArrayList();
        public ArrayList triggerComment = new ArrayList();
        public ArrayList levelComment = new ArrayList();
        public ArrayList sizeComment = new ArrayList();
        public ArrayList buildLengthComment = new ArrayList();
        public ArrayList lengthComment = new ArrayList();
        /// <summary>
        /// addTags writes all of these lines above the first "#GOAL_POSITION=" line, and writes
        /// none of them when goalPosition is empty.
        /// </summary>
        public ArrayList goalPositionComment = new ArrayList();
        public ArrayList dateComment = new ArrayList();
        public ArrayList stealComment = new ArrayList();
        public ArrayList friendlyPositionComment = new ArrayList();
        public ArrayList variableConditionComment = new ArrayList();
        public ArrayList tacticalConditionComment = new ArrayList();
        public ArrayList activatePositionComment = new ArrayList();
        public ArrayList cancelPositionComment = new ArrayList();
        /// <summary>
        /// Pairs with the "#DIPLOMATIC_ID=" line.
        /// </summary>
        public ArrayList diplomacyIdComment = new ArrayList();
        public ArrayList edgeComment = new ArrayList();
        public ArrayList hqComment = new ArrayList();
        public ArrayList corpsComment = new ArrayList();
        public ArrayList armyComment = new ArrayList();
        public ArrayList commandoComment = new ArrayList();
        public ArrayList engineerComment = new ArrayList();
        public ArrayList paratroopsComment = new ArrayList();
        public ArrayList antiTankComment = new ArrayList();
        /// <summary>
        /// Goes with at for the RESEARCH "#ANTI_TANK=" line; PURCHASE uses antiTankComment.
        /// </summary>
        public ArrayList atComment = new ArrayList();
        public ArrayList antiAirComment = new ArrayList();
        public ArrayList artilleryComment = new ArrayList();
        /// <summary>
        /// Goes with arty for the RESEARCH "#ARTILLERY=" line; PURCHASE uses artilleryComment.
        /// </summary>
        public ArrayList artyComment = new ArrayList();
        public ArrayList rocketsComment = new ArrayList();
        /// <summary>
        /// Goes with rocketsResearch for the RESEARCH "#ROCKETS=" line; PURCHASE uses
        /// rocketsComment.
        /// </summary>
        public ArrayList rocketsResearchComment = new ArrayList();
        public ArrayList tankGroupComment = new ArrayList();
        public ArrayList airFleetComment = new ArrayList();
        public ArrayList tacticalBombersComment = new ArrayList();
        public ArrayList strategicBombersComment = new ArrayList();
        public ArrayList battleshipComment = new ArrayList();
        public ArrayList cruiserComment = new ArrayList();
        public ArrayList destroyerComment = new ArrayList();
        public ArrayList carrierComment = new ArrayList();
        public ArrayList subComment = new ArrayList();
        public ArrayList infComment = new ArrayList();
        public ArrayList htankComment = new ArrayList();
        public ArrayList jetComment = new ArrayList();
        public ArrayList hbomberComment = new ArrayList();
        public ArrayList gunRadarComment = new ArrayList();
        public ArrayList lrAirComment = new ArrayList();
        public ArrayList advSubComment = new ArrayList();
        public ArrayList motComment = new ArrayList();
        public ArrayList aswComment = new ArrayList();
        public ArrayList aaRadarComment = new ArrayList();
        public ArrayList amphComment = new ArrayList();
        public ArrayList intelComment = new ArrayList();
        public ArrayList infraComment = new ArrayList();
        public ArrayList prodComment = new ArrayList();
        public ArrayList industComment = new ArrayList();
        /// <summary>
        /// Written above "#AI=", and only for event types.
        /// </summary>
        public ArrayList aiComment = new ArrayList();
        public ArrayList activationComment = new ArrayList();
        public ArrayList conditionComment = new ArrayList();
        public ArrayList conditionPositionComment = new ArrayList();
        public ArrayList transferIdComment = new ArrayList();
        public ArrayList countryIdTriggerComment = new ArrayList();
        public ArrayList transferIdTriggerComment = new ArrayList();
        public ArrayList waypointComment = new ArrayList();
        public ArrayList percentageComment = new ArrayList();
        public ArrayList maxPercentageComment = new ArrayList();
        public ArrayList springReductionComment = new ArrayList();
        public ArrayList summerReductionComment = new ArrayList();
        public ArrayList fallReductionComment = new ArrayList();
        public ArrayList winterReductionComment = new ArrayList();
        public ArrayList sourcePortComment = new ArrayList();
        public ArrayList destinationPortComment = new ArrayList();
        public ArrayList landPercentageComment = new ArrayList();
        public ArrayList navalPercentageComment = new ArrayList();
        public ArrayList delayComment = new ArrayList();
        public ArrayList failedDelayComment = new ArrayList();
        public ArrayList startPositionComment = new ArrayList();
        public ArrayList finishPositionComment = new ArrayList();
        public ArrayList partisanFlagComment = new ArrayList();
        public ArrayList addUnitComment = new ArrayList();
        public ArrayList disruptionRangeComment = new ArrayList();
        public ArrayList mapPositionComment = new ArrayList();
        public ArrayList resourceComment = new ArrayList();
        public ArrayList sourcePositionComment = new ArrayList();
        public ArrayList seasonFlagComment = new ArrayList();
        public ArrayList destinationResourceComment = new ArrayList();
        public ArrayList surrenderedToComment = new ArrayList();
        public ArrayList unitComment = new ArrayList();
        public ArrayList alignmentComment = new ArrayList();
        public ArrayList fullResearchComment = new ArrayList();
        public ArrayList displayOrderComment = new ArrayList();
        #endregion

        #region Create
        // The event types: only their scripts have image, sound and AI tags.
        private static readonly string[] eventTypes = { "ACTIVATION_1", "ACTIVATION_2", "ACTIVATION_3",
            "ANNEXATION", "CONVOY", "FREE_UNIT", "NAVAL_LOOP", "PARTISAN", "POPUP", "RESOURCE", "STRENGTH",
            "SUPPLY", "SURRENDER_1", "SURRENDER_2", "TERRITORY", "UNIT", "VICTORY", "WAR_ENTRY" };

        /// <summary>
        /// An empty script: every tag "", every list empty. readScriptFile fills it line by line.
        /// </summary>
        public Script()
        {
        }

        /// <summary>
        /// A new script of the given type, for the Edit menu and the blank set. Every tag that
        /// PopulateDatagrid shows for the type gets a value the grid shows without "ERROR" and
        /// the tag's editor can open: codes that are in the editor's list, "0" for plain numbers,
        /// a date in the "yyyy/MM/dd" form the date dialog writes, and for each repeatable tag one
        /// entry, the placeholder newTagToolStripMenuItem_Click adds for it.
        /// </summary>
        public Script(string name, string scriptType)
        {
            // The parameter hides the field, so the field needs this.; the name is stored as
            // given, with no check.
            this.name = name;
            // The same value drives the eventTypes test and the switch below, and rawData switches
            // on this field later; for a type that none of them knows, only the common tags are
            // written.
            this.scriptType = scriptType;
            // Placeholder popup text; every single-valued tag not set below stays "".
            popUp = "(popup text)";
            // flag and type are "0" for every script type, whether known or not.
            flag = "0";
            type = "0";

            // Only event types have image, sound and AI tags; every AI type has the same five
            // repeatable condition tags.
            if (Array.IndexOf(eventTypes, scriptType) != -1)
            {
                // Placeholder file names for event scripts; ai starts as "0".
                image = "image.bmp";
                sound = "sound.wav";
                ai = "0";
            }
            else
            {
                // Reached by every type outside eventTypes, including an unknown or empty one, for
                // which rawData then writes none of these lists.
                friendlyPosition.Add("0,0");
                // Every type that writes variableCondition ends up with exactly one entry:
                // non-event types get it here, event types that use it get it in their case below,
                // and no type goes through both.
                variableCondition.Add("1 [0] [0] [0]");
                tacticalCondition.Add("0,0 [0]");
                activatePosition.Add("0,0 [0,0] [0,0] [0]");
                cancelPosition.Add("0,0 [0,0] [0,0] [0]");
            }

            // A type with no case keeps countryId, trigger, date and every other tag at "", and
            // its lists as left above.
            switch (scriptType)
            {
                // These five types share one tag set; FLEET below has the same set without steal.
                case "AMPHIBIOUS":
                case "AMPHIBIOUS_MINOR":
                case "OFFENSIVE":
                case "TRANSPORT":
                case "TRANSPORT_MINOR":
                    // countryId, diplomacyId, transferId, surrenderedTo, alignment and
                    // partisanFlag start at "1"; every other plain number tag starts at "0".
                    countryId = "1";
                    trigger = "0";
                    level = "0";
                    size = "0";
                    buildLength = "0";
                    length = "0";
                    goalPosition.Add("0,0");
                    // The date is in yyyy/MM/dd form: "1939/09/01" is year 1939, month 09, day 01,
                    // the same date in every type that has one.
                    date = "1939/09/01";
                    steal = "0";
                    break;
                // DIPLOMACY has no size, length or goal positions, and adds diplomacyId.
                case "DIPLOMACY":
                    countryId = "1";
                    trigger = "0";
                    level = "0";
                    diplomacyId = "1";
                    date = "1939/09/01";
                    break;
                case "FLEET":
                    countryId = "1";
                    trigger = "0";
                    level = "0";
                    size = "0";
                    buildLength = "0";
                    length = "0";
                    goalPosition.Add("0,0");
                    date = "1939/09/01";
                    break;
                case "FORTIFICATION":
                    countryId = "1";
                    trigger = "0";
                    level = "0";
                    // A single number, unlike the "0,0" pairs of goalPosition.
                    edge.Add("0");
                    goalPosition.Add("0,0");
                    date = "1939/09/01";
                    break;
                case "GARRISON":
                    countryId = "1";
                    trigger = "0";
                    level = "0";
                    length = "0";
                    goalPosition.Add("0,0");
                    date = "1939/09/01";
                    break;
                case "PURCHASE":
                    countryId = "1";
                    trigger = "0";
                    level = "0";
                    // Each PURCHASE unit tag starts as "0 [0]", a number followed by one bracketed
                    // number; all nineteen share this form.
                    hq = "0 [0]";
                    corps = "0 [0]";
                    army = "0 [0]";
                    commando = "0 [0]";
                    engineer = "0 [0]";
                    paratroops = "0 [0]";
                    antiTank = "0 [0]";
                    antiAir = "0 [0]";
                    artillery = "0 [0]";
                    rockets = "0 [0]";
                    tankGroup = "0 [0]";
                    airFleet = "0 [0]";
                    tacticalBombers = "0 [0]";
                    strategicBombers = "0 [0]";
                    battleship = "0 [0]";
                    carrier = "0 [0]";
                    cruiser = "0 [0]";
                    destroyer = "0 [0]";
                    sub = "0 [0]";
                    date = "1939/09/01";
                    break;
                case "RESEARCH":
                    countryId = "1";
                    trigger = "0";
                    level = "0";
                    // The eighteen RESEARCH tags use the same "0 [0]" form; arty, rocketsResearch
                    // and at are set here, not the PURCHASE fields artillery, rockets and
                    // antiTank.
                    inf = "0 [0]";
                    htank = "0 [0]";
                    jet = "0 [0]";
                    hbomber = "0 [0]";
                    gunRadar = "0 [0]";
                    lrAir = "0 [0]";
                    advSub = "0 [0]";
                    arty = "0 [0]";
                    rocketsResearch = "0 [0]";
                    at = "0 [0]";
                    mot = "0 [0]";
                    asw = "0 [0]";
                    aaRadar = "0 [0]";
                    amph = "0 [0]";
                    intel = "0 [0]";
                    infra = "0 [0]";
                    prod = "0 [0]";
                    indust = "0 [0]";
                    date = "1939/09/01";
                    break;
                // The only activation type with no date; it uses the single condition tag instead
                // of a variableCondition entry.
                case "ACTIVATION_1":
                    countryId = "1";
                    trigger = "0";
                    // activation is a bracketed pair followed by a bracketed number.
                    activation = "[0,0] [1]";
                    condition = "0 [0] [1]";
                    break;
                case "ACTIVATION_2":
                    countryId = "1";
                    trigger = "0";
                    date = "1939/09/01";
                    activation = "[0,0] [1]";
                    // Event types skip the else branch above, so the list gets its one entry here.
                    variableCondition.Add("1 [0] [0] [0]");
                    // The five-part conditionPosition placeholder, used in the same way by POPUP,
                    // RESOURCE, SURRENDER_2 and UNIT.
                    conditionPosition.Add("0,0 [0,0] [0,0] [1] [1]");
                    break;
                case "ACTIVATION_3":
                    countryId = "1";
                    trigger = "0";
                    date = "1939/09/01";
                    activation = "[0,0] [1]";
                    variableCondition.Add("1 [0] [0] [0]");
                    break;
                case "ANNEXATION":
                    countryId = "1";
                    transferId = "1";
                    trigger = "0";
                    date = "1939/09/01";
                    break;
                // CONVOY has no trigger or date; its two trigger tags take the place of
                // "#TRIGGER=" and start at "0".
                case "CONVOY":
                    countryId = "1";
                    transferId = "1";
                    countryIdTrigger = "0";
                    transferIdTrigger = "0";
                    percentage = "0";
                    maxPercentage = "0";
                    springReduction = "0";
                    summerReduction = "0";
                    fallReduction = "0";
                    winterReduction = "0";
                    // sourcePort and destinationPort are single "0,0" values, while waypoint, a
                    // list, gets one entry.
                    sourcePort = "0,0";
                    destinationPort = "0,0";
                    waypoint.Add("0,0");
                    break;
                // Apart from the shared id tags, FREE_UNIT has only the two percentages.
                case "FREE_UNIT":
                    countryId = "1";
                    transferId = "1";
                    trigger = "0";
                    landPercentage = "0";
                    navalPercentage = "0";
                    break;
                case "NAVAL_LOOP":
                    countryId = "1";
                    trigger = "0";
                    delay = "0";
                    failedDelay = "0";
                    // Each of the two lists gets one entry, so rawData writes one start line and
                    // one finish line.
                    startPosition.Add("0,0");
                    finishPosition.Add("0,0");
                    break;
                case "PARTISAN":
                    countryId = "1";
                    trigger = "0";
                    // partisanFlag starts at "1", while addUnit and disruptionRange start at "0".
                    partisanFlag = "1";
                    addUnit = "0";
                    disruptionRange = "0";
                    mapPosition.Add("0,0");
                    break;
                case "POPUP":
                    countryId = "1";
                    // POPUP is the only type with displayOrder.
                    displayOrder = "0";
                    trigger = "0";
                    date = "1939/09/01";
                    variableCondition.Add("1 [0] [0] [0]");
                    conditionPosition.Add("0,0 [0,0] [0,0] [1] [1]");
                    break;
                case "RESOURCE":
                    countryId = "1";
                    trigger = "0";
                    date = "1939/09/01";
                    resource.Add("0,0");
                    conditionPosition.Add("0,0 [0,0] [0,0] [1] [1]");
                    break;
                case "STRENGTH":
                    countryId = "1";
                    trigger = "0";
                    seasonFlag = "0";
                    date = "1939/09/01";
                    // The STRENGTH map position uses the five-part form that other types use for
                    // conditionPosition, unlike the plain "0,0" of PARTISAN, SURRENDER_1,
                    // TERRITORY and VICTORY.
                    mapPosition.Add("0,0 [0,0] [0,0] [1] [1]");
                    break;
                case "SUPPLY":
                    countryId = "1";
                    trigger = "0";
                    seasonFlag = "0";
                    date = "1939/09/01";
                    // A single value with one bracketed part, while destinationResource below is a
                    // list.
                    sourcePosition = "0,0 [0]";
                    destinationResource.Add("0,0 [0,0]");
                    break;
                case "SURRENDER_1":
                    countryId = "1";
                    transferId = "1";
                    // Only SURRENDER_1 has surrenderedTo.
                    surrenderedTo = "1";
                    trigger = "0";
                    mapPosition.Add("0,0");
                    break;
                case "SURRENDER_2":
                    countryId = "1";
                    transferId = "1";
                    trigger = "0";
                    variableCondition.Add("1 [0] [0] [0]");
                    conditionPosition.Add("0,0 [0,0] [0,0] [1] [1]");
                    break;
                case "TERRITORY":
                    countryId = "1";
                    transferId = "1";
                    trigger = "0";
                    date = "1939/09/01";
                    mapPosition.Add("0,0");
                    break;
                case "UNIT":
                    countryId = "1";
                    trigger = "0";
                    fullResearch = "0";
                    date = "1939/09/01";
                    destinationResource.Add("0,0 [0,0]");
                    variableCondition.Add("1 [0] [0] [0]");
                    conditionPosition.Add("0,0 [0,0] [0,0] [1] [1]");
                    // The unit placeholder ends with an empty bracket pair "[]", unlike every
                    // other placeholder here.
                    unit.Add("0 [0] [0] []");
                    break;
                // VICTORY is the only type that sets no countryId, and rawData writes no
                // "#COUNTRY_ID=" line for it.
                case "VICTORY":
                    trigger = "0";
                    alignment = "1";
                    date = "1939/09/01";
                    mapPosition.Add("0,0");
                    break;
                // Besides VICTORY, WAR_ENTRY is the only type with alignment.
                case "WAR_ENTRY":
                    countryId = "1";
                    trigger = "0";
                    alignment = "1";
                    date = "1939/09/01";
                    variableCondition.Add("1 [0] [0] [0]");
                    break;
            }
        }
        #endregion

        #region Raw data
        /// <summary>
        /// The script as its file holds it: the scriptInfo lines, "{", the tags PopulateDatagrid
        /// shows for the type in the order it shows them, then "}". Each tag line is "#TAG= value"
        /// with its comment lines above it. readScriptFile drops the one character after "=", which
        /// is the space written here, so reading the lines back gives the same values.
        /// </summary>
        public List<string> rawData()
        {
            // A new list is made on each call, so callers may change it without touching this
            // script.
            List<string> raw = new List<string>();

            // The lines above the opening brace come first, in list order.
            foreach (string line in scriptInfo)
            {
                raw.Add(line);
            }
            raw.Add("{");

            // Name and popup come first for every type, even an unknown one, and are written even
            // when empty.
            addTag(raw, "#NAME=", name, nameComment);
            addTag(raw, "#POPUP=", popUp, popupComment);

            // Only event types have image and sound tags.
            if (Array.IndexOf(eventTypes, scriptType) != -1)
            {
                // Image and sound sit between popup and flag; for non-event types their values and
                // comment lines are left out.
                addTag(raw, "#IMAGE=", image, imageComment);
                addTag(raw, "#SOUND=", sound, soundComment);
            }

            // These two lines end the common part. An unknown or empty scriptType matches no case
            // below, so its output is the scriptInfo lines, "{", #NAME=, #POPUP=, #FLAG=, #TYPE=
            // and "}".
            addTag(raw, "#FLAG=", flag, flagComment);
            addTag(raw, "#TYPE=", type, typeComment);

            // The tags of each type in the order of its grid rows.
            switch (scriptType)
            {
                case "AMPHIBIOUS":
                case "AMPHIBIOUS_MINOR":
                case "OFFENSIVE":
                case "TRANSPORT":
                case "TRANSPORT_MINOR":
                    // Single-valued tags come first; goalPosition is written between length and
                    // date, and the five condition lists end the block.
                    addTag(raw, "#COUNTRY_ID=", countryId, countryIdComment);
                    addTag(raw, "#TRIGGER=", trigger, triggerComment);
                    addTag(raw, "#LEVEL=", level, levelComment);
                    addTag(raw, "#SIZE=", size, sizeComment);
                    addTag(raw, "#BUILD_LENGTH=", buildLength, buildLengthComment);
                    addTag(raw, "#LENGTH=", length, lengthComment);
                    addTags(raw, "#GOAL_POSITION=", goalPosition, goalPositionComment);
                    addTag(raw, "#DATE=", date, dateComment);
                    addTag(raw, "#STEAL=", steal, stealComment);
                    // An addTags call writes nothing, comment lines included, when its list is
                    // empty.
                    addTags(raw, "#FRIENDLY_POSITION=", friendlyPosition, friendlyPositionComment);
                    addTags(raw, "#VARIABLE_CONDITION=", variableCondition, variableConditionComment);
                    addTags(raw, "#TACTICAL_CONDITION=", tacticalCondition, tacticalConditionComment);
                    addTags(raw, "#ACTIVATE_POSITION=", activatePosition, activatePositionComment);
                    addTags(raw, "#CANCEL_POSITION=", cancelPosition, cancelPositionComment);
                    break;
                case "DIPLOMACY":
                    addTag(raw, "#COUNTRY_ID=", countryId, countryIdComment);
                    addTag(raw, "#TRIGGER=", trigger, triggerComment);
                    addTag(raw, "#LEVEL=", level, levelComment);
                    // diplomacyId is written under #DIPLOMATIC_ID=.
                    addTag(raw, "#DIPLOMATIC_ID=", diplomacyId, diplomacyIdComment);
                    addTag(raw, "#DATE=", date, dateComment);
                    addTags(raw, "#FRIENDLY_POSITION=", friendlyPosition, friendlyPositionComment);
                    addTags(raw, "#VARIABLE_CONDITION=", variableCondition, variableConditionComment);
                    addTags(raw, "#TACTICAL_CONDITION=", tacticalCondition, tacticalConditionComment);
                    addTags(raw, "#ACTIVATE_POSITION=", activatePosition, activatePositionComment);
                    addTags(raw, "#CANCEL_POSITION=", cancelPosition, cancelPositionComment);
                    break;
                case "FLEET":
                    addTag(raw, "#COUNTRY_ID=", countryId, countryIdComment);
                    addTag(raw, "#TRIGGER=", trigger, triggerComment);
                    addTag(raw, "#LEVEL=", level, levelComment);
                    addTag(raw, "#SIZE=", size, sizeComment);
                    addTag(raw, "#BUILD_LENGTH=", buildLength, buildLengthComment);
                    addTag(raw, "#LENGTH=", length, lengthComment);
                    addTags(raw, "#GOAL_POSITION=", goalPosition, goalPositionComment);
                    addTag(raw, "#DATE=", date, dateComment);
                    addTags(raw, "#FRIENDLY_POSITION=", friendlyPosition, friendlyPositionComment);
                    addTags(raw, "#VARIABLE_CONDITION=", variableCondition, variableConditionComment);
                    addTags(raw, "#TACTICAL_CONDITION=", tacticalCondition, tacticalConditionComment);
                    addTags(raw, "#ACTIVATE_POSITION=", activatePosition, activatePositionComment);
                    addTags(raw, "#CANCEL_POSITION=", cancelPosition, cancelPositionComment);
                    break;
                case "FORTIFICATION":
                    addTag(raw, "#COUNTRY_ID=", countryId, countryIdComment);
                    addTag(raw, "#TRIGGER=", trigger, triggerComment);
                    addTag(raw, "#LEVEL=", level, levelComment);
                    // Edge lines come before the goal positions.
                    addTags(raw, "#EDGE=", edge, edgeComment);
                    addTags(raw, "#GOAL_POSITION=", goalPosition, goalPositionComment);
                    addTag(raw, "#DATE=", date, dateComment);
                    addTags(raw, "#FRIENDLY_POSITION=", friendlyPosition, friendlyPositionComment);
                    addTags(raw, "#VARIABLE_CONDITION=", variableCondition, variableConditionComment);
                    addTags(raw, "#TACTICAL_CONDITION=", tacticalCondition, tacticalConditionComment);
                    addTags(raw, "#ACTIVATE_POSITION=", activatePosition, activatePositionComment);
                    addTags(raw, "#CANCEL_POSITION=", cancelPosition, cancelPositionComment);
                    break;
                case "GARRISON":
                    addTag(raw, "#COUNTRY_ID=", countryId, countryIdComment);
                    addTag(raw, "#TRIGGER=", trigger, triggerComment);
                    addTag(raw, "#LEVEL=", level, levelComment);
                    addTag(raw, "#LENGTH=", length, lengthComment);
                    addTags(raw, "#GOAL_POSITION=", goalPosition, goalPositionComment);
                    addTag(raw, "#DATE=", date, dateComment);
                    addTags(raw, "#FRIENDLY_POSITION=", friendlyPosition, friendlyPositionComment);
                    addTags(raw, "#VARIABLE_CONDITION=", variableCondition, variableConditionComment);
                    addTags(raw, "#TACTICAL_CONDITION=", tacticalCondition, tacticalConditionComment);
                    addTags(raw, "#ACTIVATE_POSITION=", activatePosition, activatePositionComment);
                    addTags(raw, "#CANCEL_POSITION=", cancelPosition, cancelPositionComment);
                    break;
                // PURCHASE and RESEARCH both write "#ANTI_TANK=", "#ARTILLERY=" and "#ROCKETS=".
                // readScriptFile reads them into the unit fields for PURCHASE and into the
                // research fields for every other type.
                case "PURCHASE":
                    addTag(raw, "#COUNTRY_ID=", countryId, countryIdComment);
                    addTag(raw, "#TRIGGER=", trigger, triggerComment);
                    addTag(raw, "#LEVEL=", level, levelComment);
                    // The nineteen unit tags follow; each gives one line even when empty.
                    addTag(raw, "#HQ=", hq, hqComment);
                    addTag(raw, "#CORPS=", corps, corpsComment);
                    addTag(raw, "#ARMY=", army, armyComment);
                    addTag(raw, "#COMMANDO=", commando, commandoComment);
                    addTag(raw, "#ENGINEERS=", engineer, engineerComment);
                    addTag(raw, "#PARATROOPS=", paratroops, paratroopsComment);
                    // antiTank is the PURCHASE field for #ANTI_TANK=; RESEARCH below writes at
                    // under the same tag.
                    addTag(raw, "#ANTI_TANK=", antiTank, antiTankComment);
                    addTag(raw, "#ANTI_AIR=", antiAir, antiAirComment);
                    // artillery and rockets are written here; RESEARCH writes arty and
                    // rocketsResearch under the same tags.
                    addTag(raw, "#ARTILLERY=", artillery, artilleryComment);
                    addTag(raw, "#ROCKETS=", rockets, rocketsComment);
                    addTag(raw, "#TANK_GROUP=", tankGroup, tankGroupComment);
                    addTag(raw, "#AIR_FLEET=", airFleet, airFleetComment);
                    addTag(raw, "#TACTICAL_BOMBERS=", tacticalBombers, tacticalBombersComment);
                    addTag(raw, "#STRATEGIC_BOMBERS=", strategicBombers, strategicBombersComment);
                    addTag(raw, "#BATTLESHIP=", battleship, battleshipComment);
                    addTag(raw, "#CARRIER=", carrier, carrierComment);
                    addTag(raw, "#CRUISER=", cruiser, cruiserComment);
                    addTag(raw, "#DESTROYER=", destroyer, destroyerComment);
                    addTag(raw, "#SUB=", sub, subComment);
                    addTag(raw, "#DATE=", date, dateComment);
                    addTags(raw, "#FRIENDLY_POSITION=", friendlyPosition, friendlyPositionComment);
                    addTags(raw, "#VARIABLE_CONDITION=", variableCondition, variableConditionComment);
                    addTags(raw, "#TACTICAL_CONDITION=", tacticalCondition, tacticalConditionComment);
                    addTags(raw, "#ACTIVATE_POSITION=", activatePosition, activatePositionComment);
                    addTags(raw, "#CANCEL_POSITION=", cancelPosition, cancelPositionComment);
                    break;
                case "RESEARCH":
                    addTag(raw, "#COUNTRY_ID=", countryId, countryIdComment);
                    addTag(raw, "#TRIGGER=", trigger, triggerComment);
                    addTag(raw, "#LEVEL=", level, levelComment);
                    // The eighteen research tags follow, under tags that do not follow the field
                    // names, such as htank as #HEAVY_TANKS=.
                    addTag(raw, "#INFANTRY=", inf, infComment);
                    addTag(raw, "#HEAVY_TANKS=", htank, htankComment);
                    addTag(raw, "#JETS=", jet, jetComment);
                    addTag(raw, "#HEAVY_BOMBERS=", hbomber, hbomberComment);
                    addTag(raw, "#GUN_LAYING_RADAR=", gunRadar, gunRadarComment);
                    addTag(raw, "#LONG_RANGE_AIRCRAFT=", lrAir, lrAirComment);
                    addTag(raw, "#ADVANCED_SUBS=", advSub, advSubComment);
                    addTag(raw, "#ARTILLERY=", arty, artyComment);
                    addTag(raw, "#ROCKETS=", rocketsResearch, rocketsResearchComment);
                    addTag(raw, "#ANTI_TANK=", at, atComment);
                    addTag(raw, "#MOTORIZATION=", mot, motComment);
                    addTag(raw, "#ANTI_SUBMARINE=", asw, aswComment);
                    addTag(raw, "#ANTI_AIRCRAFT_RADAR=", aaRadar, aaRadarComment);
                    addTag(raw, "#AMPHIBIOUS_WARFARE=", amph, amphComment);
                    addTag(raw, "#INTELLIGENCE=", intel, intelComment);
                    addTag(raw, "#INFRASTRUCTURE=", infra, infraComment);
                    addTag(raw, "#PRODUCTION=", prod, prodComment);
                    addTag(raw, "#INDUSTRIAL=", indust, industComment);
                    addTag(raw, "#DATE=", date, dateComment);
                    addTags(raw, "#FRIENDLY_POSITION=", friendlyPosition, friendlyPositionComment);
                    addTags(raw, "#VARIABLE_CONDITION=", variableCondition, variableConditionComment);
                    addTags(raw, "#TACTICAL_CONDITION=", tacticalCondition, tacticalConditionComment);
                    addTags(raw, "#ACTIVATE_POSITION=", activatePosition, activatePositionComment);
                    addTags(raw, "#CANCEL_POSITION=", cancelPosition, cancelPositionComment);
                    break;
                case "ACTIVATION_1":
                    // Event types begin with #AI=, before #COUNTRY_ID=, and unlike the non-event
                    // cases they have no #LEVEL=.
                    addTag(raw, "#AI=", ai, aiComment);
                    addTag(raw, "#COUNTRY_ID=", countryId, countryIdComment);
                    addTag(raw, "#TRIGGER=", trigger, triggerComment);
                    addTag(raw, "#ACTIVATION=", activation, activationComment);
                    // ACTIVATION_1 is the only type that writes #CONDITION=.
                    addTag(raw, "#CONDITION=", condition, conditionComment);
                    break;
                case "ACTIVATION_2":
                    addTag(raw, "#AI=", ai, aiComment);
                    addTag(raw, "#COUNTRY_ID=", countryId, countryIdComment);
                    addTag(raw, "#TRIGGER=", trigger, triggerComment);
                    addTag(raw, "#DATE=", date, dateComment);
                    addTag(raw, "#ACTIVATION=", activation, activationComment);
                    addTags(raw, "#VARIABLE_CONDITION=", variableCondition, variableConditionComment);
                    addTags(raw, "#CONDITION_POSITION=", conditionPosition, conditionPositionComment);
                    break;
                case "ACTIVATION_3":
                    addTag(raw, "#AI=", ai, aiComment);
                    addTag(raw, "#COUNTRY_ID=", countryId, countryIdComment);
                    addTag(raw, "#TRIGGER=", trigger, triggerComment);
                    addTag(raw, "#DATE=", date, dateComment);
                    addTag(raw, "#ACTIVATION=", activation, activationComment);
                    addTags(raw, "#VARIABLE_CONDITION=", variableCondition, variableConditionComment);
                    break;
                case "ANNEXATION":
                    addTag(raw, "#AI=", ai, aiComment);
                    addTag(raw, "#COUNTRY_ID=", countryId, countryIdComment);
                    addTag(raw, "#TRANSFER_ID=", transferId, transferIdComment);
                    addTag(raw, "#TRIGGER=", trigger, triggerComment);
                    addTag(raw, "#DATE=", date, dateComment);
                    break;
                case "CONVOY":
                    // CONVOY writes no #TRIGGER= or #DATE= line, so trigger and date values on a
                    // CONVOY script are not saved.
                    addTag(raw, "#AI=", ai, aiComment);
                    addTag(raw, "#COUNTRY_ID=", countryId, countryIdComment);
                    addTag(raw, "#TRANSFER_ID=", transferId, transferIdComment);
                    addTag(raw, "#COUNTRY_ID_TRIGGER=", countryIdTrigger, countryIdTriggerComment);
                    addTag(raw, "#TRANSFER_ID_TRIGGER=", transferIdTrigger, transferIdTriggerComment);
                    addTag(raw, "#PERCENTAGE=", percentage, percentageComment);
                    addTag(raw, "#MAX_PERCENTAGE=", maxPercentage, maxPercentageComment);
                    addTag(raw, "#SPRING_REDUCTION=", springReduction, springReductionComment);
                    addTag(raw, "#SUMMER_REDUCTION=", summerReduction, summerReductionComment);
                    addTag(raw, "#FALL_REDUCTION=", fallReduction, fallReductionComment);
                    addTag(raw, "#WINTER_REDUCTION=", winterReduction, winterReductionComment);
                    addTag(raw, "#SOURCE_PORT=", sourcePort, sourcePortComment);
                    addTag(raw, "#DESTINATION_PORT=", destinationPort, destinationPortComment);
                    // Waypoints come last, after both ports.
                    addTags(raw, "#WAYPOINT=", waypoint, waypointComment);
                    break;
                case "FREE_UNIT":
                    addTag(raw, "#AI=", ai, aiComment);
                    addTag(raw, "#COUNTRY_ID=", countryId, countryIdComment);
                    addTag(raw, "#TRANSFER_ID=", transferId, transferIdComment);
                    addTag(raw, "#TRIGGER=", trigger, triggerComment);
                    addTag(raw, "#LAND_PERCENTAGE=", landPercentage, landPercentageComment);
                    addTag(raw, "#NAVAL_PERCENTAGE=", navalPercentage, navalPercentageComment);
                    break;
                case "NAVAL_LOOP":
                    addTag(raw, "#AI=", ai, aiComment);
                    addTag(raw, "#COUNTRY_ID=", countryId, countryIdComment);
                    addTag(raw, "#TRIGGER=", trigger, triggerComment);
                    addTag(raw, "#DELAY=", delay, delayComment);
                    addTag(raw, "#FAILED_DELAY=", failedDelay, failedDelayComment);
                    addTags(raw, "#START_POSITION=", startPosition, startPositionComment);
                    addTags(raw, "#FINISH_POSITION=", finishPosition, finishPositionComment);
                    break;
                case "PARTISAN":
                    addTag(raw, "#AI=", ai, aiComment);
                    addTag(raw, "#COUNTRY_ID=", countryId, countryIdComment);
                    addTag(raw, "#TRIGGER=", trigger, triggerComment);
                    addTag(raw, "#PARTISAN_FLAG=", partisanFlag, partisanFlagComment);
                    addTag(raw, "#ADD_UNIT=", addUnit, addUnitComment);
                    addTag(raw, "#DISRUPTION_RANGE=", disruptionRange, disruptionRangeComment);
                    addTags(raw, "#MAP_POSITION=", mapPosition, mapPositionComment);
                    break;
                case "POPUP":
                    addTag(raw, "#AI=", ai, aiComment);
                    addTag(raw, "#COUNTRY_ID=", countryId, countryIdComment);
                    // POPUP writes #DISPLAY_ORDER= between #COUNTRY_ID= and #TRIGGER=.
                    addTag(raw, "#DISPLAY_ORDER=", displayOrder, displayOrderComment);
                    addTag(raw, "#TRIGGER=", trigger, triggerComment);
                    addTag(raw, "#DATE=", date, dateComment);
                    addTags(raw, "#VARIABLE_CONDITION=", variableCondition, variableConditionComment);
                    addTags(raw, "#CONDITION_POSITION=", conditionPosition, conditionPositionComment);
                    break;
                case "RESOURCE":
                    addTag(raw, "#AI=", ai, aiComment);
                    addTag(raw, "#COUNTRY_ID=", countryId, countryIdComment);
                    addTag(raw, "#TRIGGER=", trigger, triggerComment);
                    addTag(raw, "#DATE=", date, dateComment);
                    // Resource lines come before the condition positions.
                    addTags(raw, "#RESOURCE=", resource, resourceComment);
                    addTags(raw, "#CONDITION_POSITION=", conditionPosition, conditionPositionComment);
                    break;
                case "STRENGTH":
                    addTag(raw, "#AI=", ai, aiComment);
                    addTag(raw, "#COUNTRY_ID=", countryId, countryIdComment);
                    addTag(raw, "#TRIGGER=", trigger, triggerComment);
                    addTag(raw, "#SEASON_FLAG=", seasonFlag, seasonFlagComment);
                    addTag(raw, "#DATE=", date, dateComment);
                    addTags(raw, "#MAP_POSITION=", mapPosition, mapPositionComment);
                    break;
                case "SUPPLY":
                    addTag(raw, "#AI=", ai, aiComment);
                    addTag(raw, "#COUNTRY_ID=", countryId, countryIdComment);
                    addTag(raw, "#TRIGGER=", trigger, triggerComment);
                    addTag(raw, "#SEASON_FLAG=", seasonFlag, seasonFlagComment);
                    addTag(raw, "#DATE=", date, dateComment);
                    // One #SOURCE_POSITION= line, then one #DESTINATION_RESOURCE= line per entry.
                    addTag(raw, "#SOURCE_POSITION=", sourcePosition, sourcePositionComment);
                    addTags(raw, "#DESTINATION_RESOURCE=", destinationResource, destinationResourceComment);
                    break;
                case "SURRENDER_1":
                    addTag(raw, "#AI=", ai, aiComment);
                    addTag(raw, "#COUNTRY_ID=", countryId, countryIdComment);
                    addTag(raw, "#TRANSFER_ID=", transferId, transferIdComment);
                    addTag(raw, "#SURRENDERED_TO=", surrenderedTo, surrenderedToComment);
                    addTag(raw, "#TRIGGER=", trigger, triggerComment);
                    addTags(raw, "#MAP_POSITION=", mapPosition, mapPositionComment);
                    break;
                case "SURRENDER_2":
                    addTag(raw, "#AI=", ai, aiComment);
                    addTag(raw, "#COUNTRY_ID=", countryId, countryIdComment);
                    addTag(raw, "#TRANSFER_ID=", transferId, transferIdComment);
                    addTag(raw, "#TRIGGER=", trigger, triggerComment);
                    addTags(raw, "#VARIABLE_CONDITION=", variableCondition, variableConditionComment);
                    addTags(raw, "#CONDITION_POSITION=", conditionPosition, conditionPositionComment);
                    break;
                case "TERRITORY":
                    addTag(raw, "#AI=", ai, aiComment);
                    addTag(raw, "#COUNTRY_ID=", countryId, countryIdComment);
                    addTag(raw, "#TRANSFER_ID=", transferId, transferIdComment);
                    addTag(raw, "#TRIGGER=", trigger, triggerComment);
                    addTag(raw, "#DATE=", date, dateComment);
                    addTags(raw, "#MAP_POSITION=", mapPosition, mapPositionComment);
                    break;
                case "UNIT":
                    addTag(raw, "#AI=", ai, aiComment);
                    addTag(raw, "#COUNTRY_ID=", countryId, countryIdComment);
                    addTag(raw, "#TRIGGER=", trigger, triggerComment);
                    // UNIT writes #FULL_RESEARCH= before the date, and its #UNIT= lines last.
                    addTag(raw, "#FULL_RESEARCH=", fullResearch, fullResearchComment);
                    addTag(raw, "#DATE=", date, dateComment);
                    addTags(raw, "#DESTINATION_RESOURCE=", destinationResource, destinationResourceComment);
                    addTags(raw, "#VARIABLE_CONDITION=", variableCondition, variableConditionComment);
                    addTags(raw, "#CONDITION_POSITION=", conditionPosition, conditionPositionComment);
                    addTags(raw, "#UNIT=", unit, unitComment);
                    break;
                case "VICTORY":
                    // VICTORY is the only known type with no #COUNTRY_ID= line.
                    addTag(raw, "#AI=", ai, aiComment);
                    addTag(raw, "#TRIGGER=", trigger, triggerComment);
                    addTag(raw, "#ALIGNMENT=", alignment, alignmentComment);
                    addTag(raw, "#DATE=", date, dateComment);
                    addTags(raw, "#MAP_POSITION=", mapPosition, mapPositionComment);
                    break;
                case "WAR_ENTRY":
                    addTag(raw, "#AI=", ai, aiComment);
                    addTag(raw, "#COUNTRY_ID=", countryId, countryIdComment);
                    addTag(raw, "#TRIGGER=", trigger, triggerComment);
                    addTag(raw, "#ALIGNMENT=", alignment, alignmentComment);
                    addTag(raw, "#DATE=", date, dateComment);
                    addTags(raw, "#VARIABLE_CONDITION=", variableCondition, variableConditionComment);
                    break;
            }

            // The closing brace is always the last line of the result.
            raw.Add("}");

            // Example: new Script("x", "PURCHASE").rawData(), with no comment lines, gives 34
            // lines: "{", the 4 common tags, 23 single PURCHASE tags, one entry for each of the 5
            // condition lists, and "}".
            return raw;
        }

        /// <summary>
        /// Adds the comment lines, then the tag line, for a single-valued tag. An empty value
        /// still gives its line, as PopulateDatagrid still shows its row.
        /// </summary>
        private static void addTag(List<string> raw, string tag, string value, ArrayList comment)
        {
            // Comment lines go first, so each one ends up directly above its tag line, in list
            // order.
            foreach (string line in comment)
            {
                raw.Add(line);
            }
            // The value follows one space: tag "#LEVEL=" with value "3" gives "#LEVEL= 3", and an
            // empty value gives "#LEVEL= " with a trailing space.
            raw.Add(tag + " " + value);
        }

        /// <summary>
        /// Adds all comment lines of a repeatable tag above its first line, then one line per
        /// entry. With no entries nothing is added, as PopulateDatagrid shows no row.
        /// </summary>
        private static void addTags(List<string> raw, string tag, List<string> values, ArrayList comment)
        {
            // An empty list writes neither tag lines nor its comment lines, so those comments are
            // missing from the output.
            if (values.Count > 0)
            {
                // All comment lines come before the first entry, and none sit between entries.
                foreach (string line in comment)
                {
                    raw.Add(line);
                }
                foreach (string value in values)
                {
                    // Example: waypoint ["1,2", "3,4"] gives "#WAYPOINT= 1,2" and then "#WAYPOINT=
                    // 3,4".
                    raw.Add(tag + " " + value);
                }
            }
        }
        #endregion

        #region Copy
        /// <summary>
        /// An independent copy: the lists and comment lists are new, so changing the clone leaves
        /// this script as it is.
        /// </summary>
        public Script copy()
        {
            // MemberwiseClone copies every field. Strings cannot change, so sharing them is safe,
            // but each list would still be shared and is replaced by a copy below.
            Script clone = (Script)MemberwiseClone();

            // GetFields() with no arguments returns only public fields, so the private static
            // eventTypes is not visited; every tag, list and comment field is public.
            foreach (FieldInfo field in typeof(Script).GetFields())
            {
                // The match is on the exact type: only fields declared as List<string> or
                // ArrayList are replaced, and string fields keep the reference MemberwiseClone
                // copied.
                if (field.FieldType == typeof(List<string>))
                {
                    // The new list holds the same string references, so adding or removing entries
                    // in the clone leaves this script's list unchanged.
                    field.SetValue(clone, new List<string>((List<string>)field.GetValue(this)));
                }
                else if (field.FieldType == typeof(ArrayList))
                {
                    // A shallow ArrayList copy: the elements are the same objects, so for comment
                    // lines the lists are separate but the text is shared.
                    field.SetValue(clone, new ArrayList((ArrayList)field.GetValue(this)));
                }
            }

            // The clone has the same scriptType, so rawData writes the same lines for both until
            // one of them is changed.
            return clone;
        }
        #endregion
    }
}
