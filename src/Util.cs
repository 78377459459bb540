/*
 * Converts between the numeric codes that game script files store and the display text an editor
 * shows, reads those script files into Script objects, and fills a TreeView and a DataGridView
 * from them. Every member is static, so the display names held in the fields and arrays are shared
 * by the whole program, and LoadLocalizationFile can swap them for names read from a campaign's
 * localization file. Each get* method turns a stored code into text and its get*No partner turns
 * that text back into the code, giving "ERROR!" or "999" when nothing matches. readAllScriptFiles
 * passes every file in a campaign's Ai and Events folders to readScriptFile, which parses each "{
 * ... }" block into a Script, and PopulateDatagrid then lays out one Script as label and value
 * rows using the get* lookups and the tag formatters. Names are read from the fields at call time,
 * so rows and lookups made before LoadLocalizationFile runs use the built-in English names.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Collections;

namespace SC2WW_Script_Editor
{
    /// <summary>
    /// Holds no instance state: every field and method is static, so a name changed by
    /// LoadLocalizationFile is seen at once by every lookup and every array user in the program.
    /// Lookups take and return codes as strings, not numbers, because they are compared directly
    /// with the text that readScriptFile cuts out of script file lines.
    /// </summary>
    class Util
    {
        #region Localization
        /// <summary>
        /// Display text for country ID 0. LoadLocalizationFile has no tag for it, so it keeps this
        /// value. It is also the first name getCountryNameNo tests, so a localized country given
        /// this same text would map back to ID 0 instead of its own ID.
        /// </summary>
        public static string any_country = "Any country";
        /// <summary>
        /// Each country field is the text getCountryName returns for one ID, from UK at ID 1 to
        /// Yugoslavia at ID 45, and the text getCountryNameNo matches to get that ID back.
        /// LoadLocalizationFile overwrites these from lines such as "#UK=", so the text a lookup
        /// expects depends on whether and when a localization file was loaded.
        /// </summary>
        public static string uk = "UK";
        public static string france = "France";
        public static string usa = "USA";
        public static string ussr = "USSR";
        public static string germany = "Germany";
        public static string italia = "Italia";
        /// <summary>
        /// Albania is ID 8, not 7. ID 7 has no field, and getCountryName returns the fixed text
        /// "NOT IN USE" for it, so every country from here on sits two places below its ID in
        /// countries and one place below it in anyCountries.
        /// </summary>
        public static string albania = "Albania";
        public static string algeria = "Algeria";
        public static string austria = "Austria";
        public static string baltic_states = "Baltic states";
        public static string benelux = "Benelux";
        public static string bulgaria = "Bulgaria";
        public static string canada = "Canada";
        public static string czechoslovakia = "Czechoslovakia";
        public static string denmark = "Denmark";
        public static string egypt = "Egypt";
        public static string estonia = "Estonia";
        public static string finland = "Finland";
        public static string greece = "Greece";
        public static string hungary = "Hungary";
        public static string iceland = "Iceland";
        public static string iran = "Iran";
        public static string iraq = "Iraq";
        public static string ireland = "Ireland";
        public static string jordan = "Jordan";
        public static string libya = "Libya";
        public static string lithuania = "Lithuania";
        public static string luxembourg = "Luxembourg";
        public static string morocco = "Morocco";
        public static string netherlands = "Netherlands";
        public static string norway = "Norway";
        public static string poland = "Poland";
        public static string portugal = "Portugal";
        public static string republican_spain = "Republican Spain";
        public static string romania = "Romania";
        public static string saudi_arabia = "Saudi Arabia";
        public static string spain = "Spain";
        public static string sweden = "Sweden";
        public static string switzerland = "Switzerland";
        public static string syria = "Syria";
        public static string tunisia = "Tunisia";
        public static string turkey = "Turkey";
        public static string vichy_france = "Vichy France";
        public static string yugoslavia = "Yugoslavia";
        /// <summary>
        /// Selectable country names, without the ID 0 entry and without the ID 7 slot. UK to Italia
        /// sit at index ID minus 1 (UK at 0 is ID 1); from Albania on they sit at ID minus 2
        /// (Albania at 6 is ID 8, Yugoslavia at 43 is ID 45). A chosen entry is therefore turned
        /// into its code by passing its text to getCountryNameNo, not by using its index. The
        /// initializer copies the field values present at static initialization, so reassigning a
        /// field later leaves these slots unchanged until LoadLocalizationFile rewrites them.
        /// </summary>
        public static string[] countries = { uk,france,usa,ussr,germany,italia,albania,algeria,austria,baltic_states,
                                            benelux,bulgaria,canada,czechoslovakia,denmark,egypt,estonia,finland,greece,
                                            hungary,iceland,iran,iraq,ireland,jordan,libya,lithuania,luxembourg,morocco,
                                            netherlands,norway,poland,portugal,republican_spain,romania,saudi_arabia,spain,
                                            sweden,switzerland,syria,tunisia,turkey,vichy_france,yugoslavia};
        /// <summary>
        /// The same list, headed by the ID 0 text. Indexes 0 to 6 equal the ID. From Albania at 7
        /// (ID 8) to Yugoslavia at 44 (ID 45) the index is one below the ID, because no slot stands
        /// for ID 7. Like countries, it holds copies of the field values and is refilled by
        /// LoadLocalizationFile.
        /// </summary>
        public static string[] anyCountries = { any_country, uk, france, usa, ussr, germany, italia, albania, algeria, austria, baltic_states,
                                            benelux,bulgaria,canada,czechoslovakia,denmark,egypt,estonia,finland,greece,
                                            hungary,iceland,iran,iraq,ireland,jordan,libya,lithuania,luxembourg,morocco,
                                            netherlands,norway,poland,portugal,republican_spain,romania,saudi_arabia,spain,
                                            sweden,switzerland,syria,tunisia,turkey,vichy_france,yugoslavia};

        /// <summary>
        /// Unit type names. Each is the text getUnit returns for one ID (HQ is 0, Destroyer 16,
        /// Partisans 19), the text getUnitNo matches back, and the row label PopulateDatagrid gives
        /// that unit in PURCHASE scripts. LoadLocalizationFile replaces them from tags such as
        /// "#HQ=".
        /// </summary>
        public static string hq = "HQ";
        public static string corps = "Corps";
        public static string army = "Army";
        /// <summary>
        /// The default text is "Special Forces", while LoadLocalizationFile reads this name from
        /// "#COMMANDO=". getUnit returns it for ID 3, and the PURCHASE row built from a script's
        /// "#COMMANDO=" line uses it as its label.
        /// </summary>
        public static string commando = "Special Forces";
        public static string engineers = "Engineers";
        public static string paratroops = "Paratroops";
        public static string anti_tank = "Anti tank";
        public static string anti_air = "Anti air";
        /// <summary>
        /// Also used as the RESEARCH row label and as research list entry 7, so renaming the unit
        /// through "#ARTILLERY=" in a localization file renames the research entry too. rockets
        /// below is shared the same way, at position 8.
        /// </summary>
        public static string artillery = "Artillery";
        public static string rockets = "Rockets";
        public static string tank_group = "Tank group";
        public static string air_fleet = "Fighters";
        /// <summary>
        /// The default text is "Fighters" for the unit whose localization tag is "#AIR_FLEET="; it
        /// is ID 11 in getUnit and getUnitNo.
        /// </summary>
        public static string tactical_bombers = "Tactical bombers";
        public static string strategic_bombers = "Strategic bombers";
        public static string battleship = "Battleship";
        public static string cruiser = "Cruiser";
        public static string carrier = "Carrier";
        public static string sub = "Sub";
        public static string partisan = "Partisans";
        public static string destroyer = "Destroyer";
        
        /// <summary>
        /// Choices for a unit field that allows "Any unit". The index equals the unit ID for all 21
        /// entries, from HQ at 0 to "Any unit" at 20. Destroyer (16) comes before Carrier (17)
        /// here, following the IDs rather than the order of the fields above. "Any unit" is a
        /// literal that LoadLocalizationFile never changes, and getUnit and getUnitNo use the same
        /// literal.
        /// </summary>
        public static string[] unit = {hq,corps,army,commando,engineers,paratroops,anti_tank,anti_air,artillery,rockets,tank_group,
                                       air_fleet,tactical_bombers,strategic_bombers,battleship,cruiser,destroyer,carrier,sub,partisan,"Any unit"};
        /// <summary>
        /// The first 19 entries of unit, IDs 0 to 18, without Partisans and "Any unit", so the
        /// index still equals the ID for every entry.
        /// </summary>
        public static string[] unitShort = { hq, corps, army, commando, engineers, paratroops, anti_tank, anti_air, artillery, rockets, 
                                       tank_group, air_fleet, tactical_bombers, strategic_bombers, battleship, cruiser, destroyer, carrier, sub};

        /// <summary>
        /// Research names. This class has no numeric lookup pair for them. They serve as the
        /// RESEARCH row labels in PopulateDatagrid and fill the research array, and
        /// LoadLocalizationFile replaces each one from its own tag.
        /// </summary>
        public static string infantry_weapons = "Infantry Weapons";
        public static string heavy_tanks = "Heavy Tanks";
        public static string jets = "Advanced Aircraft";
        public static string heavy_bombers = "Heavy Bombers";
        /// <summary>
        /// The default text reads "Naval Warfare", while both the localization tag and the script
        /// file tag for this entry are "#GUN_LAYING_RADAR=".
        /// </summary>
        public static string gun_laying_radar = "Naval Warfare";
        public static string long_range_aircraft = "Long Range Aircraft";
        public static string advanced_subs = "Advanced Subs";
        public static string anti_tank_weapons = "Anti-Tank Weapons";
        public static string motorization = "Motorization";
        public static string anti_submarine_warfare = "Anti-Submarine Warfare";
        public static string anti_aircraft_radar = "Anti-Aircraft Radar";
        public static string amphibious_warfare = "Amphibious Warfare";
        public static string intelligence = "Intelligence";
        public static string infrastructure = "Infrastructure";
        public static string production_technology = "Production Technology";
        public static string industrial_technology = "Industrial Technology";
        
        /// <summary>
        /// Research names in the same order as the RESEARCH rows that PopulateDatagrid builds, 18
        /// entries. Positions 7 and 8 take the artillery and rockets unit names rather than fields
        /// of their own, so those two follow any unit renaming.
        /// </summary>
        public static string[] research = { infantry_weapons,heavy_tanks,jets,heavy_bombers,gun_laying_radar,long_range_aircraft,
                                               advanced_subs,artillery,rockets,anti_tank_weapons,motorization,anti_submarine_warfare,
                                               anti_aircraft_radar,amphibious_warfare,intelligence,infrastructure,production_technology,
                                               industrial_technology};

        /// <summary>
        /// From here on, each array lists texts whose index is the stored code. Each text is also
        /// written as a literal in the matching get* and get*No switch, and get*No compares exact
        /// text, so changing a word here without changing the switch makes a chosen entry convert
        /// to "999". For flag, "No" at 0 is code "0" and "Yes" at 1 is code "1".
        /// </summary>
        public static string[] flag = { "No", "Yes" };
        /// <summary>
        /// Codes 0 to 2, as used by getType and getTypeNo. The spelling "Reoccuring" appears the
        /// same way in both switches, so it has to stay identical here for the round trip to work.
        /// </summary>
        public static string[] type = { "Single check regardless if trigger is satisfied", "Multiple check until trigger is satisfied",
                                        "Reoccuring check until end of game" };
        /// <summary>
        /// Skill levels with the index equal to the code, from "Green" at 0 up to "Advanced" at 4,
        /// matching getLevel and getLevelNo.
        /// </summary>
        public static string[] level = { "Green", "Novice", "Beginner", "Intermediate", "Advanced" };
        /// <summary>
        /// Codes 0 to 3 for getSteal and getStealNo. Code 0 forbids taking from other plans, 1 and
        /// 2 allow offensive or defensive plans only, and 3 allows any plan.
        /// </summary>
        public static string[] steal = { "Don't steal from other plans", "Ok to steal from existing offensive plans",
                                        "Ok to steal from existing defensive plans", "Ok to steal from any existing plan" };
        /// <summary>
        /// Codes 0 to 3 for getTactical, which getTacticalCondition uses for the flag field of a
        /// tactical condition.
        /// </summary>
        public static string[] tactical = { "Any", "Land", "Air", "Naval"};
        /// <summary>
        /// Codes 0 to 2 for GetAlignment and GetAlignmentNo. alignmentNoNeutral below drops
        /// Neutral, so its index is one less than the code: "Axis" at 0 is code 1 and "Allied" at 1
        /// is code 2. Converting its selected text with GetAlignmentNo gives the right code either
        /// way.
        /// </summary>
        public static string[] alignment = { "Neutral", "Axis", "Allied" };
        public static string[] alignmentNoNeutral = { "Axis", "Allied" };
        /// <summary>
        /// Code 0 is "not surrendered" and 1 is "surrendered". These lower-case texts appear
        /// mid-sentence in getVariableCondition output.
        /// </summary>
        public static string[] surrendered = { "not surrendered", "surrendered" };
        /// <summary>
        /// Eight edges, clockwise from "North" at code 0 to "North west" at 7, matching getEdge,
        /// which PopulateDatagrid uses for FORTIFICATION edge rows.
        /// </summary>
        public static string[] edge = { "North", "North east", "East", "South east", "South", "South west", "West", "North west" };
        /// <summary>
        /// Codes 0 and 1 for getPoliticalEvent, which getCondition uses for its political field.
        /// </summary>
        public static string[] politicalEvent = { "Surrendered", "Declared war on" };
        /// <summary>
        /// Unlike the other arrays, these codes start at 1: "Partisans on invasion" at index 0 is
        /// code 1 and "Full partisans" at index 2 is code 3, so the code is the index plus 1.
        /// </summary>
        public static string[] partisans = { "Partisans on invasion", "Partisans after surrender", "Full partisans" };
        /// <summary>
        /// Code 0 is "Disrupt event" and 1 is "Add partisan unit to the map", matching
        /// getPartisanAddUnit.
        /// </summary>
        public static string[] partisanAddUnit = { "Disrupt event", "Add partisan unit to the map" };
        /// <summary>
        /// Code 0 covers all seasons; codes 1 to 4 run Spring, Summer, Fall, Winter, matching
        /// getSeasonFlag.
        /// </summary>
        public static string[] season = { "All seasons", "Spring", "Summer", "Fall", "Winter" };
        /// <summary>
        /// Code 0 for any AI, 1 for the Axis AI and 2 for the Allied AI, matching getAI.
        /// </summary>
        public static string[] ai = { "Any", "Axis AI", "Allied AI" };
        /// <summary>
        /// Code 0 for "Default" and 1 for "Beginning of Turn", matching getDisplayOrder; only POPUP
        /// scripts show this setting.
        /// </summary>
        public static string[] displayOrder = { "Default", "Beginning of Turn" };

        #endregion

        #region GetValue

        /// <summary>
        /// Turns a stored display order code into its text. The switch compares whole strings, so
        /// "0" matches but " 0" or "00" does not. Those, and null, all fall to the default
        /// "ERROR!", which PopulateDatagrid paints red.
        /// </summary>
        public static string getDisplayOrder(string dispOrder)
        {
            switch (dispOrder)
            {
                case "0":
                    return "Default";
                case "1":
                    return "Beginning of Turn";
                default: return "ERROR!";
            }
        }

        /// <summary>
        /// Reverse of getDisplayOrder for text chosen from displayOrder. Unknown text gives "999",
        /// a code no forward lookup accepts, so passing it back through getDisplayOrder yields
        /// "ERROR!".
        /// </summary>
        public static string getDisplayOrderNo(string dispOrder)
        {
            switch (dispOrder)
            {
                case "Default":
                    return "0";
                case "Beginning of Turn":
                    return "1";
                default: return "999";
            }
        }

        /// <summary>
        /// Maps an ID string from "0" to "45" to the current country name. Because it returns the
        /// field rather than a fixed literal, the result follows LoadLocalizationFile: after
        /// "#ALBANIA=" sets a new name, "8" returns that name. Anything outside the listed strings,
        /// including null, yields "ERROR!".
        /// </summary>
        public static string getCountryName(string countryID)
        {
            switch (countryID)
            {
                case "0":
                    return any_country;
                case "1":
                    return uk;
                case "2":
                    return france;
                case "3":
                    return usa;
                case "4":
                    return ussr;
                case "5":
                    return germany;
                case "6":
                    return italia;
                case "7":
                    // ID 7 gives a fixed literal that no localization changes; getCountryNameNo
                    // matches the same literal, so this entry converts back to "7".
                    return "NOT IN USE";
                case "8":
                    return albania;
                case "9":
                    return algeria;
                case "10":
                    return austria;
                case "11":
                    return baltic_states;
                case "12":
                    return benelux;
                case "13":
                    return bulgaria;
                case "14":
                    return canada;
                case "15":
                    return czechoslovakia;
                case "16":
                    return denmark;
                case "17":
                    return egypt;
                case "18":
                    return estonia;
                case "19":
                    return finland;
                case "20":
                    return greece;
                case "21":
                    return hungary;
                case "22":
                    return iceland;
                case "23":
                    return iran;
                case "24":
                    return iraq;
                case "25":
                    return ireland;
                case "26":
                    return jordan;
                case "27":
                    return libya;
                case "28":
                    return lithuania;
                case "29":
                    return luxembourg;
                case "30":
                    return morocco;
                case "31":
                    return netherlands;
                case "32":
                    return norway;
                case "33":
                    return poland;
                case "34":
                    return portugal;
                case "35":
                    return republican_spain;
                case "36":
                    return romania;
                case "37":
                    return saudi_arabia;
                case "38":
                    return spain;
                case "39":
                    return sweden;
                case "40":
                    return switzerland;
                case "41":
                    return syria;
                case "42":
                    return tunisia;
                case "43":
                    return turkey;
                case "44":
                    return vichy_france;
                case "45":
                    return yugoslavia;
                default: return "ERROR!";
            }
        }

        /// <summary>
        /// Reverse of getCountryName, written as a chain of comparisons with the current field
        /// values rather than a switch, since switch case labels must be constants and these names
        /// can be reassigned. Tests run from ID 0 upward and the first equal name wins, so if two
        /// localized names are identical, the lower ID is returned for both. Text that matches none
        /// gives "999".
        /// </summary>
        public static string getCountryNameNo(string countryName)
        {
            if (countryName == any_country)
            {
                return "0";
            }
            else if (countryName == uk)
            {
                return "1";
            }
            else if (countryName == france)
            {
                return "2";
            }
            else if (countryName == usa)
            {
                return "3";
            }
            else if (countryName == ussr)
            {
                return "4";
            }
            else if (countryName == germany)
            {
                return "5";
            }
            else if (countryName == italia)
            {
                return "6";
            }
            else if (countryName == "NOT IN USE")
            {
                return "7";
            }
            else if (countryName == albania)
            {
                return "8";
            }
            else if (countryName == algeria)
            {
                return "9";
            }
            else if (countryName == austria)
            {
                return "10";
            }
            else if (countryName == baltic_states)
            {
                return "11";
            }
            else if (countryName == benelux)
            {
                return "12";
            }
            else if (countryName == bulgaria)
            {
                return "13";
            }
            else if (countryName == canada)
            {
                return "14";
            }
            else if (countryName == czechoslovakia)
            {
                return "15";
            }
            else if (countryName == denmark)
            {
                return "16";
            }
            else if (countryName == egypt)
            {
                return "17";
            }
            else if (countryName == estonia)
            {
                return "18";
            }
            else if (countryName == finland)
            {
                return "19";
            }
            else if (countryName == greece)
            {
                return "20";
            }
            else if (countryName == hungary)
            {
                return "21";
            }
            else if (countryName == iceland)
            {
                return "22";
            }
            else if (countryName == iran)
            {
                return "23";
            }
            else if (countryName == iraq)
            {
                return "24";
            }
            else if (countryName == ireland)
            {
                return "25";
            }
            else if (countryName == jordan)
            {
                return "26";
            }
            else if (countryName == libya)
            {
                return "27";
            }
            else if (countryName == lithuania)
            {
                return "28";
            }
            else if (countryName == luxembourg)
            {
                return "29";
            }
            else if (countryName == morocco)
            {
                return "30";
            }
            else if (countryName == netherlands)
            {
                return "31";
            }
            else if (countryName == norway)
            {
                return "32";
            }
            else if (countryName == poland)
            {
                return "33";
            }
            else if (countryName == portugal)
            {
                return "34";
            }
            else if (countryName == republican_spain)
            {
                return "35";
            }
            else if (countryName == romania)
            {
                return "36";
            }
            else if (countryName == saudi_arabia)
            {
                return "37";
            }
            else if (countryName == spain)
            {
                return "38";
            }
            else if (countryName == sweden)
            {
                return "39";
            }
            else if (countryName == switzerland)
            {
                return "40";
            }
            else if (countryName == syria)
            {
                return "41";
            }
            else if (countryName == tunisia)
            {
                return "42";
            }
            else if (countryName == turkey)
            {
                return "43";
            }
            else if (countryName == vichy_france)
            {
                return "44";
            }
            else if (countryName == yugoslavia)
            {
                return "45";
            }
            else return "999";
        }

        /// <summary>
        /// Code "0" is "No" and "1" is "Yes". PopulateDatagrid uses it for the default event row of
        /// every script and for the fully researched row of UNIT scripts.
        /// </summary>
        public static string getFlag(string flagID)
        {
            switch (flagID)
            {
                case "0":
                    return "No";
                case "1":
                    return "Yes";
                default: return "ERROR!";
            }
        }

        /// <summary>
        /// Reverse of getFlag. Any text other than exactly "No" or "Yes", case included, gives
        /// "999".
        /// </summary>
        public static string getFlagNo(string flagText)
        {
            switch (flagText)
            {
                case "No":
                    return "0";
                case "Yes":
                    return "1";
                default: return "999";
            }
        }

        /// <summary>
        /// Returns the check type text for codes "0" to "2"; the same three texts make up the type
        /// array.
        /// </summary>
        public static string getType(string typeId)
        {
            switch (typeId)
            {
                case "0":
                    return "Single check regardless if trigger is satisfied";
                case "1":
                    return "Multiple check until trigger is satisfied";
                case "2":
                    return "Reoccuring check until end of game";
                default: return "ERROR!";
            }
        }

        /// <summary>
        /// Reverse of getType. The text must match the literal exactly, so a selection taken from
        /// type converts back, while any edited spelling gives "999".
        /// </summary>
        public static string getTypeNo(string typeText)
        {
            switch (typeText)
            {
                case "Single check regardless if trigger is satisfied":
                    return "0";
                case "Multiple check until trigger is satisfied":
                    return "1";
                case "Reoccuring check until end of game":
                    return "2";
                default: return "999";
            }
        }

        /// <summary>
        /// Skill level for codes "0" to "4". PopulateDatagrid shows it for every one of the 11 AI
        /// script types.
        /// </summary>
        public static string getLevel(string levelId)
        {
            switch (levelId)
            {
                case "0":
                    return "Green";
                case "1":
                    return "Novice";
                case "2":
                    return "Beginner";
                case "3":
                    return "Intermediate";
                case "4":
                    return "Advanced";
                default: return "ERROR!";
            }
        }

        /// <summary>
        /// Reverse of getLevel: "Green" gives "0", "Advanced" gives "4", and unknown text gives
        /// "999".
        /// </summary>
        public static string getLevelNo(string levelText)
        {
            switch (levelText)
            {
                case "Green":
                    return "0";
                case "Novice":
                    return "1";
                case "Beginner":
                    return "2";
                case "Intermediate":
                    return "3";
                case "Advanced":
                    return "4";
                default: return "999";
            }
        }

        /// <summary>
        /// Returns the steal setting text for codes "0" to "3". It is used for the trailing rows of
        /// OFFENSIVE, AMPHIBIOUS and TRANSPORT scripts, including their _MINOR variants.
        /// </summary>
        public static string getSteal(string stealId)
        {
            switch (stealId)
            {
                case "0":
                    return "Don't steal from other plans";
                case "1":
                    return "Ok to steal from existing offensive plans";
                case "2":
                    return "Ok to steal from existing defensive plans";
                case "3":
                    return "Ok to steal from any existing plan";
                default: return "ERROR!";
            }
        }

        /// <summary>
        /// Reverse of getSteal. Each case literal repeats a text from the steal array, so the two
        /// have to change together or a selection converts to "999".
        /// </summary>
        public static string getStealNo(string stealText)
        {
            switch (stealText)
            {
                case "Don't steal from other plans":
                    return "0";
                case "Ok to steal from existing offensive plans":
                    return "1";
                case "Ok to steal from existing defensive plans":
                    return "2";
                case "Ok to steal from any existing plan":
                    return "3";
                default: return "999";
            }
        }

        /// <summary>
        /// Tactical flag text for codes "0" to "3"; getTacticalCondition puts it in brackets after
        /// the coordinates.
        /// </summary>
        public static string getTactical(string tacticalId)
        {
            switch (tacticalId)
            {
                case "0":
                    return "Any";
                case "1":
                    return "Land";
                case "2":
                    return "Air";
                case "3":
                    return "Naval";
                default: return "ERROR!";
            }
        }

        /// <summary>
        /// Reverse of getTactical: "Any" gives "0", "Naval" gives "3", and anything else gives
        /// "999".
        /// </summary>
        public static string getTacticalNo(string tacticalText)
        {
            switch (tacticalText)
            {
                case "Any":
                    return "0";
                case "Land":
                    return "1";
                case "Air":
                    return "2";
                case "Naval":
                    return "3";
                default: return "999";
            }
        }
        /// <summary>
        /// Alignment text for codes "0" to "2". It is called from several formatters and from the
        /// SURRENDER_1, VICTORY and WAR_ENTRY rows, so an out-of-range code shows as "ERROR!"
        /// inside the formatted text and turns that row red.
        /// </summary>
        public static string GetAlignment(string alignmentId)
        {
            switch (alignmentId)
            {
                case "0":
                    return "Neutral";
                case "1":
                    return "Axis";
                case "2":
                    return "Allied";
                default: return "ERROR!";
            }
        }

        /// <summary>
        /// Reverse of GetAlignment. It accepts text from both alignment and alignmentNoNeutral,
        /// since both arrays hold the same words.
        /// </summary>
        public static string GetAlignmentNo(string alignmentText)
        {
            switch (alignmentText)
            {
                case "Neutral":
                    return "0";
                case "Axis":
                    return "1";
                case "Allied":
                    return "2";
                default: return "999";
            }
        }

        /// <summary>
        /// Code "0" is "not surrendered" and "1" is "surrendered"; getVariableCondition places this
        /// text inside brackets mid-sentence.
        /// </summary>
        public static string getSurrendered(string surrenderedId)
        {
            switch (surrenderedId)
            {
                case "0":
                    return "not surrendered";
                case "1":
                    return "surrendered";
                default: return "ERROR!";
            }
        }

        /// <summary>
        /// Reverse of getSurrendered. Matching is case-sensitive, so "Surrendered" with a capital S
        /// gives "999" here, even though getPoliticalEventNo accepts that exact text as "0".
        /// </summary>
        public static string getSurrenderedNo(string surrenderedText)
        {
            switch (surrenderedText)
            {
                case "not surrendered":
                    return "0";
                case "surrendered":
                    return "1";
                default: return "999";
            }
        }

        /// <summary>
        /// Edge text for codes "0" to "7", going clockwise from "North"; for example, "5" gives
        /// "South west".
        /// </summary>
        public static string getEdge(string edgeId)
        {
            switch (edgeId)
            {
                case "0":
                    return "North";
                case "1":
                    return "North east";
                case "2":
                    return "East";
                case "3":
                    return "South east";
                case "4":
                    return "South";
                case "5":
                    return "South west";
                case "6":
                    return "West";
                case "7":
                    return "North west";
                default: return "ERROR!";
            }
        }

        /// <summary>
        /// Reverse of getEdge: "North west" gives "7". The text must match the case shown, so
        /// "North East" gives "999".
        /// </summary>
        public static string getEdgeNo(string edgeText)
        {
            switch (edgeText)
            {
                case "North":
                    return "0";
                case "North east":
                    return "1";
                case "East":
                    return "2";
                case "South east":
                    return "3";
                case "South":
                    return "4";
                case "South west":
                    return "5";
                case "West":
                    return "6";
                case "North west":
                    return "7";
                default: return "999";
            }
        }

        /// <summary>
        /// Political event text: "0" for a surrender, "1" for a declaration of war. getCondition
        /// uses it for the political field.
        /// </summary>
        public static string getPoliticalEvent(string condId)
        {
            switch (condId)
            {
                case "0":
                    return "Surrendered";
                case "1":
                    return "Declared war on";
                default: return "ERROR!";
            }
        }

        /// <summary>
        /// Reverse of getPoliticalEvent; unknown text gives "999".
        /// </summary>
        public static string getPoliticalEventNo(string eventText)
        {
            switch (eventText)
            {
                case "Surrendered":
                    return "0";
                case "Declared war on":
                    return "1";
                default: return "999";
            }
        }

        /// <summary>
        /// Partisan setting text for codes "1" to "3". There is no "0" case, so a stored "0" falls
        /// to "ERROR!" and shows red in the PARTISAN rows.
        /// </summary>
        public static string getPartisanFlag(string flagId)
        {
            switch (flagId)
            {
                case "1":
                    return "Partisans on invasion";
                case "2":
                    return "Partisans after surrender";
                case "3":
                    return "Full partisans";
                default: return "ERROR!";
            }
        }

        /// <summary>
        /// Reverse of getPartisanFlag: "Partisans on invasion" gives "1" and "Full partisans" gives
        /// "3". Unmatched text returns the text "ERROR!" instead of a numeric code.
        /// </summary>
        public static string getPartisanFlagNo(string flagText)
        {
            switch (flagText)
            {
                case "Partisans on invasion":
                    return "1";
                case "Partisans after surrender":
                    return "2";
                case "Full partisans":
                    return "3";
                default: return "ERROR!";
            }
        }

        /// <summary>
        /// Unit name for IDs "0" to "20", read from the current unit fields, so localized names are
        /// returned after LoadLocalizationFile; "20" returns the fixed "Any unit" literal.
        /// getSourcePosition and getUnitCreated use it for their unit field.
        /// </summary>
        public static string getUnit(string unitId)
        {
            switch (unitId)
            {
                case "0":
                    return hq;
                case "1":
                    return corps;
                case "2":
                    return army;
                case "3":
                    return commando;
                case "4":
                    return engineers;
                case "5":
                    return paratroops;
                case "6":
                    return anti_tank;
                case "7":
                    return anti_air;
                case "8":
                    return artillery;
                case "9":
                    return rockets;
                case "10":
                    return tank_group;
                case "11":
                    return air_fleet;
                case "12":
                    return tactical_bombers;
                case "13":
                    return strategic_bombers;
                case "14":
                    return battleship;
                case "15":
                    return cruiser;
                case "16":
                    return destroyer;
                case "17":
                    return carrier;
                case "18":
                    return sub;
                case "19":
                    return partisan;
                case "20":
                    return "Any unit";
                default: return "ERROR!";
            }
        }

        /// <summary>
        /// Reverse of getUnit, as an if chain over the current field values, since reassignable
        /// names cannot be switch cases. Tests run from ID 0, so if two localized unit names were
        /// the same text, the lower ID wins. No match gives "999".
        /// </summary>
        public static string getUnitNo(string unitName)
        {
            if (unitName == hq) return "0";
            else if (unitName == corps) return "1";
            else if (unitName == army) return "2";
            else if (unitName == commando) return "3";
            else if (unitName == engineers) return "4";
            else if (unitName == paratroops) return "5";
            else if (unitName == anti_tank) return "6";
            else if (unitName == anti_air) return "7";
            else if (unitName == artillery) return "8";
            else if (unitName == rockets) return "9";
            else if (unitName == tank_group) return "10";
            else if (unitName == air_fleet) return "11";
            else if (unitName == tactical_bombers) return "12";
            else if (unitName == strategic_bombers) return "13";
            else if (unitName == battleship) return "14";
            else if (unitName == cruiser) return "15";
            else if (unitName == destroyer) return "16";
            else if (unitName == carrier) return "17";
            else if (unitName == sub) return "18";
            else if (unitName == partisan) return "19";
            else if (unitName == "Any unit") return "20";
            else return "999";
        }

        /// <summary>
        /// Season text for codes "0" to "4", where "0" means all seasons. Used for the Season rows
        /// of STRENGTH and SUPPLY scripts.
        /// </summary>
        public static string getSeasonFlag(string flagId)
        {
            switch (flagId)
            {
                case "0":
                    return "All seasons";
                case "1":
                    return "Spring";
                case "2":
                    return "Summer";
                case "3":
                    return "Fall";
                case "4":
                    return "Winter";
                default: return "ERROR!";
            }
        }

        /// <summary>
        /// Reverse of getSeasonFlag: "Winter" gives "4", and unmatched text gives "999".
        /// </summary>
        public static string getSeasonFlagNo(string flagText)
        {
            switch (flagText)
            {
                case "All seasons":
                    return "0";
                case "Spring":
                    return "1";
                case "Summer":
                    return "2";
                case "Fall":
                    return "3";
                case "Winter":
                    return "4";
                default: return "999";
            }
        }

        /// <summary>
        /// AI text for codes "0" to "2". It is the first type-specific row of every event script
        /// type in PopulateDatagrid.
        /// </summary>
        public static string getAI(string aiId)
        {
            switch (aiId)
            {
                case "0":
                    return "Any";
                case "1":
                    return "Axis AI";
                case "2":
                    return "Allied AI";
                default: return "ERROR!";
            }
        }

        /// <summary>
        /// Reverse of getAI. "Any" is also code 0 in the tactical array, so the same word converts
        /// to "0" in both getAINo and getTacticalNo.
        /// </summary>
        public static string getAINo(string aiText)
        {
            switch (aiText)
            {
                case "Any":
                    return "0";
                case "Axis AI":
                    return "1";
                case "Allied AI":
                    return "2";
                default: return "999";
            }
        }

        /// <summary>
        /// Partisan add-unit text: "0" disrupts and "1" adds a partisan unit to the map; shown in
        /// PARTISAN rows.
        /// </summary>
        public static string getPartisanAddUnit(string addUnitId)
        {
            switch (addUnitId)
            {
                case "0":
                    return "Disrupt event";
                case "1":
                    return "Add partisan unit to the map";
                default: return "ERROR!";
            }
        }

        /// <summary>
        /// Reverse of getPartisanAddUnit; unmatched text gives "999".
        /// </summary>
        public static string getPartisanAddUnitNo(string addUnit)
        {
            switch (addUnit)
            {
                case "Disrupt event":
                    return "0";
                case "Add partisan unit to the map":
                    return "1";
                default: return "999";
            }
        }

        /// <summary>
        /// Splits a bracketed tag value into its fields. With "[12,7] [1]", removing the brackets
        /// gives "12,7 1", the comma becomes a space, and Split returns {"12", "7", "1"}. Every
        /// format method below calls it first, then checks element 0 for the "ERROR" marker and the
        /// element count against its own number of fields.
        /// </summary>
        public static string[] getTagAsArray(string tagData)
        {
            try
            {
                // Three spaces are replaced before two, so runs of two to four spaces end as a
                // single space: four spaces become two after the first pass and one after the
                // second.
                tagData = tagData.Replace("   ", " ");
                tagData = tagData.Replace("  ", " ");
                tagData = tagData.Replace("[", "");
                tagData = tagData.Replace("]", "");
                // After this step, commas also act as separators for the Split below, so "3,5" and
                // "3 5" both give two fields.
                tagData = tagData.Replace(",", " ");
                
                // Splitting on one character keeps empty entries, so an empty tag gives a single
                // empty string. Callers that demand an exact field count then return "ERROR".
                return tagData.Split(' ');
            }
            catch (Exception ex)
            {
                string[] errorValue = { "ERROR" };
                return errorValue;
            }
        }

        /// <summary>
        /// Splits a comma-separated list of file names and trims each one: "a.bmp , b.wav" gives
        /// {"a.bmp", "b.wav"}. Unlike getTagAsArray, it keeps brackets and inner spaces. Null input
        /// gives {"ERROR"} through the catch.
        /// </summary>
        public static string[] getImageSoundFiles(string tagData)
        {
            try
            {
                string[] returnValue = tagData.Split(',');

                for (int i = 0; i < returnValue.Length; i++)
                {
                    returnValue[i] = returnValue[i].Trim();
                }

                return returnValue;
            }
            catch (Exception ex)
            {
                string[] errorValue = { "ERROR" };
                return errorValue;
            }
        }

        /// <summary>
        /// Builds a sentence from a four-field variable condition. With country code 1, alignment
        /// code 1, percentage 50 and surrendered code 0 it gives "UK is [Axis] [50] %, and has [not
        /// surrendered]". Each field is picked by its Variable position, so that enum sets the
        /// order of the fields in the tag.
        /// </summary>
        public static String getVariableCondition(string varCond)
        {
            string[] variableCondition = getTagAsArray(varCond);

            // Only a list of exactly four fields is formatted. Any other count, including the
            // one-element {"ERROR"} marker, returns "ERROR", which PopulateDatagrid paints red.
            if (variableCondition[0] != "ERROR" && variableCondition.Length == 4)
            {
                // The percentage is shown as stored. The other three fields go through lookups, so
                // a bad code appears as "ERROR!" inside an otherwise normal sentence and still
                // turns the row red.
                return getCountryName(variableCondition[(int)Variable.who]) + " is [" + GetAlignment(variableCondition[(int)Variable.alignment]) + "] [" + variableCondition[(int)Variable.percentage]
                                    + "] %, and has [" + getSurrendered(variableCondition[(int)Variable.surrendered]) + "]";
            }
            else
            {
                return "ERROR";
            }
        }

        /// <summary>
        /// Formats a three-field tactical condition as coordinates plus the tactical flag text: x
        /// 10, y 20 and flag 1 give "10,20 [Land]". Any count other than three returns "ERROR".
        /// </summary>
        public static String getTacticalCondition(string tacCond)
        {
            string[] tacticalCondition = getTagAsArray(tacCond);

            if (tacticalCondition[0] != "ERROR" && tacticalCondition.Length == 3)
            {
                return tacticalCondition[(int)Tactical.x1] + "," + tacticalCondition[(int)Tactical.y1] + " [" + getTactical(tacticalCondition[(int)Tactical.tacFlag]) + "]";
            }
            else
            {
                return "ERROR";
            }
        }

        /// <summary>
        /// Formats a seven-field position: coordinates, a min/max pair, a second min/max pair for
        /// units, then the alignment text, for example "5,6 [0,2] [1,3] [Axis]". PopulateDatagrid
        /// uses it for both activate and cancel positions, so both tags need seven fields.
        /// </summary>
        public static String getActivatePosition(string actPos)
        {
            string[] activatePosition = getTagAsArray(actPos);

            if (activatePosition[0] != "ERROR" && activatePosition.Length == 7)
            {
                return activatePosition[(int)Position.x1] + "," + activatePosition[(int)Position.y1] + " [" + activatePosition[(int)Position.min] + "," + activatePosition[(int)Position.max] + "] [" +
                       activatePosition[(int)Position.minUnit] + "," + activatePosition[(int)Position.maxUnit] + "] [" + GetAlignment(activatePosition[(int)Position.alignment]) + "]";
            }
            else
            {
                return "ERROR";
            }
        }

        /// <summary>
        /// Formats a two-field purchase or research entry: chance 50 and count 2 give "50% chance
        /// of purchasing [2]". PopulateDatagrid appends " unit(s)." or " chit(s).", so a failed
        /// parse shows "ERROR unit(s).", which still contains the marker and is painted red.
        /// </summary>
        public static String getPurchase(string purchase)
        {
            string[] purchaseValue = getTagAsArray(purchase);

            if (purchaseValue[0] != "ERROR" && purchaseValue.Length == 2)
            {
                return purchaseValue[(int)TwoVariable.chance] + "% chance of purchasing [" + purchaseValue[(int)TwoVariable.units] + "]";
            }
            else
            {
                return "ERROR";
            }
        }

        /// <summary>
        /// Formats a three-field activation as a min,max pair and the alignment text, for example
        /// "10,30 [Allied]" when the alignment code is 2. The ACTIVATION_1, _2 and _3 rows use it.
        /// </summary>
        public static String getActivation(string act)
        {
            string[] activation = getTagAsArray(act);

            if (activation[0] != "ERROR" && activation.Length == 3)
            {
                return activation[(int)Atp.min] + "," + activation[(int)Atp.max] + " [" + GetAlignment(activation[(int)Atp.alignment]) + "]";
            }
            else
            {
                return "ERROR";
            }
        }

        /// <summary>
        /// Formats a three-field condition. The who field is shown as stored, with no country name
        /// lookup, while the political event and alignment go through getPoliticalEvent and
        /// GetAlignment, giving for example "5 [Declared war on] [Axis]".
        /// </summary>
        public static String getCondition(string cond)
        {
            string[] condition = getTagAsArray(cond);

            if (condition[0] != "ERROR" && condition.Length == 3)
            {
                return condition[(int)Condition.who] + " [" + getPoliticalEvent(condition[(int)Condition.political]) + "] [" + GetAlignment(condition[(int)Condition.alignment]) + "]";
            }
            else
            {
                return "ERROR";
            }
        }

        /// <summary>
        /// Formats an eight-field condition position: coordinates, a friendly min/max pair, a move
        /// min/max pair, then the enemy alignment and enemy country names, as in "3,4 [1,2] [0,5]
        /// [Allied] [UK]". Fields are picked by PositionAlignmentCountry, so that enum sets the
        /// expected order; any other count returns "ERROR".
        /// </summary>
        public static String getConditionPosition(string condPos)
        {
            string[] conditionPosition = getTagAsArray(condPos);

            if (conditionPosition[0] != "ERROR" && conditionPosition.Length == 8)
            {
                return conditionPosition[(int)PositionAlignmentCountry.x1] + "," + conditionPosition[(int)PositionAlignmentCountry.y1] + " [" + conditionPosition[(int)PositionAlignmentCountry.minFriendly] + "," + conditionPosition[(int)PositionAlignmentCountry.maxFriendly] +
                       "] [" + conditionPosition[(int)PositionAlignmentCountry.minMove] + "," + conditionPosition[(int)PositionAlignmentCountry.maxMove] + "] [" + GetAlignment(conditionPosition[(int)PositionAlignmentCountry.enemyAlignment]) + "] [" +
                       getCountryName( conditionPosition[(int)PositionAlignmentCountry.enemyCountry]) + "]"; 
            }
            else
            {
                return "ERROR";
            }
        }

        /// <summary>
        /// Formats a three-field source position as coordinates plus a unit name from getUnit; code
        /// 2 in the unit field gives "Army" with the default names.
        /// </summary>
        public static String getSourcePosition(string sourcePos)
        {
            string[] sourcePosition = getTagAsArray(sourcePos);

            if (sourcePosition[0] != "ERROR" && sourcePosition.Length == 3)
            {
                return sourcePosition[(int)Unit.x1] + "," + sourcePosition[(int)Unit.y1] + " [" + getUnit(sourcePosition[(int)Unit.unit]) + "]";
            }
            else
            {
                return "ERROR";
            }
        }

        /// <summary>
        /// Formats a four-field destination resource as coordinates and a min/max pair, all shown
        /// as stored, for example "7,8 [1,3]".
        /// </summary>
        public static String getDestinationResource(string destRes)
        {
            string[] destinationResource = getTagAsArray(destRes);

            if (destinationResource[0] != "ERROR" && destinationResource.Length == 4)
            {
                return destinationResource[(int)Destination.x1] + "," + destinationResource[(int)Destination.y1] + " [" + destinationResource[(int)Destination.min] + "," + destinationResource[(int)Destination.max] + "]";
            }
            else
            {
                return "ERROR";
            }
        }

        /// <summary>
        /// Formats a created unit as its type name, strength and experience. Type 2, strength 10
        /// and experience 1 give "Army [10] [1]"; a tag with a fourth name field adds that name in
        /// brackets.
        /// </summary>
        public static String getUnitCreated(string unitString)
        {
            string[] unit = getTagAsArray(unitString);
            string retString = "";

            // Only the "ERROR" marker is checked here, not the field count. A tag with fewer
            // fields than the highest UnitVariable position read here throws
            // IndexOutOfRangeException to the caller, since this method has no catch.
            if (unit[0] != "ERROR")
            {
                retString = getUnit(unit[(int)UnitVariable.type]) + " [" + unit[(int)UnitVariable.str] + "] [" + unit[(int)UnitVariable.exp] + "]";

                // Three fields give no name part. Any count other than four, such as five, also
                // leaves the name off.
                if (unit.Length == 4)
                {
                    retString = retString + " [" + unit[(int)UnitVariable.name] + "]";
                }

                return retString;

            }
            else
            {
                return "ERROR";
            }
        }

        /// <summary>
        /// Gives the same eight-field layout and text as getConditionPosition. PopulateDatagrid
        /// uses it for the map positions of STRENGTH scripts, while other script types show their
        /// map positions unformatted.
        /// </summary>
        public static String getStrengthMapPosition(string mapPos)
        {
            string[] strengthMapPosition = getTagAsArray(mapPos);

            if (strengthMapPosition[0] != "ERROR" && strengthMapPosition.Length == 8)
            {
                return strengthMapPosition[(int)PositionAlignmentCountry.x1] + "," + strengthMapPosition[(int)PositionAlignmentCountry.y1] + " [" + strengthMapPosition[(int)PositionAlignmentCountry.minFriendly] + "," + strengthMapPosition[(int)PositionAlignmentCountry.maxFriendly] +
                       "] [" + strengthMapPosition[(int)PositionAlignmentCountry.minMove] + "," + strengthMapPosition[(int)PositionAlignmentCountry.maxMove] + "] [" + GetAlignment( strengthMapPosition[(int)PositionAlignmentCountry.enemyAlignment]) + "] [" +
                       getCountryName(strengthMapPosition[(int)PositionAlignmentCountry.enemyCountry]) + "]";
            }
            else
            {
                return "ERROR";
            }
        }

        #endregion

        #region Load
        /// <summary>
        /// Returns the header lines above the first block of a script file, ending with the last
        /// blank line before the first line that starts with "{". For a file whose lines are ";a",
        /// ";b", "", ";c", "{", headerEnd becomes 3 and the result is ";a", ";b", "", leaving out
        /// ";c", which directly precedes the block.
        /// </summary>
        public static ArrayList readScriptInfo(string fileName)
        {
            // Every line before the first "{" line, kept so the header can be cut from it after
            // the read.
            List<string> fileContents = new List<string>();
            ArrayList strInfo = new ArrayList();
            string aIn = "";
            int headerEnd = 0;
            int lineCount = 0;

            try
            {
                // A file that cannot be opened throws here. The catch below shows the exception,
                // and the method still returns, with an empty list.
                using (StreamReader sr = new StreamReader(fileName))
                {
                    while ((aIn = sr.ReadLine()) != null)
                    {
                        lineCount++;

                        // headerEnd is the 1-based number of the last blank line seen. The copy
                        // below takes indexes 0 to headerEnd-1, which ends with that blank line.
                        // The blank line was also added to fileContents, so those indexes always
                        // exist.
                        if (aIn == "")
                        {
                            headerEnd = lineCount;
                        }

                        // IndexOf equal to 0 means the line starts with "{". That line and
                        // everything after it are never read, so only the header is scanned.
                        if (aIn.IndexOf('{') == 0)
                        {
                            break;
                        }
                        else
                        {
                            fileContents.Add(aIn);
                        }
                    }

                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                // Shows the full exception text and carries on; lines gathered before the failure
                // are still used for the header below.
                MessageBox.Show(ex.ToString());
            }

            // With no blank line before the first block, headerEnd stays 0 and an empty list is
            // returned.
            if (headerEnd > 0)
            {
                for (int i = 0; i < headerEnd; i++)
                {
                    strInfo.Add(fileContents[i]);
                }
            }

            return strInfo;
        }

        /// <summary>
        /// Fills the tree with an AI root and an EVENTS root and one child per script. For a real
        /// campaign the children come from the file names in its Scripts\Ai and Scripts\Events
        /// folders; for the "(new blank script set)" choice, a fixed list of the 29 script types is
        /// used instead.
        /// </summary>
        public static void PopulateTreeView(TreeView treeView1, string campaignName)
        {
                // The root indexes depend on the order the roots are added below: in both branches
                // AI is added first and EVENTS second.
                int aiNode = 0;
                int eventNode = 1;

            // The blank choice is matched by its exact text; any other value is treated as a
            // campaign folder path.
            if (campaignName != "(new blank script set)")
            {
                // The folder is extended in place, so the prefix stripped from each file path
                // below uses this longer form.
                campaignName = campaignName + "\\Scripts";
                // Clearing first means repeated calls rebuild the tree instead of stacking a
                // second set of roots.
                treeView1.Nodes.Clear();

                try
                {
                    TreeNode tn = new TreeNode("AI");
                    treeView1.Nodes.Add(tn);

                    tn = new TreeNode("EVENTS");
                    treeView1.Nodes.Add(tn);

                    String[] files;
                    // If the Ai folder is absent, this call throws, and the catch leaves only the
                    // two roots in the tree.
                    files = Directory.GetFiles(campaignName + "\\Ai");
                    // Sorted by name, so the nodes stand in the order ListScripts indexes them.
                    Array.Sort(files, StringComparer.OrdinalIgnoreCase);
                    if (files.Length > 0)
                    {
                        for (int i = 0; i < files.Length; i++)
                        {
                            String aFile = files[i];
                            // Cuts off the folder and the separator: for
                            // "Camp\Scripts\Ai\Offensive.txt" this leaves "Offensive.txt",
                            // upper-cased to "OFFENSIVE.TXT".
                            aFile = aFile.Substring((campaignName + "\\Ai").Length + 1).ToUpper();
                            // Drops the last four characters, a dot and a three-letter extension,
                            // giving "OFFENSIVE". A file name shorter than four characters throws,
                            // which ends the listing in the catch below.
                            aFile = aFile.Remove(aFile.Length - 4, 4);
                            // Names are upper-cased first, so any AI file with "plan" anywhere in
                            // its name, in any case, gets no tree node; "OFFENSIVE_PLAN" and
                            // "AIRPLANE" are both left out.
                            if (!aFile.Contains("PLAN"))
                            {
                                treeView1.Nodes[aiNode].Nodes.Add(aFile);
                            }
                        }
                    }

                    files = Directory.GetFiles(campaignName + "\\Events");
                    // Sorted by name, so the nodes stand in the order ListScripts indexes them.
                    Array.Sort(files, StringComparer.OrdinalIgnoreCase);
                    if (files.Length > 0)
                    {
                        for (int i = 0; i < files.Length; i++)
                        {
                            String aFile = files[i];
                            // Event files get the same prefix cut and extension removal as AI
                            // files but are never filtered by name.
                            aFile = aFile.Substring((campaignName + "\\Events").Length + 1).ToUpper();
                            aFile = aFile.Remove(aFile.Length - 4, 4);
                            treeView1.Nodes[eventNode].Nodes.Add(aFile);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The roots were added before any folder was read, so after a failure the tree
                    // keeps the roots and whatever children were added, and the Expand calls at
                    // the end still find both roots.
                    MessageBox.Show("Error " + ex.Message + " when populating treeview. Please report this to support@scripttool.example.", "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else
            {
                // For the blank set, the 11 AI names and 18 event names match, in the same order,
                // the scripts createBlankSet adds. So AI node i matches list entry i, and event
                // node j matches list entry 11 plus j.
                treeView1.Nodes.Clear();

                treeView1.Nodes.Add("AI");
                treeView1.Nodes[aiNode].Nodes.Add("AMPHIBIOUS");
                treeView1.Nodes[aiNode].Nodes.Add("AMPHIBIOUS_MINOR");
                treeView1.Nodes[aiNode].Nodes.Add("DIPLOMACY");
                treeView1.Nodes[aiNode].Nodes.Add("FLEET");
                treeView1.Nodes[aiNode].Nodes.Add("FORTIFICATION");
                treeView1.Nodes[aiNode].Nodes.Add("GARRISON");
                treeView1.Nodes[aiNode].Nodes.Add("OFFENSIVE");
                treeView1.Nodes[aiNode].Nodes.Add("PURCHASE");
                treeView1.Nodes[aiNode].Nodes.Add("RESEARCH");
                treeView1.Nodes[aiNode].Nodes.Add("TRANSPORT");
                treeView1.Nodes[aiNode].Nodes.Add("TRANSPORT_MINOR");
                treeView1.Nodes.Add("EVENTS");
                treeView1.Nodes[eventNode].Nodes.Add("ACTIVATION_1");
                treeView1.Nodes[eventNode].Nodes.Add("ACTIVATION_2");
                treeView1.Nodes[eventNode].Nodes.Add("ACTIVATION_3");
                treeView1.Nodes[eventNode].Nodes.Add("ANNEXATION");
                treeView1.Nodes[eventNode].Nodes.Add("CONVOY");
                treeView1.Nodes[eventNode].Nodes.Add("FREE_UNIT");
                treeView1.Nodes[eventNode].Nodes.Add("NAVAL_LOOP");
                treeView1.Nodes[eventNode].Nodes.Add("PARTISAN");
                treeView1.Nodes[eventNode].Nodes.Add("POPUP");
                treeView1.Nodes[eventNode].Nodes.Add("RESOURCE");
                treeView1.Nodes[eventNode].Nodes.Add("STRENGTH");
                treeView1.Nodes[eventNode].Nodes.Add("SUPPLY");
                treeView1.Nodes[eventNode].Nodes.Add("SURRENDER_1");
                treeView1.Nodes[eventNode].Nodes.Add("SURRENDER_2");
                treeView1.Nodes[eventNode].Nodes.Add("TERRITORY");
                treeView1.Nodes[eventNode].Nodes.Add("UNIT");
                treeView1.Nodes[eventNode].Nodes.Add("VICTORY");
                treeView1.Nodes[eventNode].Nodes.Add("WAR_ENTRY");
            }

            // Runs after both branches; each branch leaves the AI root at index 0 and the EVENTS
            // root at index 1.
            treeView1.Nodes[aiNode].Expand();
            treeView1.Nodes[eventNode].Expand();
        }

        /// <summary>
        /// Reads every file in a campaign's Scripts\Ai folder, then every file in its
        /// Scripts\Events folder, into one list of Script objects. Files are taken in the order
        /// Directory.GetFiles returns them, without sorting. AI files with "PLAN" in their name are
        /// read too, although PopulateTreeView lists no node for them.
        /// </summary>
        public static List<Script> readAllScriptFiles(string campaignName)
        {
            List<Script> colScripts = new List<Script>();
            try
            {
                String[] files;

                files = Directory.GetFiles(campaignName + "\\Scripts\\Ai");
                if (files.Length > 0)
                {
                    for (int i = 0; i < files.Length; i++)
                    {
                        // readScriptFile appends to the shared list and catches its own read
                        // errors, so one bad file leaves earlier scripts in place and the loop
                        // moves on to the next file.
                        readScriptFile(files[i], colScripts);
                    }
                }

                // If the Ai folder is absent, GetFiles above throws and the Events folder is never
                // read; the catch shows the message and the list holds nothing from this call.
                files = Directory.GetFiles(campaignName + "\\Scripts\\Events");
                if (files.Length > 0)
                {
                    for (int i = 0; i < files.Length; i++)
                    {
                        readScriptFile(files[i], colScripts);
                    }
                }
            }
            catch (Exception ex)
            {
                // Shows the error and falls through to return the list with whatever scripts were
                // read before the failure.
                MessageBox.Show("Error " + ex.Message + " when reading all scriptfiles. Please report this to support@scripttool.example.", "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            return colScripts;
        }

        /// <summary>
        /// Parses one script file into Script objects, one per "{" ... "}" block, and appends each
        /// finished one to colScripts. Lines starting with ";" are held as pending comments and
        /// attached to the next tag line, or to the script's header info when they directly precede
        /// the "{". Each tag line fills one Script field or appends to one Script list.
        /// </summary>
        public static void readScriptFile(string fileName, List<Script> colScripts)
        {
            string aIn = "";
            // Ends the inner block loop. It is reset for each block and set again when the closing
            // "}" is read.
            bool bFinish = false;
            // Comment lines not yet attached to a tag. They are emptied whenever they are
            // attached, at a blank line outside a block, and after each block.
            ArrayList tempComments = new ArrayList();
            // The script being filled. It is replaced by a fresh object after each block is added,
            // so successive blocks never share field values or lists.
            Script aScript = new Script();

            try
            {
                // Position of the last backslash or slash, used to cut the file name out of the
                // path. It is -1 if the path has neither.
                int start = fileName.LastIndexOfAny(new char[] { '\\', '/' });

                using (StreamReader sr = new StreamReader(fileName))
                {
                    while ((aIn = sr.ReadLine()) != null)
                    {
                        // Outside a block, a blank line drops pending comments, so only comments
                        // with no blank line between them and the "{" become the script's header
                        // info.
                        if (aIn.Length == 0)
                        {
                            tempComments.Clear();
                        }
                        else if (aIn.Substring(0, 1) == ";")
                        {
                            tempComments.Add(aIn);
                        }

                        // Non-empty lines outside a block that start with neither ";" nor "{" are
                        // ignored and leave pending comments in place.
                        if (aIn.Length > 0)
                        {
                            if (aIn.Substring(0, 1) == "{")
                            {
                                // The script type comes from the file name, not from the file's
                                // contents. Length - start - 5 drops the separator and a
                                // four-character extension. For "...\Ai\purchase.txt" the part
                                // after the separator is 12 characters long, so 8 are kept and the
                                // type is "PURCHASE". With no separator in the path, start is -1
                                // and the whole name minus its last four characters is used. The
                                // type is set at the "{" line, before any tag line of this block
                                // is read, because the ANTI_TANK, ARTILLERY and ROCKETS branches
                                // below test it.
                                aScript.scriptType = fileName.Substring(start + 1, fileName.Length - start - 5).ToUpper();
                                bFinish = false;

                                // Comments gathered above the "{" become scriptInfo and are
                                // removed, so none of them also attach to the first tag inside the
                                // block.
                                if (tempComments.Count > 0)
                                {
                                    aScript.scriptInfo.AddRange(tempComments);
                                    tempComments.Clear();
                                }

                                while (!bFinish)
                                {
                                    // The inner loop reads lines itself until "}". If the file
                                    // ends first, ReadLine returns null and the Length test below
                                    // throws a NullReferenceException, which the catch at the end
                                    // handles, dropping the unfinished script.
                                    aIn = sr.ReadLine();

                                    // Inside a block, blank lines are skipped without clearing
                                    // pending comments, so comments separated from their tag by a
                                    // blank line still attach to it.
                                    if (aIn.Length > 0)
                                    {
                                        if (aIn.Substring(0, 1) == ";")
                                        {
                                            tempComments.Add(aIn);
                                        }
                                        else if (aIn.Contains("#NAME="))
                                        {
                                            // Offsets are the tag length plus one: "#NAME=" has 6
                                            // characters, so the value starts at 7, one character
                                            // further on, which is a space in a line such as
                                            // "#NAME= Attack" and yields "Attack". A bare
                                            // 6-character "#NAME=" makes Substring throw, which
                                            // ends this file in the catch.
                                            aScript.name = aIn.Substring(7, aIn.Length - 7);
                                            if (tempComments.Count > 0)
                                            {
                                                // Comments gathered since the last attached tag
                                                // become the name's comments and are cleared, so the
                                                // next tag starts with none.
                                                aScript.nameComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#POPUP="))
                                        {
                                            // Popup, image, sound and source position lines are
                                            // guarded. A bare 7-character "#POPUP=" leaves popUp
                                            // at its previous value instead of throwing, while
                                            // "#POPUP= " with one trailing space sets it to an
                                            // empty string.
                                            if (aIn.Length > 7)
                                            {
                                                aScript.popUp = aIn.Substring(8, aIn.Length - 8);
                                            }
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.popupComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#FLAG="))
                                        {
                                            // For "#FLAG= 1" the value is "1", the code that
                                            // getFlag later shows as "Yes".
                                            aScript.flag = aIn.Substring(7, aIn.Length - 7);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.flagComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#TYPE="))
                                        {
                                            aScript.type = aIn.Substring(7, aIn.Length - 7);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.typeComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#COUNTRY_ID="))
                                        {
                                            // Offset 13 is the 12 characters of "#COUNTRY_ID="
                                            // plus one; the value is the country code later turned
                                            // into a name by getCountryName.
                                            aScript.countryId = aIn.Substring(13, aIn.Length - 13);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.countryIdComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#IMAGE="))
                                        {
                                            if (aIn.Length > 7)
                                            {
                                                aScript.image = aIn.Substring(8, aIn.Length - 8);
                                            }
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.imageComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#SOUND="))
                                        {
                                            if (aIn.Length > 7)
                                            {
                                                aScript.sound = aIn.Substring(8, aIn.Length - 8);
                                            }
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.soundComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#TRIGGER="))
                                        {
                                            // Offset 10 follows the 9-character "#TRIGGER="; the
                                            // value is shown raw as the trigger percentage.
                                            aScript.trigger = aIn.Substring(10, aIn.Length - 10);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.triggerComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#LEVEL="))
                                        {
                                            aScript.level = aIn.Substring(8, aIn.Length - 8);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.levelComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#SIZE="))
                                        {
                                            aScript.size = aIn.Substring(7, aIn.Length - 7);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.sizeComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#BUILD_LENGTH="))
                                        {
                                            // Offset 15 follows the 14-character "#BUILD_LENGTH=".
                                            // This test comes before "#LENGTH=", but the two never
                                            // match the same line.
                                            aScript.buildLength = aIn.Substring(15, aIn.Length - 15);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.buildLengthComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#LENGTH="))
                                        {
                                            aScript.length = aIn.Substring(9, aIn.Length - 9);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.lengthComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#GOAL_POSITION="))
                                        {
                                            // List tags append one entry per line, so a script can
                                            // hold several goal positions. Their comments all go
                                            // into one shared comment list, which does not record
                                            // which position each comment stood above.
                                            aScript.goalPosition.Add(aIn.Substring(16, aIn.Length - 16));
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.goalPositionComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#DATE="))
                                        {
                                            aScript.date = aIn.Substring(7, aIn.Length - 7);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.dateComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#STEAL="))
                                        {
                                            aScript.steal = aIn.Substring(8, aIn.Length - 8);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.stealComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#FRIENDLY_POSITION="))
                                        {
                                            // Offset 20 follows the 19-character
                                            // "#FRIENDLY_POSITION="; each line adds one entry,
                                            // which PopulateDatagrid shows unformatted.
                                            aScript.friendlyPosition.Add(aIn.Substring(20, aIn.Length - 20));
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.friendlyPositionComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#VARIABLE_CONDITION="))
                                        {
                                            // Offset 21 follows the 20-character
                                            // "#VARIABLE_CONDITION="; each entry is later passed
                                            // to getVariableCondition, which needs four fields.
                                            aScript.variableCondition.Add(aIn.Substring(21, aIn.Length - 21));
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.variableConditionComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#TACTICAL_CONDITION="))
                                        {
                                            aScript.tacticalCondition.Add(aIn.Substring(21, aIn.Length - 21));
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.tacticalConditionComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#ACTIVATE_POSITION="))
                                        {
                                            // Activate and cancel positions both go to
                                            // getActivatePosition later, which requires seven
                                            // fields for each entry.
                                            aScript.activatePosition.Add(aIn.Substring(20, aIn.Length - 20));
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.activatePositionComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#CANCEL_POSITION="))
                                        {
                                            aScript.cancelPosition.Add(aIn.Substring(18, aIn.Length - 18));
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.cancelPositionComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#DIPLOMATIC_ID="))
                                        {
                                            // The script tag is "#DIPLOMATIC_ID=", and it fills
                                            // diplomacyId, which DIPLOMACY scripts show as the
                                            // target country name.
                                            aScript.diplomacyId = aIn.Substring(16, aIn.Length - 16);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.diplomacyIdComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#EDGE="))
                                        {
                                            // Offset 7 follows "#EDGE="; each edge code is shown
                                            // through getEdge, so "2" appears as "East".
                                            aScript.edge.Add(aIn.Substring(7, aIn.Length - 7));
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.edgeComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#HQ="))
                                        {
                                            // Unit purchase tags such as "#HQ=" hold a two-field
                                            // value that getPurchase formats later; offset 5
                                            // follows the 4-character tag.
                                            aScript.hq = aIn.Substring(5, aIn.Length - 5);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.hqComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#CORPS="))
                                        {
                                            aScript.corps = aIn.Substring(8, aIn.Length - 8);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.corpsComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#ARMY="))
                                        {
                                            aScript.army = aIn.Substring(7, aIn.Length - 7);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.armyComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#COMMANDO="))
                                        {
                                            aScript.commando = aIn.Substring(11, aIn.Length - 11);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.commandoComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#ENGINEERS="))
                                        {
                                            aScript.engineer = aIn.Substring(12, aIn.Length - 12);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.engineerComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#PARATROOPS="))
                                        {
                                            aScript.paratroops = aIn.Substring(13, aIn.Length - 13);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.paratroopsComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#ANTI_TANK="))
                                        {
                                            // The same tag fills different fields depending on the
                                            // script type. A PURCHASE script keeps it as the
                                            // anti-tank unit purchase; any other type stores it in
                                            // at, the field the RESEARCH rows read for anti-tank
                                            // weapons.
                                            if (aScript.scriptType == "PURCHASE")
                                            {
                                                aScript.antiTank = aIn.Substring(12, aIn.Length - 12);
                                                if (tempComments.Count > 0)
                                                {
                                                    aScript.antiTankComment.AddRange(tempComments);
                                                    tempComments.Clear();
                                                }
                                            }
                                            else
                                            {
                                                aScript.at = aIn.Substring(12, aIn.Length - 12);
                                                if (tempComments.Count > 0)
                                                {
                                                    aScript.atComment.AddRange(tempComments);
                                                    tempComments.Clear();
                                                }
                                            }
                                        }
                                        else if (aIn.Contains("#ANTI_AIR="))
                                        {
                                            aScript.antiAir = aIn.Substring(11, aIn.Length - 11);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.antiAirComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#ARTILLERY="))
                                        {
                                            // A PURCHASE script keeps "#ARTILLERY=" as a unit
                                            // purchase; other types store it in arty, which the
                                            // RESEARCH rows read.
                                            if (aScript.scriptType == "PURCHASE")
                                            {
                                                aScript.artillery = aIn.Substring(12, aIn.Length - 12);
                                                if (tempComments.Count > 0)
                                                {
                                                    aScript.artilleryComment.AddRange(tempComments);
                                                    tempComments.Clear();
                                                }
                                            }
                                            else
                                            {
                                                aScript.arty = aIn.Substring(12, aIn.Length - 12);
                                                if (tempComments.Count > 0)
                                                {
                                                    aScript.artyComment.AddRange(tempComments);
                                                    tempComments.Clear();
                                                }
                                            }
                                        }
                                        else if (aIn.Contains("#ROCKETS="))
                                        {
                                            // As with anti-tank and artillery, the script type
                                            // decides whether the value is a rockets purchase or a
                                            // rockets research entry.
                                            if (aScript.scriptType == "PURCHASE")
                                            {
                                                aScript.rockets = aIn.Substring(10, aIn.Length - 10);
                                                if (tempComments.Count > 0)
                                                {
                                                    aScript.rocketsComment.AddRange(tempComments);
                                                    tempComments.Clear();
                                                }
                                            }
                                            else
                                            {
                                                aScript.rocketsResearch = aIn.Substring(10, aIn.Length - 10);
                                                if (tempComments.Count > 0)
                                                {
                                                    // Here the comment list is replaced by a new copy
                                                    // rather than extended, so if the tag appears twice,
                                                    // only the comments above the last occurrence are
                                                    // kept. battleship below is handled the same way.
                                                    aScript.rocketsResearchComment = new ArrayList(tempComments);
                                                    tempComments.Clear();
                                                }
                                            }
                                        }
                                        else if (aIn.Contains("#TANK_GROUP="))
                                        {
                                            aScript.tankGroup = aIn.Substring(13, aIn.Length - 13);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.tankGroupComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#AIR_FLEET="))
                                        {
                                            aScript.airFleet = aIn.Substring(12, aIn.Length - 12);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.airFleetComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#TACTICAL_BOMBERS="))
                                        {
                                            aScript.tacticalBombers = aIn.Substring(19, aIn.Length - 19);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.tacticalBombersComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#STRATEGIC_BOMBERS="))
                                        {
                                            aScript.strategicBombers = aIn.Substring(20, aIn.Length - 20);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.strategicBombersComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#BATTLESHIP="))
                                        {
                                            aScript.battleship = aIn.Substring(13, aIn.Length - 13);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.battleshipComment = new ArrayList(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#CRUISER="))
                                        {
                                            aScript.cruiser = aIn.Substring(10, aIn.Length - 10);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.cruiserComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#DESTROYER="))
                                        {
                                            aScript.destroyer = aIn.Substring(12, aIn.Length - 12);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.destroyerComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#CARRIER="))
                                        {
                                            aScript.carrier = aIn.Substring(10, aIn.Length - 10);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.carrierComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#SUB="))
                                        {
                                            // Offset 6 follows the 5-character "#SUB=". A
                                            // "#ANTI_SUBMARINE=" line does not contain "#SUB=",
                                            // since an underscore, not "#", comes before SUB.
                                            aScript.sub = aIn.Substring(6, aIn.Length - 6);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.subComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#INFANTRY="))
                                        {
                                            // Research tags in script files are shorter than the
                                            // localization tags for the same names, for example
                                            // "#INFANTRY=" here against "#INFANTRY_WEAPONS=" in
                                            // LoadLocalizationFile; offset 11 follows the
                                            // 10-character tag.
                                            aScript.inf = aIn.Substring(11, aIn.Length - 11);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.infComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#HEAVY_TANKS="))
                                        {
                                            aScript.htank = aIn.Substring(14, aIn.Length - 14);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.htankComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#JETS="))
                                        {
                                            aScript.jet = aIn.Substring(7, aIn.Length - 7);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.jetComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#HEAVY_BOMBERS="))
                                        {
                                            aScript.hbomber = aIn.Substring(16, aIn.Length - 16);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.hbomberComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#GUN_LAYING_RADAR="))
                                        {
                                            // Offset 19 follows the 18-character
                                            // "#GUN_LAYING_RADAR="; the value is the research
                                            // entry shown under the gun_laying_radar label.
                                            aScript.gunRadar = aIn.Substring(19, aIn.Length - 19);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.gunRadarComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#LONG_RANGE_AIRCRAFT="))
                                        {
                                            aScript.lrAir = aIn.Substring(22, aIn.Length - 22);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.lrAirComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#ADVANCED_SUBS="))
                                        {
                                            aScript.advSub = aIn.Substring(16, aIn.Length - 16);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.advSubComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#MOTORIZATION="))
                                        {
                                            aScript.mot = aIn.Substring(15, aIn.Length - 15);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.motComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#ANTI_SUBMARINE="))
                                        {
                                            // Script files use "#ANTI_SUBMARINE=" (offset 17),
                                            // while the localization file names the same research
                                            // "#ANTI_SUBMARINE_WARFARE=".
                                            aScript.asw = aIn.Substring(17, aIn.Length - 17);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.aswComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#ANTI_AIRCRAFT_RADAR="))
                                        {
                                            aScript.aaRadar = aIn.Substring(22, aIn.Length - 22);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.aaRadarComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#AMPHIBIOUS_WARFARE="))
                                        {
                                            aScript.amph = aIn.Substring(21, aIn.Length - 21);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.amphComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#INTELLIGENCE="))
                                        {
                                            aScript.intel = aIn.Substring(15, aIn.Length - 15);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.intelComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#INFRASTRUCTURE="))
                                        {
                                            aScript.infra = aIn.Substring(17, aIn.Length - 17);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.infraComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#PRODUCTION="))
                                        {
                                            // The script tags "#PRODUCTION=" and "#INDUSTRIAL="
                                            // both have 12 characters, hence offset 13 for each.
                                            aScript.prod = aIn.Substring(13, aIn.Length - 13);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.prodComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#INDUSTRIAL="))
                                        {
                                            aScript.indust = aIn.Substring(13, aIn.Length - 13);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.industComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#AI="))
                                        {
                                            // Offset 5 follows "#AI="; the code is shown through
                                            // getAI as the first type-specific row of event
                                            // scripts.
                                            aScript.ai = aIn.Substring(5, aIn.Length - 5);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.aiComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#ACTIVATION="))
                                        {
                                            aScript.activation = aIn.Substring(13, aIn.Length - 13);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.activationComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#CONDITION="))
                                        {
                                            // Offset 12 follows "#CONDITION=". A
                                            // "#CONDITION_POSITION=" line does not contain this
                                            // text, so it reaches its own branch below.
                                            aScript.condition = aIn.Substring(12, aIn.Length - 12);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.conditionComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#CONDITION_POSITION="))
                                        {
                                            aScript.conditionPosition.Add(aIn.Substring(21, aIn.Length - 21));
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.conditionPositionComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#TRANSFER_ID="))
                                        {
                                            aScript.transferId = aIn.Substring(14, aIn.Length - 14);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.transferIdComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#COUNTRY_ID_TRIGGER="))
                                        {
                                            // Offset 21 follows "#COUNTRY_ID_TRIGGER=". The
                                            // "#COUNTRY_ID=" test above does not match these
                                            // lines, since "_" rather than "=" follows "ID".
                                            aScript.countryIdTrigger = aIn.Substring(21, aIn.Length - 21);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.countryIdTriggerComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#TRANSFER_ID_TRIGGER="))
                                        {
                                            aScript.transferIdTrigger = aIn.Substring(22, aIn.Length - 22);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.transferIdTriggerComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#WAYPOINT="))
                                        {
                                            // Waypoints form a list like goal positions; CONVOY
                                            // rows show each one raw, with its index in the cell
                                            // Tag.
                                            aScript.waypoint.Add(aIn.Substring(11, aIn.Length - 11));
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.waypointComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#PERCENTAGE="))
                                        {
                                            aScript.percentage = aIn.Substring(13, aIn.Length - 13);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.percentageComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#MAX_PERCENTAGE="))
                                        {
                                            aScript.maxPercentage = aIn.Substring(17, aIn.Length - 17);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.maxPercentageComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#SPRING_REDUCTION="))
                                        {
                                            // Three of the four seasonal reduction tags have 18
                                            // characters and "#FALL_REDUCTION=" has 16, hence
                                            // offsets 19, 19, 17 and 19.
                                            aScript.springReduction = aIn.Substring(19, aIn.Length - 19);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.springReductionComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#SUMMER_REDUCTION="))
                                        {
                                            aScript.summerReduction = aIn.Substring(19, aIn.Length - 19);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.summerReductionComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#FALL_REDUCTION="))
                                        {
                                            aScript.fallReduction = aIn.Substring(17, aIn.Length - 17);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.fallReductionComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#WINTER_REDUCTION="))
                                        {
                                            aScript.winterReduction = aIn.Substring(19, aIn.Length - 19);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.winterReductionComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#SOURCE_PORT="))
                                        {
                                            aScript.sourcePort = aIn.Substring(14, aIn.Length - 14);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.sourcePortComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#DESTINATION_PORT="))
                                        {
                                            aScript.destinationPort = aIn.Substring(19, aIn.Length - 19);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.destinationPortComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#LAND_PERCENTAGE="))
                                        {
                                            aScript.landPercentage = aIn.Substring(18, aIn.Length - 18);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.landPercentageComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#NAVAL_PERCENTAGE="))
                                        {
                                            aScript.navalPercentage = aIn.Substring(19, aIn.Length - 19);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.navalPercentageComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#DELAY="))
                                        {
                                            aScript.delay = aIn.Substring(8, aIn.Length - 8);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.delayComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#FAILED_DELAY="))
                                        {
                                            aScript.failedDelay = aIn.Substring(15, aIn.Length - 15);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.failedDelayComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#START_POSITION="))
                                        {
                                            // Start and finish positions are separate lists.
                                            // NAVAL_LOOP shows its start positions in its main
                                            // rows and its finish positions in the trailing rows.
                                            aScript.startPosition.Add(aIn.Substring(17, aIn.Length - 17));
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.startPositionComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#FINISH_POSITION="))
                                        {
                                            aScript.finishPosition.Add(aIn.Substring(18, aIn.Length - 18));
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.finishPositionComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#PARTISAN_FLAG="))
                                        {
                                            aScript.partisanFlag = aIn.Substring(16, aIn.Length - 16);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.partisanFlagComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#ADD_UNIT="))
                                        {
                                            aScript.addUnit = aIn.Substring(11, aIn.Length - 11);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.addUnitComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#DISRUPTION_RANGE="))
                                        {
                                            aScript.disruptionRange = aIn.Substring(19, aIn.Length - 19);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.disruptionRangeComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#MAP_POSITION="))
                                        {
                                            // Map positions are a list used by the PARTISAN,
                                            // STRENGTH, SURRENDER_1, TERRITORY and VICTORY
                                            // displays; only STRENGTH formats them, through
                                            // getStrengthMapPosition.
                                            aScript.mapPosition.Add(aIn.Substring(15, aIn.Length - 15));
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.mapPositionComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#RESOURCE="))
                                        {
                                            aScript.resource.Add(aIn.Substring(11, aIn.Length - 11));
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.resourceComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#SOURCE_POSITION="))
                                        {
                                            // Guarded like POPUP: a bare 17-character
                                            // "#SOURCE_POSITION=" leaves sourcePosition unchanged.
                                            // PopulateDatagrid shows an empty row whenever
                                            // sourcePosition equals the empty string.
                                            if (aIn.Length > 17)
                                            {
                                                aScript.sourcePosition = aIn.Substring(18, aIn.Length - 18);
                                            }
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.sourcePositionComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#SEASON_FLAG="))
                                        {
                                            aScript.seasonFlag = aIn.Substring(14, aIn.Length - 14);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.seasonFlagComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#DESTINATION_RESOURCE="))
                                        {
                                            // Offset 23 follows the 22-character
                                            // "#DESTINATION_RESOURCE="; SUPPLY formats every entry
                                            // with getDestinationResource.
                                            aScript.destinationResource.Add(aIn.Substring(23, aIn.Length - 23));
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.destinationResourceComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#SURRENDERED_TO="))
                                        {
                                            aScript.surrenderedTo = aIn.Substring(17, aIn.Length - 17);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.surrenderedToComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#UNIT="))
                                        {
                                            // Each "#UNIT=" line adds one created unit, which
                                            // getUnitCreated formats later. "#ADD_UNIT=" lines are
                                            // not taken here, since "_" precedes UNIT in them.
                                            aScript.unit.Add(aIn.Substring(7, aIn.Length - 7));
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.unitComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#ALIGNMENT="))
                                        {
                                            aScript.alignment = aIn.Substring(12, aIn.Length - 12);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.alignmentComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#FULL_RESEARCH="))
                                        {
                                            aScript.fullResearch = aIn.Substring(16, aIn.Length - 16);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.fullResearchComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Contains("#DISPLAY_ORDER="))
                                        {
                                            aScript.displayOrder = aIn.Substring(16, aIn.Length - 16);
                                            if (tempComments.Count > 0)
                                            {
                                                aScript.displayOrderComment.AddRange(tempComments);
                                                tempComments.Clear();
                                            }
                                        }
                                        else if (aIn.Substring(0, 1) == "}")
                                        {
                                            bFinish = true;
                                            // The filled script is added before the fresh object
                                            // replaces it, so the list keeps the completed block.
                                            colScripts.Add(aScript);
                                            tempComments.Clear();
                                            // A fresh Script is made here rather than cleared,
                                            // because the finished one is already in colScripts
                                            // and is still referenced there.
                                            aScript = new Script();
                                            // Leaves the inner loop; the outer loop then resumes
                                            // scanning for the next "{".
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                // Any error, such as a file that cannot be opened, a short tag line or a file
                // ending inside a block, ends this file. Blocks already finished stay in
                // colScripts, and the unfinished one is dropped.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Appends label and value rows for one script. The grid needs at least two columns, with
        /// column 1 holding the values, and nothing here clears old rows. Rows come from three
        /// passes over scriptType, then a final pass paints red every value that contains "ERROR".
        /// Rows that stand for list entries carry the entry's index in the value cell's Tag.
        /// </summary>
        public static void PopulateDatagrid(DataGridView dataGridView1, Script currentScript)
        {
            DataGridViewRowCollection myRows = dataGridView1.Rows;
            // Name and popup rows come first for every script type, including types that no switch
            // below names.
            myRows.Add("Name", currentScript.name);
            myRows.Add("Popup text", currentScript.popUp);
            DataGridViewCell cell;

            // Only the 18 event types get image and sound rows, placed right after the popup row.
            switch (currentScript.scriptType)
            {
                case "ACTIVATION_1":
                case "ACTIVATION_2":
                case "ACTIVATION_3":
                case "ANNEXATION":
                case "CONVOY":
                case "FREE_UNIT":
                case "NAVAL_LOOP":
                case "PARTISAN":
                case "POPUP":
                case "RESOURCE":
                case "STRENGTH":
                case "SUPPLY":
                case "SURRENDER_1":
                case "SURRENDER_2":
                case "TERRITORY":
                case "UNIT":
                case "VICTORY":
                case "WAR_ENTRY":
                    myRows.Add("Image", currentScript.image);
                    myRows.Add("Sound", currentScript.sound);
                    break;
            }

            // Every type, known or not, gets the default event and check type rows at this point.
            myRows.Add("Is this the default event?", getFlag(currentScript.flag));
            myRows.Add("Type of check", getType(currentScript.type));

            // Main rows for each type. A type name that matches no case, such as one taken from a
            // file named outside these types, gets only the rows added so far.
            switch (currentScript.scriptType)
            {
                case "AMPHIBIOUS":
                case "AMPHIBIOUS_MINOR":
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    // Trigger, size, buildup and turn counts are shown as stored text; only fields
                    // that have a lookup are converted.
                    myRows.Add("Trigger percentage", currentScript.trigger);
                    myRows.Add("Skill level", getLevel(currentScript.level));
                    myRows.Add("Number of units assigned", currentScript.size);
                    myRows.Add("Buildup turns", currentScript.buildLength);
                    myRows.Add("Turns until cancelled", currentScript.length);

                    // Declared in this case section but in scope for the whole switch block, so
                    // later sections assign i without declaring it again; each list loop restarts
                    // it at 0.
                    int i = 0;

                    foreach (string goalpos in currentScript.goalPosition)
                    {
                        myRows.Add("Map target", goalpos);
                        // The row just added is the last one, so its value cell gets the position
                        // of this entry in goalPosition: the third "Map target" row carries Tag 2.
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "DIPLOMACY":
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    myRows.Add("Trigger percentage", currentScript.trigger);
                    myRows.Add("Skill level", getLevel(currentScript.level));
                    // The diplomatic target is a country code and goes through getCountryName,
                    // like the script's own country.
                    myRows.Add("Target country", getCountryName(currentScript.diplomacyId));
                    myRows.Add("Date", currentScript.date);
                    
                    i = 0;

                    foreach (string friendlyPos in currentScript.friendlyPosition)
                    {
                        myRows.Add("Position under friendly control", friendlyPos);
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "FLEET":
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    myRows.Add("Trigger percentage", currentScript.trigger);
                    myRows.Add("Skill level", getLevel(currentScript.level));
                    myRows.Add("Number of units assigned", currentScript.size);
                    myRows.Add("Buildup turns", currentScript.buildLength);
                    myRows.Add("Turns until cancelled", currentScript.length);

                    i = 0;

                    foreach (string goalPos in currentScript.goalPosition)
                    {
                        myRows.Add("Map target", goalPos);
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "FORTIFICATION":
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    myRows.Add("Trigger percentage", currentScript.trigger);
                    myRows.Add("Skill level", getLevel(currentScript.level));
                    
                    i = 0;

                    foreach (string edge in currentScript.edge)
                    {
                        // Edges are shown as text through getEdge, so a stored "2" appears as
                        // "East" and an unknown code as "ERROR!".
                        myRows.Add("Fortify edge", getEdge(edge));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "GARRISON":
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    myRows.Add("Trigger percentage", currentScript.trigger);
                    myRows.Add("Skill level", getLevel(currentScript.level));
                    myRows.Add("Turns until cancelled", currentScript.length);

                    i = 0;

                    foreach (string goalPos in currentScript.goalPosition)
                    {
                        myRows.Add("Map target", goalPos);
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "OFFENSIVE":
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    myRows.Add("Trigger percentage", currentScript.trigger);
                    myRows.Add("Skill level", getLevel(currentScript.level));
                    myRows.Add("Number of units assigned", currentScript.size);
                    myRows.Add("Buildup turns", currentScript.buildLength);
                    myRows.Add("Turns until cancelled", currentScript.length);

                    i = 0;

                    foreach (string goalPos in currentScript.goalPosition)
                    {
                        myRows.Add("Map target", goalPos);
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "PURCHASE":
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    myRows.Add("Trigger percentage", currentScript.trigger);
                    myRows.Add("Skill level", getLevel(currentScript.level));
                    // Purchase rows use the current unit names as labels and append " unit(s)." to
                    // the getPurchase output, so a malformed value reads "ERROR unit(s)." and is
                    // still painted red.
                    myRows.Add(hq, getPurchase(currentScript.hq) + " unit(s).");
                    myRows.Add(corps, getPurchase(currentScript.corps) + " unit(s).");
                    myRows.Add(army, getPurchase(currentScript.army) + " unit(s).");
                    myRows.Add(commando, getPurchase(currentScript.commando) + " unit(s).");
                    myRows.Add(engineers, getPurchase(currentScript.engineer) + " unit(s).");
                    myRows.Add(paratroops, getPurchase(currentScript.paratroops) + " unit(s).");
                    myRows.Add(anti_tank, getPurchase(currentScript.antiTank) + " unit(s).");
                    myRows.Add(anti_air, getPurchase(currentScript.antiAir) + " unit(s).");
                    myRows.Add(artillery, getPurchase(currentScript.artillery) + " unit(s).");
                    myRows.Add(rockets, getPurchase(currentScript.rockets) + " unit(s).");
                    myRows.Add(tank_group, getPurchase(currentScript.tankGroup) + " unit(s).");
                    myRows.Add(air_fleet, getPurchase(currentScript.airFleet) + " unit(s).");
                    myRows.Add(tactical_bombers, getPurchase(currentScript.tacticalBombers) + " unit(s).");
                    myRows.Add(strategic_bombers, getPurchase(currentScript.strategicBombers) + " unit(s).");
                    myRows.Add(battleship, getPurchase(currentScript.battleship) + " unit(s).");
                    myRows.Add(carrier, getPurchase(currentScript.carrier) + " unit(s).");
                    myRows.Add(cruiser, getPurchase(currentScript.cruiser) + " unit(s).");
                    myRows.Add(destroyer, getPurchase(currentScript.destroyer) + " unit(s).");
                    myRows.Add(sub, getPurchase(currentScript.sub) + " unit(s).");
                    myRows.Add("Date", currentScript.date);

                    i = 0;

                    foreach (string friendlyPos in currentScript.friendlyPosition)
                    {
                        myRows.Add("Position under friendly control", friendlyPos);
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "RESEARCH":
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    myRows.Add("Trigger percentage", currentScript.trigger);
                    myRows.Add("Skill level", getLevel(currentScript.level));
                    // Research rows take their labels from the research name fields. The
                    // artillery, rockets and anti-tank rows read arty, rocketsResearch and at, the
                    // fields readScriptFile fills for non-PURCHASE scripts.
                    myRows.Add(infantry_weapons, getPurchase(currentScript.inf) + " chit(s).");
                    myRows.Add(heavy_tanks, getPurchase(currentScript.htank) + " chit(s).");
                    myRows.Add(jets, getPurchase(currentScript.jet) + " chit(s).");
                    myRows.Add(heavy_bombers, getPurchase(currentScript.hbomber) + " chit(s).");
                    myRows.Add(gun_laying_radar, getPurchase(currentScript.gunRadar) + " chit(s).");
                    myRows.Add(long_range_aircraft, getPurchase(currentScript.lrAir) + " chit(s).");
                    myRows.Add(advanced_subs, getPurchase(currentScript.advSub) + " chit(s).");
                    myRows.Add(artillery, getPurchase(currentScript.arty) + " chit(s).");
                    myRows.Add(rockets, getPurchase(currentScript.rocketsResearch) + " chit(s).");
                    myRows.Add(anti_tank_weapons, getPurchase(currentScript.at) + " chit(s).");
                    myRows.Add(motorization, getPurchase(currentScript.mot) + " chit(s).");
                    myRows.Add(anti_submarine_warfare, getPurchase(currentScript.asw) + " chit(s).");
                    myRows.Add(anti_aircraft_radar, getPurchase(currentScript.aaRadar) + " chit(s).");
                    myRows.Add(amphibious_warfare, getPurchase(currentScript.amph) + " chit(s).");
                    myRows.Add(intelligence, getPurchase(currentScript.intel) + " chit(s).");
                    myRows.Add(infrastructure, getPurchase(currentScript.infra) + " chit(s).");
                    myRows.Add(production_technology, getPurchase(currentScript.prod) + " chit(s).");
                    myRows.Add(industrial_technology, getPurchase(currentScript.indust) + " chit(s).");
                    myRows.Add("Date", currentScript.date);

                    i = 0;

                    foreach (string friendlyPos in currentScript.friendlyPosition)
                    {
                        myRows.Add("Position under friendly control", friendlyPos);
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "TRANSPORT":
                case "TRANSPORT_MINOR":
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    myRows.Add("Trigger percentage", currentScript.trigger);
                    myRows.Add("Skill level", getLevel(currentScript.level));
                    myRows.Add("Number of units assigned", currentScript.size);
                    myRows.Add("Buildup turns", currentScript.buildLength);
                    myRows.Add("Turns until cancelled", currentScript.length);
                    
                    i = 0;

                    foreach (string goalPos in currentScript.goalPosition)
                    {
                        myRows.Add("Map target", goalPos);
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                // ACTIVATION_1 has no list rows; its condition is a single three-field value
                // formatted by getCondition.
                case "ACTIVATION_1":
                    myRows.Add("AI type this event applies to", getAI(currentScript.ai));
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    myRows.Add("Trigger percentage", currentScript.trigger);
                    myRows.Add("Activation percentage change towards", getActivation(currentScript.activation));
                    myRows.Add("Condition", getCondition(currentScript.condition));
                    break;
                case "ACTIVATION_2":
                    myRows.Add("AI type this event applies to", getAI(currentScript.ai));
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    myRows.Add("Trigger percentage", currentScript.trigger);
                    // ACTIVATION_2 and ACTIVATION_3 add a date row before the activation row,
                    // which ACTIVATION_1 does not have.
                    myRows.Add("Date", currentScript.date);
                    myRows.Add("Activation percentage change towards", getActivation(currentScript.activation));

                    i = 0;

                    foreach (string varCond in currentScript.variableCondition)
                    {
                        myRows.Add("Variable condition", getVariableCondition(varCond));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "ACTIVATION_3":
                    myRows.Add("AI type this event applies to", getAI(currentScript.ai));
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    myRows.Add("Trigger percentage", currentScript.trigger);
                    myRows.Add("Date", currentScript.date);
                    myRows.Add("Activation percentage change towards", getActivation(currentScript.activation));

                    i = 0;

                    foreach (string varCond in currentScript.variableCondition)
                    {
                        myRows.Add("Variable condition", getVariableCondition(varCond));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "ANNEXATION":
                    myRows.Add("AI type this event applies to", getAI(currentScript.ai));
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    // The transfer country is a code shown through getCountryName, as in the
                    // CONVOY, FREE_UNIT, SURRENDER_1, SURRENDER_2 and TERRITORY rows.
                    myRows.Add("Transfer country", getCountryName(currentScript.transferId));
                    myRows.Add("Trigger percentage", currentScript.trigger);
                    myRows.Add("Date", currentScript.date);
                    break;
                case "CONVOY":
                    myRows.Add("AI type this event applies to", getAI(currentScript.ai));
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    myRows.Add("Transfer country", getCountryName(currentScript.transferId));
                    // Convoy triggers, percentages, reductions and ports are shown exactly as
                    // read, with no lookup.
                    myRows.Add("Country trigger", currentScript.countryIdTrigger);
                    myRows.Add("Transfer trigger", currentScript.transferIdTrigger);
                    myRows.Add("Percentage", currentScript.percentage);
                    myRows.Add("Max percentage", currentScript.maxPercentage);
                    myRows.Add("Spring reduction", currentScript.springReduction);
                    myRows.Add("Summer reduction", currentScript.summerReduction);
                    myRows.Add("Fall reduction", currentScript.fallReduction);
                    myRows.Add("Winter reduction", currentScript.winterReduction);
                    myRows.Add("Source port", currentScript.sourcePort);
                    myRows.Add("Destination port", currentScript.destinationPort);

                    i = 0;

                    foreach (string waypoint in currentScript.waypoint)
                    {
                        myRows.Add("Waypoint", waypoint);
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "FREE_UNIT":
                    myRows.Add("AI type this event applies to", getAI(currentScript.ai));
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    myRows.Add("Transfer country", getCountryName(currentScript.transferId));
                    myRows.Add("Trigger percentage", currentScript.trigger);
                    // FREE_UNIT shows its land and naval percentages raw and has no list rows.
                    myRows.Add("Land percentage", currentScript.landPercentage);
                    myRows.Add("Naval percentage", currentScript.navalPercentage);
                    break;
                case "NAVAL_LOOP":
                    myRows.Add("AI type this event applies to", getAI(currentScript.ai));
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    myRows.Add("Trigger percentage", currentScript.trigger);
                    myRows.Add("Delay", currentScript.delay);
                    myRows.Add("Failed delay", currentScript.failedDelay);

                    i = 0;

                    foreach (string startPos in currentScript.startPosition)
                    {
                        myRows.Add("Start position", startPos);
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "PARTISAN":
                    myRows.Add("AI type this event applies to", getAI(currentScript.ai));
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    myRows.Add("Trigger percentage", currentScript.trigger);
                    // A partisan flag of "0" has no text in getPartisanFlag, so it shows as
                    // "ERROR!".
                    myRows.Add("Partisan flag", getPartisanFlag(currentScript.partisanFlag));
                    myRows.Add("Add unit or disrupt?", getPartisanAddUnit(currentScript.addUnit));
                    // The disruption range is raw, and so are the partisan map positions that
                    // follow.
                    myRows.Add("Supply disruption range", currentScript.disruptionRange);

                    i = 0;

                    foreach (string mapPos in currentScript.mapPosition)
                    {
                        myRows.Add("Map position", mapPos);
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "POPUP":
                    myRows.Add("AI type this event applies to", getAI(currentScript.ai));
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    // Only POPUP scripts get a display order row, placed before their trigger.
                    myRows.Add("Display order", getDisplayOrder(currentScript.displayOrder));
                    myRows.Add("Trigger percentage", currentScript.trigger);
                    myRows.Add("Date", currentScript.date);

                    i = 0;

                    foreach (string varCond in currentScript.variableCondition)
                    {
                        myRows.Add("Variable condition", getVariableCondition(varCond));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "RESOURCE":
                    myRows.Add("AI type this event applies to", getAI(currentScript.ai));
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    myRows.Add("Trigger percentage", currentScript.trigger);
                    myRows.Add("Date", currentScript.date);

                    i = 0;

                    foreach (string res in currentScript.resource)
                    {
                        myRows.Add("Resource", res);
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "STRENGTH":
                    myRows.Add("AI type this event applies to", getAI(currentScript.ai));
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    myRows.Add("Trigger percentage", currentScript.trigger);
                    myRows.Add("Season", getSeasonFlag(currentScript.seasonFlag));
                    myRows.Add("Date", currentScript.date);

                    i = 0;

                    foreach (string mapPos in currentScript.mapPosition)
                    {
                        // STRENGTH is the only type whose map positions are formatted; each entry
                        // needs eight fields or shows "ERROR".
                        myRows.Add("Map position", getStrengthMapPosition(mapPos));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    break;
                case "SUPPLY":
                    myRows.Add("AI type this event applies to", getAI(currentScript.ai));
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    myRows.Add("Trigger percentage", currentScript.trigger);
                    myRows.Add("Season", getSeasonFlag(currentScript.seasonFlag));
                    myRows.Add("Date", currentScript.date);
                    // An empty source position gets an empty row instead of going through
                    // getSourcePosition, which would turn it into "ERROR" and paint it red.
                    if (currentScript.sourcePosition != "")
                    {
                        myRows.Add("Source position", getSourcePosition(currentScript.sourcePosition));
                    }
                    else
                    {
                        myRows.Add("Source position", "");
                    }

                    i = 0;

                    foreach (string destRes in currentScript.destinationResource)
                    {
                        myRows.Add("Destination resource", getDestinationResource(destRes));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "SURRENDER_1":
                    myRows.Add("AI type this event applies to", getAI(currentScript.ai));
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    myRows.Add("Transfer country", getCountryName(currentScript.transferId));
                    // The surrendered-to value is an alignment code, shown through GetAlignment.
                    myRows.Add("Surrendered to", GetAlignment(currentScript.surrenderedTo));
                    myRows.Add("Trigger percentage", currentScript.trigger);

                    i = 0;
                    foreach (string mapPos in currentScript.mapPosition)
                    {
                        myRows.Add("Map position", mapPos);
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "SURRENDER_2":
                    myRows.Add("AI type this event applies to", getAI(currentScript.ai));
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    myRows.Add("Transfer country", getCountryName(currentScript.transferId));
                    myRows.Add("Trigger percentage", currentScript.trigger);

                    i = 0;

                    foreach (string varCond in currentScript.variableCondition)
                    {
                        myRows.Add("Variable condition", getVariableCondition(varCond));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "TERRITORY":
                    myRows.Add("AI type this event applies to", getAI(currentScript.ai));
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    myRows.Add("Transfer country", getCountryName(currentScript.transferId));
                    myRows.Add("Trigger percentage", currentScript.trigger);
                    myRows.Add("Date", currentScript.date);

                    i = 0;

                    foreach (string mapPos in currentScript.mapPosition)
                    {
                        myRows.Add("Map position", mapPos);
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "UNIT":
                    myRows.Add("AI type this event applies to", getAI(currentScript.ai));
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    myRows.Add("Trigger percentage", currentScript.trigger);
                    // Fully researched is a 0 or 1 flag, shown through getFlag.
                    myRows.Add("Fully researched", getFlag(currentScript.fullResearch));
                    myRows.Add("Date", currentScript.date);
                    // Only the first destination resource is shown, raw and unformatted. A script
                    // with no "#DESTINATION_RESOURCE=" line gets no such row.
                    if (currentScript.destinationResource.Count > 0)
                    {
                        myRows.Add("Destination resource", currentScript.destinationResource[0]);
                    }

                    i = 0;

                    foreach (string varCond in currentScript.variableCondition)
                    {
                        myRows.Add("Variable condition", getVariableCondition(varCond));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    // UNIT has three separate lists, each numbered from 0 in its own Tags:
                    // variable conditions, condition positions and created units.
                    i = 0;

                    foreach (string condPos in currentScript.conditionPosition)
                    {
                        myRows.Add("Condition position", getConditionPosition(condPos));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;
                    foreach (string aUnit in currentScript.unit)
                    {
                        // Each created unit goes through getUnitCreated, which reads fixed field
                        // positions without a count check.
                        myRows.Add("Unit", getUnitCreated(aUnit));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    break;
                case "VICTORY":
                    myRows.Add("AI type this event applies to", getAI(currentScript.ai));
                    // VICTORY has no country row; after the trigger it shows the alignment.
                    myRows.Add("Trigger percentage", currentScript.trigger);
                    myRows.Add("Alignment", GetAlignment(currentScript.alignment));
                    myRows.Add("Date", currentScript.date);

                    i = 0;

                    foreach (string mapPos in currentScript.mapPosition)
                    {
                        myRows.Add("Map position", mapPos);
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "WAR_ENTRY":
                    myRows.Add("AI type this event applies to", getAI(currentScript.ai));
                    myRows.Add("Country", getCountryName(currentScript.countryId));
                    myRows.Add("Trigger percentage", currentScript.trigger);
                    myRows.Add("Alignment", GetAlignment(currentScript.alignment));
                    myRows.Add("Date", currentScript.date);

                    i = 0;

                    foreach (string varCond in currentScript.variableCondition)
                    {
                        myRows.Add("Variable condition", getVariableCondition(varCond));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
            }

            // Trailing rows for each type, added after all main rows, so that for instance
            // OFFENSIVE shows its date and steal setting after the goal positions.
            switch (currentScript.scriptType)
            {
                case "AMPHIBIOUS":
                case "AMPHIBIOUS_MINOR":
                    myRows.Add("Date", currentScript.date);
                    myRows.Add("Steal from other plans?", getSteal(currentScript.steal));

                    // This switch is a separate block from the one above, so it declares its own
                    // i; later sections again only assign it.
                    var i = 0;

                    foreach (String friendlyPos in currentScript.friendlyPosition)
                    {
                        myRows.Add("Position under friendly control", friendlyPos);
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String varCond in currentScript.variableCondition)
                    {
                        myRows.Add("Variable condition", getVariableCondition(varCond));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String tacCond in currentScript.tacticalCondition)
                    {
                        myRows.Add("Tactical condition", getTacticalCondition(tacCond));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String actPos in currentScript.activatePosition)
                    {
                        myRows.Add("Activate position", getActivatePosition(actPos));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    // Cancel positions use the activate position formatter, so their rows have the
                    // same seven-field layout.
                    foreach (String cancelPos in currentScript.cancelPosition)
                    {
                        myRows.Add("Cancel position", getActivatePosition(cancelPos));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                // DIPLOMACY already added its date and friendly positions in the main rows, so
                // here it only adds the condition and position lists.
                case "DIPLOMACY":
                    i = 0;

                    foreach (String varCond in currentScript.variableCondition)
                    {
                        myRows.Add("Variable condition", getVariableCondition(varCond));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String tacCond in currentScript.tacticalCondition)
                    {
                        myRows.Add("Tactical condition", getTacticalCondition(tacCond));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String actPos in currentScript.activatePosition)
                    {
                        myRows.Add("Activate position", getActivatePosition(actPos));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String cancelPos in currentScript.cancelPosition)
                    {
                        myRows.Add("Cancel position", getActivatePosition(cancelPos));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "FLEET":
                    myRows.Add("Date", currentScript.date);

                    i = 0;

                    foreach (String friendlyPos in currentScript.friendlyPosition)
                    {
                        myRows.Add("Position under friendly control", friendlyPos);
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String varCond in currentScript.variableCondition)
                    {
                        myRows.Add("Variable condition", getVariableCondition(varCond));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String tacCond in currentScript.tacticalCondition)
                    {
                        myRows.Add("Tactical condition", getTacticalCondition(tacCond));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String actPos in currentScript.activatePosition)
                    {
                        myRows.Add("Activate position", getActivatePosition(actPos));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String cancelPos in currentScript.cancelPosition)
                    {
                        myRows.Add("Cancel position", getActivatePosition(cancelPos));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                // FORTIFICATION lists its goal positions here, followed by the date; its main
                // section above held the edge rows.
                case "FORTIFICATION":
                    i = 0;

                    foreach (String goalPos in currentScript.goalPosition)
                    {
                        myRows.Add("Map target", goalPos);
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    myRows.Add("Date", currentScript.date);

                    i = 0;

                    foreach (String friendlyPos in currentScript.friendlyPosition)
                    {
                        myRows.Add("Position under friendly control", friendlyPos);
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String varCond in currentScript.variableCondition)
                    {
                        myRows.Add("Variable condition", getVariableCondition(varCond));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String tacCond in currentScript.tacticalCondition)
                    {
                        myRows.Add("Tactical condition", getTacticalCondition(tacCond));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String actPos in currentScript.activatePosition)
                    {
                        myRows.Add("Activate position", getActivatePosition(actPos));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String cancelPos in currentScript.cancelPosition)
                    {
                        myRows.Add("Cancel position", getActivatePosition(cancelPos));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "GARRISON":
                    myRows.Add("Date", currentScript.date);

                    i = 0;

                    foreach (String friendlyPos in currentScript.friendlyPosition)
                    {
                        myRows.Add("Position under friendly control", friendlyPos);
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String varCond in currentScript.variableCondition)
                    {
                        myRows.Add("Variable condition", getVariableCondition(varCond));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String tacCond in currentScript.tacticalCondition)
                    {
                        myRows.Add("Tactical condition", getTacticalCondition(tacCond));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String actPos in currentScript.activatePosition)
                    {
                        myRows.Add("Activate position", getActivatePosition(actPos));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String cancelPos in currentScript.cancelPosition)
                    {
                        myRows.Add("Cancel position", getActivatePosition(cancelPos));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "OFFENSIVE":
                    myRows.Add("Date", currentScript.date);
                    myRows.Add("Steal from other plans?", getSteal(currentScript.steal));

                    i = 0;

                    foreach (String friendlyPos in currentScript.friendlyPosition)
                    {
                        myRows.Add("Position under friendly control", friendlyPos);
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String varCond in currentScript.variableCondition)
                    {
                        myRows.Add("Variable condition", getVariableCondition(varCond));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String tacCond in currentScript.tacticalCondition)
                    {
                        myRows.Add("Tactical condition", getTacticalCondition(tacCond));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String actPos in currentScript.activatePosition)
                    {
                        myRows.Add("Activate position", getActivatePosition(actPos));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String cancelPos in currentScript.cancelPosition)
                    {
                        myRows.Add("Cancel position", getActivatePosition(cancelPos));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                // PURCHASE and RESEARCH already showed their date and friendly positions in the
                // main rows, so only the condition and position lists follow.
                case "PURCHASE":
                    i = 0;

                    foreach (String varCond in currentScript.variableCondition)
                    {
                        myRows.Add("Variable condition", getVariableCondition(varCond));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String tacCond in currentScript.tacticalCondition)
                    {
                        myRows.Add("Tactical condition", getTacticalCondition(tacCond));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String actPos in currentScript.activatePosition)
                    {
                        myRows.Add("Activate position", getActivatePosition(actPos));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String cancelPos in currentScript.cancelPosition)
                    {
                        myRows.Add("Cancel position", getActivatePosition(cancelPos));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "RESEARCH":
                    i = 0;

                    foreach (String varCond in currentScript.variableCondition)
                    {
                        myRows.Add("Variable condition", getVariableCondition(varCond));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String tacCond in currentScript.tacticalCondition)
                    {
                        myRows.Add("Tactical condition", getTacticalCondition(tacCond));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String actPos in currentScript.activatePosition)
                    {
                        myRows.Add("Activate position", getActivatePosition(actPos));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String cancelPos in currentScript.cancelPosition)
                    {
                        myRows.Add("Cancel position", getActivatePosition(cancelPos));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                // TRANSPORT trailing rows match OFFENSIVE's: date, steal setting, then the five
                // lists.
                case "TRANSPORT":
                case "TRANSPORT_MINOR":
                    myRows.Add("Date", currentScript.date);
                    myRows.Add("Steal from other plans?", getSteal(currentScript.steal));

                    i = 0;

                    foreach (String friendlyPos in currentScript.friendlyPosition)
                    {
                        myRows.Add("Position under friendly control", friendlyPos);
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String varCond in currentScript.variableCondition)
                    {
                        myRows.Add("Variable condition", getVariableCondition(varCond));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String tacCond in currentScript.tacticalCondition)
                    {
                        myRows.Add("Tactical condition", getTacticalCondition(tacCond));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String actPos in currentScript.activatePosition)
                    {
                        myRows.Add("Activate position", getActivatePosition(actPos));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }

                    i = 0;

                    foreach (String cancelPos in currentScript.cancelPosition)
                    {
                        myRows.Add("Cancel position", getActivatePosition(cancelPos));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                // ACTIVATION_2, POPUP, RESOURCE and SURRENDER_2 each end with their condition
                // positions, formatted by getConditionPosition.
                case "ACTIVATION_2":
                    i = 0;

                    foreach (String condPos in currentScript.conditionPosition)
                    {
                        myRows.Add("Condition position", getConditionPosition(condPos));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                // NAVAL_LOOP ends with its finish positions, shown raw.
                case "NAVAL_LOOP":
                    i = 0;

                    foreach (String finishPos in currentScript.finishPosition)
                    {
                        myRows.Add("Finish position", finishPos);
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "POPUP":
                    i = 0;

                    foreach (String condPos in currentScript.conditionPosition)
                    {
                        myRows.Add("Condition position", getConditionPosition(condPos));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "RESOURCE":
                    i = 0;

                    foreach (String condPos in currentScript.conditionPosition)
                    {
                        myRows.Add("Condition position", getConditionPosition(condPos));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
                case "SURRENDER_2":
                    i = 0;

                    foreach (String condPos in currentScript.conditionPosition)
                    {
                        myRows.Add("Condition position", getConditionPosition(condPos));
                        cell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[1];
                        cell.Tag = i;
                        i++;
                    }
                    break;
            }

            // Checks every row in the grid, not just those added by this call. Any value text
            // containing "ERROR" is painted red, which covers "ERROR", "ERROR!" and "ERROR
            // unit(s).".
            foreach (DataGridViewRow aRow in dataGridView1.Rows)
            {
                if (aRow.Cells[1].Value.ToString().Contains("ERROR"))
                {
                    aRow.Cells[1].Style.ForeColor = Color.Red;
                }
            }
            
        }

        #endregion
        
        #region Create
        /// <summary>
        /// Appends one empty script per type, 29 in all, each named "(blank script)", in the same
        /// order PopulateTreeView lists the blank set: the 11 AI types, then the 18 event types.
        /// Entries already in the list are kept.
        /// </summary>
        public static void createBlankSet(List<Script> colScripts)
        {
            colScripts.Add(new Script("(blank script)", "AMPHIBIOUS"));
            colScripts.Add(new Script("(blank script)", "AMPHIBIOUS_MINOR"));
            colScripts.Add(new Script("(blank script)", "DIPLOMACY"));
            colScripts.Add(new Script("(blank script)", "FLEET"));
            colScripts.Add(new Script("(blank script)", "FORTIFICATION"));
            colScripts.Add(new Script("(blank script)", "GARRISON"));
            colScripts.Add(new Script("(blank script)", "OFFENSIVE"));
            colScripts.Add(new Script("(blank script)", "PURCHASE"));
            colScripts.Add(new Script("(blank script)", "RESEARCH"));
            colScripts.Add(new Script("(blank script)", "TRANSPORT"));
            colScripts.Add(new Script("(blank script)", "TRANSPORT_MINOR"));
            colScripts.Add(new Script("(blank script)", "ACTIVATION_1"));
            colScripts.Add(new Script("(blank script)", "ACTIVATION_2"));
            colScripts.Add(new Script("(blank script)", "ACTIVATION_3"));
            colScripts.Add(new Script("(blank script)", "ANNEXATION"));
            colScripts.Add(new Script("(blank script)", "CONVOY"));
            colScripts.Add(new Script("(blank script)", "FREE_UNIT"));
            colScripts.Add(new Script("(blank script)", "NAVAL_LOOP"));
            colScripts.Add(new Script("(blank script)", "PARTISAN"));
            colScripts.Add(new Script("(blank script)", "POPUP"));
            colScripts.Add(new Script("(blank script)", "RESOURCE"));
            colScripts.Add(new Script("(blank script)", "STRENGTH"));
            colScripts.Add(new Script("(blank script)", "SUPPLY"));
            colScripts.Add(new Script("(blank script)", "SURRENDER_1"));
            colScripts.Add(new Script("(blank script)", "SURRENDER_2"));
            colScripts.Add(new Script("(blank script)", "TERRITORY"));
            colScripts.Add(new Script("(blank script)", "UNIT"));
            colScripts.Add(new Script("(blank script)", "VICTORY"));
            colScripts.Add(new Script("(blank script)", "WAR_ENTRY"));
        }

        /// <summary>
        /// Replaces the built-in display names with those read from localization.txt in the
        /// campaign folder, then refills the name arrays from the fields. Each line is matched
        /// against one tag, and lines with no known tag are ignored. Without the file, a warning is
        /// shown and all names keep their current values.
        /// </summary>
        public static void LoadLocalizationFile(string loadedCampaign)
        {
            if (File.Exists(loadedCampaign + "\\localization.txt"))
            {
                string aIn = "";

                try
                {
                    using (StreamReader sr = new StreamReader(loadedCampaign + "\\localization.txt"))
                    {
                        while ((aIn = sr.ReadLine()) != null)
                        {
                            // Empty lines are skipped; every other line goes through one chain of
                            // tag tests that runs across countries, units and technologies.
                            if (aIn.Length > 0)
                            {
                                #region Countries
                                // Offsets are the tag length plus one, as in script files: "#UK="
                                // has 4 characters, so "#UK= Britain" yields "Britain". A bare
                                // "#UK=" makes Substring throw, and the catch then skips the array
                                // refill below.
                                if (aIn.Contains("#UK="))
                                {
                                    uk = aIn.Substring(5, aIn.Length - 5);
                                }
                                else if (aIn.Contains("#FRANCE="))
                                {
                                    france = aIn.Substring(9, aIn.Length - 9);
                                }
                                else if (aIn.Contains("#USA="))
                                {
                                    usa = aIn.Substring(6, aIn.Length - 6);
                                }
                                else if (aIn.Contains("#USSR="))
                                {
                                    ussr = aIn.Substring(7, aIn.Length - 7);
                                }
                                else if (aIn.Contains("#GERMANY="))
                                {
                                    germany = aIn.Substring(10, aIn.Length - 10);
                                }
                                else if (aIn.Contains("#ITALY="))
                                {
                                    // The localization tag is "#ITALY=" while the field is italia;
                                    // offset 8 follows the 7-character tag.
                                    italia = aIn.Substring(8, aIn.Length - 8);
                                }
                                else if (aIn.Contains("#ALBANIA="))
                                {
                                    albania = aIn.Substring(10, aIn.Length - 10);
                                }
                                else if (aIn.Contains("#ALGERIA="))
                                {
                                    algeria = aIn.Substring(10, aIn.Length - 10);
                                }
                                else if (aIn.Contains("#AUSTRIA="))
                                {
                                    austria = aIn.Substring(10, aIn.Length - 10);
                                }
                                else if (aIn.Contains("#BALTIC_STATES="))
                                {
                                    baltic_states = aIn.Substring(16, aIn.Length - 16);
                                }
                                else if (aIn.Contains("#BENELUX="))
                                {
                                    benelux = aIn.Substring(10, aIn.Length - 10);
                                }
                                else if (aIn.Contains("#BULGARIA="))
                                {
                                    bulgaria = aIn.Substring(11, aIn.Length - 11);
                                }
                                else if (aIn.Contains("#CANADA="))
                                {
                                    canada = aIn.Substring(9, aIn.Length - 9);
                                }
                                else if (aIn.Contains("#CZECHOSLOVAKIA="))
                                {
                                    czechoslovakia = aIn.Substring(17, aIn.Length - 17);
                                }
                                else if (aIn.Contains("#DENMARK="))
                                {
                                    denmark = aIn.Substring(10, aIn.Length - 10);
                                }
                                else if (aIn.Contains("#EGYPT="))
                                {
                                    egypt = aIn.Substring(8, aIn.Length - 8);
                                }
                                else if (aIn.Contains("#ESTONIA="))
                                {
                                    estonia = aIn.Substring(10, aIn.Length - 10);
                                }
                                else if (aIn.Contains("#FINLAND="))
                                {
                                    finland = aIn.Substring(10, aIn.Length - 10);
                                }
                                else if (aIn.Contains("#GREECE="))
                                {
                                    greece = aIn.Substring(9, aIn.Length - 9);
                                }
                                else if (aIn.Contains("#HUNGARY="))
                                {
                                    hungary = aIn.Substring(10, aIn.Length - 10);
                                }
                                else if (aIn.Contains("#ICELAND="))
                                {
                                    iceland = aIn.Substring(10, aIn.Length - 10);
                                }
                                else if (aIn.Contains("#IRAN="))
                                {
                                    iran = aIn.Substring(7, aIn.Length - 7);
                                }
                                else if (aIn.Contains("#IRAQ="))
                                {
                                    iraq = aIn.Substring(7, aIn.Length - 7);
                                }
                                else if (aIn.Contains("#IRELAND="))
                                {
                                    ireland = aIn.Substring(10, aIn.Length - 10);
                                }
                                else if (aIn.Contains("#JORDAN="))
                                {
                                    jordan = aIn.Substring(9, aIn.Length - 9);
                                }
                                else if (aIn.Contains("#LIBYA="))
                                {
                                    libya = aIn.Substring(8, aIn.Length - 8);
                                }
                                else if (aIn.Contains("#LITHUANIA="))
                                {
                                    lithuania = aIn.Substring(12, aIn.Length - 12);
                                }
                                else if (aIn.Contains("#LUXEMBOURG="))
                                {
                                    luxembourg = aIn.Substring(13, aIn.Length - 13);
                                }
                                else if (aIn.Contains("#MOROCCO="))
                                {
                                    morocco = aIn.Substring(10, aIn.Length - 10);
                                }
                                else if (aIn.Contains("#NETHERLANDS="))
                                {
                                    netherlands = aIn.Substring(14, aIn.Length - 14);
                                }
                                else if (aIn.Contains("#NORWAY="))
                                {
                                    norway = aIn.Substring(9, aIn.Length - 9);
                                }
                                else if (aIn.Contains("#POLAND="))
                                {
                                    poland = aIn.Substring(9, aIn.Length - 9);
                                }
                                else if (aIn.Contains("#PORTUGAL="))
                                {
                                    portugal = aIn.Substring(11, aIn.Length - 11);
                                }
                                else if (aIn.Contains("#REPUBLICAN_SPAIN="))
                                {
                                    // The "#SPAIN=" test further down does not catch this line,
                                    // since "_" rather than "#" comes before SPAIN; the same holds
                                    // for "#VICHY_FRANCE=" and "#FRANCE=".
                                    republican_spain = aIn.Substring(19, aIn.Length - 19);
                                }
                                else if (aIn.Contains("#ROMANIA="))
                                {
                                    romania = aIn.Substring(10, aIn.Length - 10);
                                }
                                else if (aIn.Contains("#SAUDI_ARABIA="))
                                {
                                    saudi_arabia = aIn.Substring(15, aIn.Length - 15);
                                }
                                else if (aIn.Contains("#SPAIN="))
                                {
                                    spain = aIn.Substring(8, aIn.Length - 8);
                                }
                                else if (aIn.Contains("#SWEDEN="))
                                {
                                    sweden = aIn.Substring(9, aIn.Length - 9);
                                }
                                else if (aIn.Contains("#SWITZERLAND="))
                                {
                                    switzerland = aIn.Substring(14, aIn.Length - 14);
                                }
                                else if (aIn.Contains("#SYRIA="))
                                {
                                    syria = aIn.Substring(8, aIn.Length - 8);
                                }
                                else if (aIn.Contains("#TUNISIA="))
                                {
                                    tunisia = aIn.Substring(10, aIn.Length - 10);
                                }
                                else if (aIn.Contains("#TURKEY="))
                                {
                                    turkey = aIn.Substring(9, aIn.Length - 9);
                                }
                                else if (aIn.Contains("#VICHY_FRANCE="))
                                {
                                    vichy_france = aIn.Substring(15, aIn.Length - 15);
                                }
                                else if (aIn.Contains("#YUGOSLAVIA="))
                                {
                                    yugoslavia = aIn.Substring(13, aIn.Length - 13);
                                }
                                #endregion
                                #region Units
                                else if (aIn.Contains("#HQ="))
                                {
                                    hq = aIn.Substring(5, aIn.Length - 5);
                                }
                                else if (aIn.Contains("#CORPS="))
                                {
                                    corps = aIn.Substring(8, aIn.Length - 8);
                                }
                                else if (aIn.Contains("#ARMY="))
                                {
                                    army = aIn.Substring(7, aIn.Length - 7);
                                }
                                else if (aIn.Contains("#COMMANDO="))
                                {
                                    commando = aIn.Substring(11, aIn.Length - 11);
                                }
                                else if (aIn.Contains("#ENGINEERS="))
                                {
                                    engineers = aIn.Substring(12, aIn.Length - 12);
                                }
                                else if (aIn.Contains("#PARATROOPS="))
                                {
                                    paratroops = aIn.Substring(13, aIn.Length - 13);
                                }
                                else if (aIn.Contains("#ANTI_TANK="))
                                {
                                    // A "#ANTI_TANK_WEAPONS=" line does not contain "#ANTI_TANK=",
                                    // because "_" follows TANK, so the research tag reaches its
                                    // own branch below.
                                    anti_tank = aIn.Substring(12, aIn.Length - 12);
                                }
                                else if (aIn.Contains("#ANTI_AIR="))
                                {
                                    anti_air = aIn.Substring(11, aIn.Length - 11);
                                }
                                else if (aIn.Contains("#ARTILLERY="))
                                {
                                    // Artillery and rockets have no separate research tag; the
                                    // names set here also fill research positions 7 and 8.
                                    artillery = aIn.Substring(12, aIn.Length - 12);
                                }
                                else if (aIn.Contains("#ROCKETS="))
                                {
                                    rockets = aIn.Substring(10, aIn.Length - 10);
                                }
                                else if (aIn.Contains("#TANK_GROUP="))
                                {
                                    tank_group = aIn.Substring(13, aIn.Length - 13);
                                }
                                else if (aIn.Contains("#AIR_FLEET="))
                                {
                                    air_fleet = aIn.Substring(12, aIn.Length - 12);
                                }
                                else if (aIn.Contains("#TACTICAL_BOMBERS="))
                                {
                                    tactical_bombers = aIn.Substring(19, aIn.Length - 19);
                                }
                                else if (aIn.Contains("#STRATEGIC_BOMBERS="))
                                {
                                    strategic_bombers = aIn.Substring(20, aIn.Length - 20);
                                }
                                else if (aIn.Contains("#BATTLESHIP="))
                                {
                                    battleship = aIn.Substring(13, aIn.Length - 13);
                                }
                                else if (aIn.Contains("#CRUISER="))
                                {
                                    cruiser = aIn.Substring(10, aIn.Length - 10);
                                }
                                else if (aIn.Contains("#DESTROYER="))
                                {
                                    destroyer = aIn.Substring(12, aIn.Length - 12);
                                }
                                else if (aIn.Contains("#CARRIER="))
                                {
                                    carrier = aIn.Substring(10, aIn.Length - 10);
                                }
                                else if (aIn.Contains("#SUB="))
                                {
                                    sub = aIn.Substring(6, aIn.Length - 6);
                                }
                                else if (aIn.Contains("#PARTISANS="))
                                {
                                    // The localization tag is "#PARTISANS=", in the plural; offset
                                    // 12 follows its 11 characters.
                                    partisan = aIn.Substring(12, aIn.Length - 12);
                                }
                                #endregion
                                #region Technologies
                                else if (aIn.Contains("#INFANTRY_WEAPONS="))
                                {
                                    infantry_weapons = aIn.Substring(19, aIn.Length - 19);
                                }
                                else if (aIn.Contains("#HEAVY_TANKS="))
                                {
                                    heavy_tanks = aIn.Substring(14, aIn.Length - 14);
                                }
                                else if (aIn.Contains("#JETS="))
                                {
                                    jets = aIn.Substring(7, aIn.Length - 7);
                                }
                                else if (aIn.Contains("#HEAVY_BOMBERS="))
                                {
                                    heavy_bombers = aIn.Substring(16, aIn.Length - 16);
                                }
                                else if (aIn.Contains("#GUN_LAYING_RADAR="))
                                {
                                    gun_laying_radar = aIn.Substring(19, aIn.Length - 19);
                                }
                                else if (aIn.Contains("#LONG_RANGE_AIRCRAFT="))
                                {
                                    long_range_aircraft = aIn.Substring(22, aIn.Length - 22);
                                }
                                else if (aIn.Contains("#ADVANCED_SUBS="))
                                {
                                    advanced_subs = aIn.Substring(16, aIn.Length - 16);
                                }
                                else if (aIn.Contains("#ANTI_TANK_WEAPONS="))
                                {
                                    anti_tank_weapons = aIn.Substring(20, aIn.Length - 20);
                                }
                                else if (aIn.Contains("#MOTORIZATION="))
                                {
                                    motorization = aIn.Substring(15, aIn.Length - 15);
                                }
                                else if (aIn.Contains("#ANTI_SUBMARINE_WARFARE="))
                                {
                                    // Offset 25 follows the 24-character
                                    // "#ANTI_SUBMARINE_WARFARE=", a longer tag than the
                                    // "#ANTI_SUBMARINE=" used in script files.
                                    anti_submarine_warfare = aIn.Substring(25, aIn.Length - 25);
                                }
                                else if (aIn.Contains("#ANTI_AIRCRAFT_RADAR="))
                                {
                                    anti_aircraft_radar = aIn.Substring(22, aIn.Length - 22);
                                }
                                else if (aIn.Contains("#AMPHIBIOUS_WARFARE="))
                                {
                                    amphibious_warfare = aIn.Substring(21, aIn.Length - 21);
                                }
                                else if (aIn.Contains("#INTELLIGENCE="))
                                {
                                    intelligence = aIn.Substring(15, aIn.Length - 15);
                                }
                                else if (aIn.Contains("#INFRASTRUCTURE="))
                                {
                                    infrastructure = aIn.Substring(17, aIn.Length - 17);
                                }
                                else if (aIn.Contains("#PRODUCTION_TECHNOLOGY="))
                                {
                                    // Both technology tags here have 23 characters, hence offset
                                    // 24 for each.
                                    production_technology = aIn.Substring(24, aIn.Length - 24);
                                }
                                else if (aIn.Contains("#INDUSTRIAL_TECHNOLOGY="))
                                {
                                    industrial_technology = aIn.Substring(24, aIn.Length - 24);
                                }
                                #endregion
                            }
                        }
                    }

                    // The arrays hold the string values copied in when they were built, so each
                    // slot is set again from its field; otherwise the lists would keep the old
                    // names while getCountryName and getUnit return the new ones. This refill runs
                    // only when the whole file was read without an error.
                    countries[0] = uk;
                    countries[1] = france;
                    countries[2] = usa;
                    countries[3] = ussr;
                    countries[4] = germany;
                    countries[5] = italia;
                    countries[6] = albania;
                    countries[7] = algeria;
                    countries[8] = austria;
                    countries[9] = baltic_states;
                    countries[10] = benelux;
                    countries[11] = bulgaria;
                    countries[12] = canada;
                    countries[13] = czechoslovakia;
                    countries[14] = denmark;
                    countries[15] = egypt;
                    countries[16] = estonia;
                    countries[17] = finland;
                    countries[18] = greece;
                    countries[19] = hungary;
                    countries[20] = iceland;
                    countries[21] = iran;
                    countries[22] = iraq;
                    countries[23] = ireland;
                    countries[24] = jordan;
                    countries[25] = libya;
                    countries[26] = lithuania;
                    countries[27] = luxembourg;
                    countries[28] = morocco;
                    countries[29] = netherlands;
                    countries[30] = norway;
                    countries[31] = poland;
                    countries[32] = portugal;
                    countries[33] = republican_spain;
                    countries[34] = romania;
                    countries[35] = saudi_arabia;
                    countries[36] = spain;
                    countries[37] = sweden;
                    countries[38] = switzerland;
                    countries[39] = syria;
                    countries[40] = tunisia;
                    countries[41] = turkey;
                    countries[42] = vichy_france;
                    countries[43] = yugoslavia;

                    // Slot 0 keeps the ID 0 text, which has no localization tag; every country
                    // sits one slot after its position in countries.
                    anyCountries[0] = any_country;
                    anyCountries[1] = uk;
                    anyCountries[2] = france;
                    anyCountries[3] = usa;
                    anyCountries[4] = ussr;
                    anyCountries[5] = germany;
                    anyCountries[6] = italia;
                    anyCountries[7] = albania;
                    anyCountries[8] = algeria;
                    anyCountries[9] = austria;
                    anyCountries[10] = baltic_states;
                    anyCountries[11] = benelux;
                    anyCountries[12] = bulgaria;
                    anyCountries[13] = canada;
                    anyCountries[14] = czechoslovakia;
                    anyCountries[15] = denmark;
                    anyCountries[16] = egypt;
                    anyCountries[17] = estonia;
                    anyCountries[18] = finland;
                    anyCountries[19] = greece;
                    anyCountries[20] = hungary;
                    anyCountries[21] = iceland;
                    anyCountries[22] = iran;
                    anyCountries[23] = iraq;
                    anyCountries[24] = ireland;
                    anyCountries[25] = jordan;
                    anyCountries[26] = libya;
                    anyCountries[27] = lithuania;
                    anyCountries[28] = luxembourg;
                    anyCountries[29] = morocco;
                    anyCountries[30] = netherlands;
                    anyCountries[31] = norway;
                    anyCountries[32] = poland;
                    anyCountries[33] = portugal;
                    anyCountries[34] = republican_spain;
                    anyCountries[35] = romania;
                    anyCountries[36] = saudi_arabia;
                    anyCountries[37] = spain;
                    anyCountries[38] = sweden;
                    anyCountries[39] = switzerland;
                    anyCountries[40] = syria;
                    anyCountries[41] = tunisia;
                    anyCountries[42] = turkey;
                    anyCountries[43] = vichy_france;
                    anyCountries[44] = yugoslavia;

                    // The index equals the unit ID here; slot 20 stays the "Any unit" literal that
                    // getUnit and getUnitNo also use.
                    unit[0]= hq;
                    unit[1]= corps;
                    unit[2]= army;
                    unit[3]= commando;
                    unit[4]= engineers;
                    unit[5]= paratroops;
                    unit[6]= anti_tank;
                    unit[7]= anti_air;
                    unit[8]= artillery;
                    unit[9]= rockets;
                    unit[10]= tank_group;
                    unit[11]= air_fleet;
                    unit[12]= tactical_bombers;
                    unit[13]= strategic_bombers;
                    unit[14]= battleship;
                    unit[15]= cruiser;
                    unit[16]= destroyer;
                    unit[17]= carrier;
                    unit[18]= sub;
                    unit[19]= partisan;
                    unit[20]= "Any unit";
                   
                    // unitShort gets the same first 19 names, IDs 0 to 18.
                    unitShort[0]= hq;
                    unitShort[1]= corps;
                    unitShort[2]= army;
                    unitShort[3]= commando;
                    unitShort[4]= engineers;
                    unitShort[5]= paratroops;
                    unitShort[6]= anti_tank;
                    unitShort[7]= anti_air;
                    unitShort[8]= artillery;
                    unitShort[9]= rockets;
                    unitShort[10]= tank_group;
                    unitShort[11]= air_fleet;
                    unitShort[12]= tactical_bombers;
                    unitShort[13]= strategic_bombers;
                    unitShort[14]= battleship;
                    unitShort[15]= cruiser;
                    unitShort[16]= destroyer;
                    unitShort[17]= carrier;
                    unitShort[18]= sub;

                    // Same order as the RESEARCH rows; positions 7 and 8 take the artillery and
                    // rockets unit names.
                    research[0] = infantry_weapons;
                    research[1] = heavy_tanks;
                    research[2] = jets;
                    research[3] = heavy_bombers;
                    research[4] = gun_laying_radar;
                    research[5] = long_range_aircraft;
                    research[6] = advanced_subs;
                    research[7] = artillery;
                    research[8] = rockets;
                    research[9] = anti_tank_weapons;
                    research[10] = motorization;
                    research[11] = anti_submarine_warfare;
                    research[12] = anti_aircraft_radar;
                    research[13] = amphibious_warfare;
                    research[14] = intelligence;
                    research[15] = infrastructure;
                    research[16] = production_technology;
                    research[17] = industrial_technology;
                }
                catch (Exception ex)
                {
                    // A read error shows the exception. Names assigned before the error stay
                    // changed, while the arrays keep their earlier values until a later call
                    // completes.
                    MessageBox.Show(ex.ToString());
                }
            }
            else
            { 
                // With no localization.txt in the folder, the names are left as they are; after an
                // earlier successful load in the same run, they remain that load's names.
                MessageBox.Show("No localization file found. Using default values.", "Warning", 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
    }

}
