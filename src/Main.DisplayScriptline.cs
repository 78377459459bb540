using System;
using System.Drawing;
using System.Windows.Forms;

namespace SC2WW_Script_Editor
{
    public partial class Main : Form
    {
        #region Amend data

        /// <summary>
        /// Shows the tag in the selected grid row for editing. Column 0 holds the tag's label, and
        /// the label picks the branch below. Column 1 holds the value; if it contains "ERROR"
        /// anywhere (case-sensitive), the row goes to the raw-text editor instead of the labelled
        /// fields. For tags that can appear more than once, column 1's Tag holds the index of the
        /// occurrence. Both paths end by setting the tab order and calling DisplayControls.
        /// </summary>
        private void DisplayScriptlineData()
        {
            // Width in pixels for the short numeric boxes (percentages, coordinates, counts,
            // turns). Every numeric field below uses it, so changing it resizes all of them
            // together.
            int numberWidth = 27;
            // Pixel gap used in the left-to-right layout chain. One gap separates a box from its
            // own caption. Two gaps separate a caption from the next box, so each value stays
            // visibly grouped with its label.
            int spacer = 3;

            //Remove comments
            ClearScriptlineData();

            //Carry out any error corrections first before we display anything with optional data
            if (currentRow.Cells[1].Value.ToString().Contains("ERROR"))
            {
                //Warn user
                lblHeading1.Text = "This tag contains an error. You must edit the raw data below.";

                //Display raw data
                if (currentRow.Cells[0].Value.ToString() == "Name") { txtData1.Text = currentScript.name; }
                else if (currentRow.Cells[0].Value.ToString() == "Popup text") { txtData1.Text = currentScript.popUp; }
                else if (currentRow.Cells[0].Value.ToString() == "Display order") { txtData1.Text = currentScript.displayOrder; }
                else if (currentRow.Cells[0].Value.ToString() == "Image") { txtData1.Text = currentScript.image; }
                else if (currentRow.Cells[0].Value.ToString() == "Sound") { txtData1.Text = currentScript.sound; }
                else if (currentRow.Cells[0].Value.ToString() == "Is this the default event?") { txtData1.Text = currentScript.flag; }
                else if (currentRow.Cells[0].Value.ToString() == "Type of check") { txtData1.Text = currentScript.type; }
                else if (currentRow.Cells[0].Value.ToString() == "Country") { txtData1.Text = currentScript.countryId; }
                else if (currentRow.Cells[0].Value.ToString() == "Trigger percentage") { txtData1.Text = currentScript.trigger; }
                else if (currentRow.Cells[0].Value.ToString() == "Skill level") { txtData1.Text = currentScript.level; }
                else if (currentRow.Cells[0].Value.ToString() == "Number of units assigned") { txtData1.Text = currentScript.size; }
                else if (currentRow.Cells[0].Value.ToString() == "Buildup turns") { txtData1.Text = currentScript.buildLength; }
                else if (currentRow.Cells[0].Value.ToString() == "Turns until cancelled") { txtData1.Text = currentScript.length; }
                else if (currentRow.Cells[0].Value.ToString() == "Map target") { txtData1.Text = currentScript.goalPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]; }
                else if (currentRow.Cells[0].Value.ToString() == "Date") { txtData1.Text = currentScript.date; }
                else if (currentRow.Cells[0].Value.ToString() == "Steal from other plans?") { txtData1.Text = currentScript.steal; }
                else if (currentRow.Cells[0].Value.ToString() == "Position under friendly control") { txtData1.Text = currentScript.friendlyPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]; }
                else if (currentRow.Cells[0].Value.ToString() == "Variable condition") { txtData1.Text = currentScript.variableCondition[Convert.ToInt32(currentRow.Cells[1].Tag)]; }
                else if (currentRow.Cells[0].Value.ToString() == "Tactical condition") { txtData1.Text = currentScript.tacticalCondition[Convert.ToInt32(currentRow.Cells[1].Tag)]; }
                else if (currentRow.Cells[0].Value.ToString() == "Activate position") { txtData1.Text = currentScript.activatePosition[Convert.ToInt32(currentRow.Cells[1].Tag)]; }
                else if (currentRow.Cells[0].Value.ToString() == "Cancel position") { txtData1.Text = currentScript.cancelPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]; }
                else if (currentRow.Cells[0].Value.ToString() == "Target country") { txtData1.Text = currentScript.diplomacyId; }
                else if (currentRow.Cells[0].Value.ToString() == "Fortify edge") { txtData1.Text = currentScript.edge[Convert.ToInt32(currentRow.Cells[1].Tag)]; }
                else if (currentRow.Cells[0].Value.ToString() == Util.hq) { txtData1.Text = currentScript.hq; }
                else if (currentRow.Cells[0].Value.ToString() == Util.corps) { txtData1.Text = currentScript.corps; }
                else if (currentRow.Cells[0].Value.ToString() == Util.army) { txtData1.Text = currentScript.army; }
                else if (currentRow.Cells[0].Value.ToString() == Util.commando) { txtData1.Text = currentScript.commando; }
                else if (currentRow.Cells[0].Value.ToString() == Util.engineers) { txtData1.Text = currentScript.engineer; }
                else if (currentRow.Cells[0].Value.ToString() == Util.paratroops) { txtData1.Text = currentScript.paratroops; }
                else if (currentRow.Cells[0].Value.ToString() == Util.anti_tank) { txtData1.Text = currentScript.antiTank; }
                else if (currentRow.Cells[0].Value.ToString() == Util.anti_air) { txtData1.Text = currentScript.antiAir; }
                else if (currentRow.Cells[0].Value.ToString() == Util.artillery)
                {
                    // Artillery purchase and artillery research share this label. Only scriptType
                    // "PURCHASE" shows the artillery field; every other type shows arty. This
                    // matches the field path further down.
                    if (currentScript.scriptType == "PURCHASE") { txtData1.Text = currentScript.artillery; }
                    else { txtData1.Text = currentScript.arty; }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.rockets)
                {
                    // Same split as artillery: "PURCHASE" shows rockets, every other script type
                    // shows rocketsResearch.
                    if (currentScript.scriptType == "PURCHASE") { txtData1.Text = currentScript.rockets; }
                    else { txtData1.Text = currentScript.rocketsResearch; }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.tank_group) { txtData1.Text = currentScript.tankGroup; }
                else if (currentRow.Cells[0].Value.ToString() == Util.air_fleet) { txtData1.Text = currentScript.airFleet; }
                else if (currentRow.Cells[0].Value.ToString() == Util.tactical_bombers) { txtData1.Text = currentScript.tacticalBombers; }
                else if (currentRow.Cells[0].Value.ToString() == Util.strategic_bombers) { txtData1.Text = currentScript.strategicBombers; }
                else if (currentRow.Cells[0].Value.ToString() == Util.battleship) { txtData1.Text = currentScript.battleship; }
                else if (currentRow.Cells[0].Value.ToString() == Util.carrier) { txtData1.Text = currentScript.carrier; }
                else if (currentRow.Cells[0].Value.ToString() == Util.cruiser) { txtData1.Text = currentScript.cruiser; }
                else if (currentRow.Cells[0].Value.ToString() == Util.destroyer) { txtData1.Text = currentScript.destroyer; }
                else if (currentRow.Cells[0].Value.ToString() == Util.sub) { txtData1.Text = currentScript.sub; }
                else if (currentRow.Cells[0].Value.ToString() == Util.infantry_weapons) { txtData1.Text = currentScript.inf; }
                else if (currentRow.Cells[0].Value.ToString() == Util.heavy_tanks) { txtData1.Text = currentScript.htank; }
                else if (currentRow.Cells[0].Value.ToString() == Util.jets) { txtData1.Text = currentScript.jet; }
                else if (currentRow.Cells[0].Value.ToString() == Util.heavy_bombers) { txtData1.Text = currentScript.hbomber; }
                else if (currentRow.Cells[0].Value.ToString() == Util.gun_laying_radar) { txtData1.Text = currentScript.gunRadar; }
                else if (currentRow.Cells[0].Value.ToString() == Util.long_range_aircraft) { txtData1.Text = currentScript.lrAir; }
                else if (currentRow.Cells[0].Value.ToString() == Util.advanced_subs) { txtData1.Text = currentScript.advSub; }
                else if (currentRow.Cells[0].Value.ToString() == Util.anti_tank_weapons) { txtData1.Text = currentScript.at; }
                else if (currentRow.Cells[0].Value.ToString() == Util.motorization) { txtData1.Text = currentScript.mot; }
                else if (currentRow.Cells[0].Value.ToString() == Util.anti_submarine_warfare) { txtData1.Text = currentScript.asw; }
                else if (currentRow.Cells[0].Value.ToString() == Util.anti_aircraft_radar) { txtData1.Text = currentScript.aaRadar; }
                else if (currentRow.Cells[0].Value.ToString() == Util.amphibious_warfare) { txtData1.Text = currentScript.amph; }
                else if (currentRow.Cells[0].Value.ToString() == Util.intelligence) { txtData1.Text = currentScript.intel; }
                else if (currentRow.Cells[0].Value.ToString() == Util.infrastructure) { txtData1.Text = currentScript.infra; }
                else if (currentRow.Cells[0].Value.ToString() == Util.production_technology) { txtData1.Text = currentScript.prod; }
                else if (currentRow.Cells[0].Value.ToString() == Util.industrial_technology) { txtData1.Text = currentScript.indust; }
                else if (currentRow.Cells[0].Value.ToString() == "AI type this event applies to") { txtData1.Text = currentScript.ai; }
                else if (currentRow.Cells[0].Value.ToString() == "Activation percentage change towards") { txtData1.Text = currentScript.activation; }
                else if (currentRow.Cells[0].Value.ToString() == "Transfer country") { txtData1.Text = currentScript.transferId; }
                else if (currentRow.Cells[0].Value.ToString() == "Country trigger") { txtData1.Text = currentScript.countryIdTrigger; }
                else if (currentRow.Cells[0].Value.ToString() == "Percentage") { txtData1.Text = currentScript.percentage; }
                else if (currentRow.Cells[0].Value.ToString() == "Transfer trigger") { txtData1.Text = currentScript.transferIdTrigger; }
                else if (currentRow.Cells[0].Value.ToString() == "Max percentage") { txtData1.Text = currentScript.maxPercentage; }
                else if (currentRow.Cells[0].Value.ToString() == "Spring reduction") { txtData1.Text = currentScript.springReduction; }
                else if (currentRow.Cells[0].Value.ToString() == "Summer reduction") { txtData1.Text = currentScript.summerReduction; }
                else if (currentRow.Cells[0].Value.ToString() == "Fall reduction") { txtData1.Text = currentScript.fallReduction; }
                else if (currentRow.Cells[0].Value.ToString() == "Winter reduction") { txtData1.Text = currentScript.winterReduction; }
                else if (currentRow.Cells[0].Value.ToString() == "Source port") { txtData1.Text = currentScript.sourcePort; }
                else if (currentRow.Cells[0].Value.ToString() == "Destination port") { txtData1.Text = currentScript.destinationPort; }
                else if (currentRow.Cells[0].Value.ToString() == "Waypoint") { txtData1.Text = currentScript.waypoint[Convert.ToInt32(currentRow.Cells[1].Tag)]; }
                else if (currentRow.Cells[0].Value.ToString() == "Land percentage") { txtData1.Text = currentScript.landPercentage; }
                else if (currentRow.Cells[0].Value.ToString() == "Naval percentage") { txtData1.Text = currentScript.navalPercentage; }
                else if (currentRow.Cells[0].Value.ToString() == "Delay") { txtData1.Text = currentScript.delay; }
                else if (currentRow.Cells[0].Value.ToString() == "Failed delay") { txtData1.Text = currentScript.failedDelay; }
                else if (currentRow.Cells[0].Value.ToString() == "Start position") { txtData1.Text = currentScript.startPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]; }
                else if (currentRow.Cells[0].Value.ToString() == "Finish position") { txtData1.Text = currentScript.finishPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]; }
                else if (currentRow.Cells[0].Value.ToString() == "Partisan flag") { txtData1.Text = currentScript.partisanFlag; }
                else if (currentRow.Cells[0].Value.ToString() == "Add unit or disrupt?") { txtData1.Text = currentScript.addUnit; }
                else if (currentRow.Cells[0].Value.ToString() == "Supply disruption range") { txtData1.Text = currentScript.disruptionRange; }
                else if (currentRow.Cells[0].Value.ToString() == "Resource") { txtData1.Text = currentScript.resource[Convert.ToInt32(currentRow.Cells[1].Tag)]; }
                else if (currentRow.Cells[0].Value.ToString() == "Season") { txtData1.Text = currentScript.seasonFlag; }
                else if (currentRow.Cells[0].Value.ToString() == "Source position") { txtData1.Text = currentScript.sourcePosition; }
                else if (currentRow.Cells[0].Value.ToString() == "Surrendered to") { txtData1.Text = currentScript.surrenderedTo; }
                else if (currentRow.Cells[0].Value.ToString() == "Unit") { txtData1.Text = currentScript.unit[Convert.ToInt32(currentRow.Cells[1].Tag)]; }
                else if (currentRow.Cells[0].Value.ToString() == "Alignment") { txtData1.Text = currentScript.alignment; }
                else if (currentRow.Cells[0].Value.ToString() == "Map position") { txtData1.Text = currentScript.mapPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]; }
                else if (currentRow.Cells[0].Value.ToString() == "Condition position") { txtData1.Text = currentScript.conditionPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]; }
                else if (currentRow.Cells[0].Value.ToString() == "Destination resource") { txtData1.Text = currentScript.destinationResource[Convert.ToInt32(currentRow.Cells[1].Tag)]; }
                else if (currentRow.Cells[0].Value.ToString() == "Condition") { txtData1.Text = currentScript.condition; }
                else if (currentRow.Cells[0].Value.ToString() == "Fully researched") { txtData1.Text = currentScript.fullResearch; }
                //Else do nothing

                //Format the raw data so that it displays properly
                txtData1.TextAlign = HorizontalAlignment.Left;
                // txtData1 serves both the raw editor and the single-value fields, so its width,
                // alignment and position are reset on each path. Here it starts at lblTag.Left,
                // taking the space the tag label uses on the field path. Labels without a raw case
                // above still get this layout, with txtData1 left as cleared.
                txtData1.Width = 400;
                txtData1.Left = lblTag.Left;
                // Only the raw path sets this Tag, to the string "1"; no branch on the field path
                // assigns it.
                txtData1.Tag = "1";
                // Set only on this path; no branch on the field path assigns editRawData.
                editRawData = true;
            }
            else
            {
                //Center of the textbox display
                txtData1.TextAlign = HorizontalAlignment.Center;

                // Labels are compared as exact, case-sensitive strings with the grid text. The
                // unit and research labels come from Util constants, so those constants and the
                // grid text must be spelled identically. txtData1 was re-centred just above
                // because the raw path leaves it left-aligned.
                if (currentRow.Cells[0].Value.ToString() == "Name")
                {
                    //Setup heading
                    lblHeading1.Text = "Script name";
                    // lblTag's width is read straight afterwards to place the next control, so the
                    // tag text must be set before any positioning. The text is the tag as it
                    // appears in the script, including the leading # and trailing =.
                    lblTag.Text = "#NAME=";

                    //Setup data fields
                    txtData1.Text = currentScript.name;
                    // Each control starts at the previous control's Left + Width + spacer. With
                    // lblTag at 12 and 48 pixels wide, txtData1 starts at 12 + 48 + 3 = 63.
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    // The width is measured from the name itself, with the box's own font, so the
                    // whole name is visible. It must come after Text is set, or it measures the
                    // old text.
                    txtData1.Width = TextRenderer.MeasureText(txtData1.Text, txtData1.Font).Width;

                    // Tag notes are copied only when there are some. With none, txtTagComment
                    // stays as it was after clearing.
                    if (currentScript.nameComment.Count > 0)
                    {
                        // The array is sized from Count and filled by foreach in enumeration
                        // order, one note per line; three notes give a three-line box. The same
                        // copy pattern repeats in every branch below.
                        string[] srcomment1 = new string[currentScript.nameComment.Count];
                        int index1 = 0;
                        foreach (string data in currentScript.nameComment)
                        {
                            srcomment1[index1] = data;
                            index1++;
                        }
                        // Assigning Lines replaces the whole text of the box, joining the entries
                        // with line breaks.
                        txtTagComment.Lines = srcomment1;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Popup text")
                {
                    //Setup heading
                    lblHeading1.Text = "Popup text";
                    // Popup text is a free-text value like the name, so it also gets a text box
                    // sized to its content.
                    lblTag.Text = "#POPUP=";

                    //Setup data fields
                    txtData1.Text = currentScript.popUp;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    // MeasureText gives zero width for an empty string, which would leave an
                    // invisible box. An empty popup therefore gets a fixed 198 pixels, so text can
                    // still be typed into it.
                    if (currentScript.popUp != "") { txtData1.Width = TextRenderer.MeasureText(txtData1.Text, txtData1.Font).Width; }
                    else { txtData1.Width = 198; }

                    // Popup notes are copied only when the list is non-empty.
                    if (currentScript.popupComment.Count > 0)
                    {
                        string[] srcomment2 = new string[currentScript.popupComment.Count];
                        int index2 = 0;
                        foreach (string data in currentScript.popupComment)
                        {
                            srcomment2[index2] = data;
                            index2++;
                        }
                        txtTagComment.Lines = srcomment2;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Display order")
                {
                    //Setup heading
                    lblHeading1.Text = "Display order";
                    lblTag.Text = "#DISPLAY_ORDER=";
                    //Setup data fields
                    SetComboData(cboData1, Util.displayOrder, Util.getDisplayOrder(currentScript.displayOrder));
                    // Combos follow the tag label in the same chain as the text boxes.
                    cboData1.Left = lblTag.Left + lblTag.Width + spacer;
                    // Combo widths are fixed per list; only the free-text name and popup boxes are
                    // measured from their content.
                    cboData1.Width = 110;

                    // Display order notes are copied line by line when present.
                    if (currentScript.displayOrderComment.Count > 0)
                    {
                        string[] srcomment3 = new string[currentScript.displayOrderComment.Count];
                        int index3 = 0;
                        foreach (string data in currentScript.displayOrderComment)
                        {
                            srcomment3[index3] = data;
                            index3++;
                        }
                        txtTagComment.Lines = srcomment3;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Image")
                {
                    //Setup heading
                    lblHeading1.Text = "Image";
                    // Image uses a file combo plus browse and delete buttons instead of a text
                    // box.
                    lblTag.Text = "#IMAGE=";
                    //Setup data fields
                    if (currentScript.image != "") { SetComboData(cboData1, Util.getImageSoundFiles(currentScript.image), Util.getImageSoundFiles(currentScript.image)[0]); }
                    else { cboData1.Items.Clear(); }
                    // Combo placed right after the tag label; the buttons are chained from it.
                    cboData1.Left = lblTag.Left + lblTag.Width + spacer;
                    cboData1.Width = 200;
                    // The browse button sits two spacers after the combo. The delete button takes
                    // its Top and follows it by one spacer, so moving cmdImageSound moves both
                    // buttons.
                    cmdImageSound.Left = cboData1.Left + cboData1.Width + spacer + spacer;
                    cmdDeleteFile.Top = cmdImageSound.Top;
                    cmdDeleteFile.Left = cmdImageSound.Left + cmdImageSound.Width + spacer;
                    // Only the Image and Sound branches make these three controls visible.
                    cboData1.Visible = true;
                    cmdImageSound.Visible = true;
                    cmdDeleteFile.Visible = true;

                    // Image notes are copied line by line when present.
                    if (currentScript.imageComment.Count > 0)
                    {
                        string[] srcomment4 = new string[currentScript.imageComment.Count];
                        int index4 = 0;
                        foreach (string data in currentScript.imageComment)
                        {
                            srcomment4[index4] = data;
                            index4++;
                        }
                        txtTagComment.Lines = srcomment4;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Sound")
                {
                    //Setup heading
                    lblHeading1.Text = "Sound";
                    // Sound mirrors the Image branch control for control, so the two should change
                    // together.
                    lblTag.Text = "#SOUND=";
                    //Setup data fields
                    if (currentScript.sound != "") { SetComboData(cboData1, Util.getImageSoundFiles(currentScript.sound), Util.getImageSoundFiles(currentScript.sound)[0]); }
                    else { cboData1.Items.Clear(); }
                    // Same chain as Image: combo, browse button two spacers on, delete button
                    // aligned to it.
                    cboData1.Left = lblTag.Left + lblTag.Width + spacer;
                    cboData1.Width = 200;
                    // Browse button two spacers after the combo.
                    cmdImageSound.Left = cboData1.Left + cboData1.Width + spacer + spacer;
                    cmdDeleteFile.Top = cmdImageSound.Top;
                    cmdDeleteFile.Left = cmdImageSound.Left + cmdImageSound.Width + spacer;
                    // The file controls are shown only for Image and Sound.
                    cboData1.Visible = true;
                    cmdImageSound.Visible = true;
                    cmdDeleteFile.Visible = true;

                    // Sound notes are copied line by line when present.
                    if (currentScript.soundComment.Count > 0)
                    {
                        string[] srcomment5 = new string[currentScript.soundComment.Count];
                        int index5 = 0;
                        foreach (string data in currentScript.soundComment)
                        {
                            srcomment5[index5] = data;
                            index5++;
                        }
                        txtTagComment.Lines = srcomment5;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Is this the default event?")
                {
                    //Setup heading
                    lblHeading1.Text = "Default event";
                    // Default-event flag; Util.getFlag maps the stored value onto an entry of
                    // Util.flag.
                    lblTag.Text = "#FLAG=";
                    //Setup data fields
                    SetComboData(cboData1, Util.flag, Util.getFlag(currentScript.flag));
                    // Combo follows the tag label.
                    cboData1.Left = lblTag.Left + lblTag.Width + spacer;
                    cboData1.Width = 50;

                    // Flag notes are copied line by line when present.
                    if (currentScript.flagComment.Count > 0)
                    {
                        string[] srcomment6 = new string[currentScript.flagComment.Count];
                        int index6 = 0;
                        foreach (string data in currentScript.flagComment)
                        {
                            srcomment6[index6] = data;
                            index6++;
                        }
                        txtTagComment.Lines = srcomment6;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Type of check")
                {
                    //Setup heading
                    lblHeading1.Text = "Type of check";
                    // Type of check uses the widest single combo here (235 pixels).
                    lblTag.Text = "#TYPE=";
                    //Setup data fields
                    SetComboData(cboData1, Util.type, Util.getType(currentScript.type));
                    // Combo follows the tag label.
                    cboData1.Left = lblTag.Left + lblTag.Width + spacer;
                    cboData1.Width = 235;

                    // Type notes are copied line by line when present.
                    if (currentScript.typeComment.Count > 0)
                    {
                        string[] srcomment7 = new string[currentScript.typeComment.Count];
                        int index7 = 0;
                        foreach (string data in currentScript.typeComment)
                        {
                            srcomment7[index7] = data;
                            index7++;
                        }
                        txtTagComment.Lines = srcomment7;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Country")
                {
                    //Setup heading
                    lblHeading1.Text = "Country";
                    // Country is shown by name; Util.getCountryName turns the stored countryId
                    // into one of Util.countries.
                    lblTag.Text = "#COUNTRY_ID=";
                    //Setup data fields
                    SetComboData(cboData1, Util.countries, Util.getCountryName(currentScript.countryId));
                    // Combo follows the tag label; 130 pixels is the width used for every country
                    // combo below.
                    cboData1.Left = lblTag.Left + lblTag.Width + spacer;
                    cboData1.Width = 130;

                    // Country notes are copied line by line when present.
                    if (currentScript.countryIdComment.Count > 0)
                    {
                        string[] srcomment8 = new string[currentScript.countryIdComment.Count];
                        int index8 = 0;
                        foreach (string data in currentScript.countryIdComment)
                        {
                            srcomment8[index8] = data;
                            index8++;
                        }
                        txtTagComment.Lines = srcomment8;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Trigger percentage")
                {
                    //Setup heading
                    lblHeading1.Text = "Trigger percentage";
                    // Trigger percentage is a plain number in a short box.
                    lblTag.Text = "#TRIGGER=";
                    //Setup data fields
                    txtData1.Text = currentScript.trigger;
                    // Short numeric width; this box has no caption after it.
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;

                    // Trigger notes are copied line by line when present.
                    if (currentScript.triggerComment.Count > 0)
                    {
                        string[] srcomment9 = new string[currentScript.triggerComment.Count];
                        int index9 = 0;
                        foreach (string data in currentScript.triggerComment)
                        {
                            srcomment9[index9] = data;
                            index9++;
                        }
                        txtTagComment.Lines = srcomment9;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Skill level")
                {
                    //Setup heading
                    lblHeading1.Text = "Skill level";
                    // Skill level is chosen from Util.level through Util.getLevel.
                    lblTag.Text = "#LEVEL=";
                    //Setup data fields
                    SetComboData(cboData1, Util.level, Util.getLevel(currentScript.level));
                    // Combo follows the tag label.
                    cboData1.Left = lblTag.Left + lblTag.Width + spacer;
                    cboData1.Width = 83;

                    // Level notes are copied line by line when present.
                    if (currentScript.levelComment.Count > 0)
                    {
                        string[] srcomment10 = new string[currentScript.levelComment.Count];
                        int index10 = 0;
                        foreach (string data in currentScript.levelComment)
                        {
                            srcomment10[index10] = data;
                            index10++;
                        }
                        txtTagComment.Lines = srcomment10;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Number of units assigned")
                {
                    //Setup heading
                    lblHeading1.Text = "Number of units assigned";
                    // Number of units assigned is a plain number.
                    lblTag.Text = "#SIZE=";
                    //Setup data fields
                    txtData1.Text = currentScript.size;
                    // Short numeric width, no caption.
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;

                    // Size notes are copied line by line when present.
                    if (currentScript.sizeComment.Count > 0)
                    {
                        string[] srcomment11 = new string[currentScript.sizeComment.Count];
                        int index11 = 0;
                        foreach (string data in currentScript.sizeComment)
                        {
                            srcomment11[index11] = data;
                            index11++;
                        }
                        txtTagComment.Lines = srcomment11;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Buildup turns")
                {
                    //Setup heading
                    lblHeading1.Text = "Buildup turns";
                    // Buildup turns is a plain number.
                    lblTag.Text = "#BUILD_LENGTH=";
                    //Setup data fields
                    txtData1.Text = currentScript.buildLength;
                    // Short numeric width, no caption.
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;

                    // Build length notes are copied line by line when present.
                    if (currentScript.buildLengthComment.Count > 0)
                    {
                        string[] srcomment12 = new string[currentScript.buildLengthComment.Count];
                        int index12 = 0;
                        foreach (string data in currentScript.buildLengthComment)
                        {
                            srcomment12[index12] = data;
                            index12++;
                        }
                        txtTagComment.Lines = srcomment12;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Turns until cancelled")
                {
                    //Setup heading
                    lblHeading1.Text = "Turns until cancelled";
                    // Turns until cancelled is a plain number.
                    lblTag.Text = "#LENGTH=";
                    //Setup data fields
                    txtData1.Text = currentScript.length;
                    // Short numeric width, no caption.
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;

                    // Length notes are copied line by line when present.
                    if (currentScript.lengthComment.Count > 0)
                    {
                        string[] srcomment13 = new string[currentScript.lengthComment.Count];
                        int index13 = 0;
                        foreach (string data in currentScript.lengthComment)
                        {
                            srcomment13[index13] = data;
                            index13++;
                        }
                        txtTagComment.Lines = srcomment13;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Map target")
                {
                    //Setup heading
                    lblHeading1.Text = "Map target";
                    // GOAL_POSITION can repeat. Column 1's Tag says which occurrence this row is.
                    // Convert.ToInt32 turns a null Tag into 0, so an untagged row shows the first
                    // one.
                    lblTag.Text = "#GOAL_POSITION=";
                    //Setup data fields
                    string[] temp1 = Util.getTagAsArray(currentScript.goalPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
                    // The Position enum names the parts of the split value. The value must split
                    // into at least as many parts as the highest index read here, or the access
                    // throws IndexOutOfRangeException.
                    txtData1.Text = temp1[(int)Position.x1];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "X";
                    // Caption one spacer after its box.
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp1[(int)Position.y1];
                    txtData2.Width = numberWidth;
                    // Two spacers between the X caption and the Y box keep the pairs apart.
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer + spacer;
                    lblData2.Text = "Y";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;
                    lblHeading2.Text = "Coordinate";
                    // The group heading is aligned over the first coordinate box.
                    lblHeading2.Left = txtData1.Left;

                    // Goal position notes are copied line by line when present.
                    if (currentScript.goalPositionComment.Count > 0)
                    {
                        string[] srcomment14 = new string[currentScript.goalPositionComment.Count];
                        int index14 = 0;
                        foreach (string data in currentScript.goalPositionComment)
                        {
                            srcomment14[index14] = data;
                            index14++;
                        }
                        txtTagComment.Lines = srcomment14;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Date")
                {
                    //Setup heading
                    lblHeading1.Text = "Date";
                    lblTag.Text = "#DATE=";
                    //Setup data fields
                    lblData1.Text = currentScript.date;
                    lblData1.Left = lblTag.Left + lblTag.Width + spacer;
                    // The button is placed from the label's width after the date text is set. With
                    // AutoSize on, a longer date pushes the button right.
                    cmdEditDate.Left = lblData1.Left + lblData1.Width + spacer + spacer;

                    // Date notes are copied line by line when present.
                    if (currentScript.dateComment.Count > 0)
                    {
                        string[] srcomment15 = new string[currentScript.dateComment.Count];
                        int index15 = 0;
                        foreach (string data in currentScript.dateComment)
                        {
                            srcomment15[index15] = data;
                            index15++;
                        }
                        txtTagComment.Lines = srcomment15;
                    }
                    // Only this branch makes cmdEditDate visible.
                    cmdEditDate.Visible = true;
                }
                else if (currentRow.Cells[0].Value.ToString() == "Steal from other plans?")
                {
                    //Setup heading
                    lblHeading1.Text = "Steal from other plans";
                    // Steal from other plans is a choice from Util.steal.
                    lblTag.Text = "#STEAL=";
                    //Setup data fields
                    SetComboData(cboData1, Util.steal, Util.getSteal(currentScript.steal));
                    // Combo follows the tag label.
                    cboData1.Left = lblTag.Left + lblTag.Width + spacer;
                    cboData1.Width = 220;

                    // Steal notes are copied line by line when present.
                    if (currentScript.stealComment.Count > 0)
                    {
                        string[] srcomment16 = new string[currentScript.stealComment.Count];
                        int index16 = 0;
                        foreach (string data in currentScript.stealComment)
                        {
                            srcomment16[index16] = data;
                            index16++;
                        }
                        txtTagComment.Lines = srcomment16;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Position under friendly control")
                {
                    //Setup heading
                    lblHeading1.Text = "Friendly position";
                    // FRIENDLY_POSITION can repeat; the row's Tag picks the occurrence, and a null
                    // Tag reads the first.
                    lblTag.Text = "#FRIENDLY_POSITION=";
                    //Setup data fields
                    string[] temp2 = Util.getTagAsArray(currentScript.friendlyPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
                    // Parts are read with Position indexes, so the value must split into enough
                    // parts for x1 and y1.
                    txtData1.Text = temp2[(int)Position.x1];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "X";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp2[(int)Position.y1];
                    txtData2.Width = numberWidth;
                    // Two spacers before the Y box, one before each caption.
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer + spacer;
                    lblData2.Text = "Y";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;
                    lblHeading2.Text = "Coordinate";
                    lblHeading2.Left = txtData1.Left;

                    // Friendly position notes are copied line by line when present.
                    if (currentScript.friendlyPositionComment.Count > 0)
                    {
                        string[] srcomment17 = new string[currentScript.friendlyPositionComment.Count];
                        int index17 = 0;
                        foreach (string data in currentScript.friendlyPositionComment)
                        {
                            srcomment17[index17] = data;
                            index17++;
                        }
                        txtTagComment.Lines = srcomment17;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Variable condition")
                {
                    //Setup heading
                    lblHeading1.Text = "Variable condition";
                    // This heading text is compared again after the branches to give txtData2 tab
                    // index 19, so the two strings must change together.
                    lblTag.Text = "#VARIABLE_CONDITION=";
                    //Setup data fields
                    string[] temp3 = Util.getTagAsArray(currentScript.variableCondition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
                    // The split value fills four controls by the Variable enum: country (who),
                    // alignment, percentage and surrendered flag. It must hold all four parts, or
                    // the reads below throw.
                    SetComboData(cboData1, Util.countries, Util.getCountryName(temp3[(int)Variable.who]));
                    cboData1.Left = lblTag.Left + lblTag.Width + spacer;
                    cboData1.Width = 130;
                    lblHeading2.Text = "Country";
                    lblHeading2.Left = cboData1.Left;
                    lblData1.Text = "is";
                    // The "is" caption sits between the two combos so the row reads as a sentence.
                    lblData1.Left = cboData1.Left + cboData1.Width + spacer;
                    SetComboData(cboData2, Util.alignment, Util.GetAlignment(temp3[(int)Variable.alignment]));
                    // Alignment combo follows "is" with one spacer.
                    cboData2.Left = lblData1.Left + lblData1.Width + spacer;
                    cboData2.Width = 60;
                    lblHeading3.Text = "Alignment";
                    lblHeading3.Left = cboData2.Left;
                    txtData2.Text = temp3[(int)Variable.percentage];
                    txtData2.Width = numberWidth;
                    // The percentage box follows the alignment combo by two spacers.
                    txtData2.Left = cboData2.Left + cboData2.Width + spacer + spacer;
                    // This caption carries both the % sign and the lead-in to the surrendered
                    // combo.
                    lblData2.Text = "%, and has";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;
                    // The surrendered flag comes from Util.surrendered through
                    // Util.getSurrendered.
                    SetComboData(cboData3, Util.surrendered, Util.getSurrendered(temp3[(int)Variable.surrendered]));
                    cboData3.Left = lblData2.Left + lblData2.Width + spacer;
                    cboData3.Width = 100;
                    lblHeading4.Text = "Surrendered flag";
                    lblHeading4.Left = cboData3.Left;

                    // Variable condition notes are copied line by line when present.
                    if (currentScript.variableConditionComment.Count > 0)
                    {
                        string[] srcomment18 = new string[currentScript.variableConditionComment.Count];
                        int index18 = 0;
                        foreach (string data in currentScript.variableConditionComment)
                        {
                            srcomment18[index18] = data;
                            index18++;
                        }
                        txtTagComment.Lines = srcomment18;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Tactical condition")
                {
                    //Setup heading
                    lblHeading1.Text = "Tactical condition";
                    // Tactical condition can repeat; the row's Tag picks the occurrence.
                    lblTag.Text = "#TACTICAL_CONDITION=";
                    //Setup data fields
                    string[] temp4 = Util.getTagAsArray(currentScript.tacticalCondition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
                    // Read with the Tactical enum, whose indexes are separate from Position's. The
                    // value needs x1, y1 and tacFlag parts.
                    txtData1.Text = temp4[(int)Tactical.x1];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "X";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp4[(int)Tactical.y1];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer + spacer;
                    lblData2.Text = "Y";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;
                    lblHeading2.Text = "Coordinate";
                    lblHeading2.Left = txtData1.Left;
                    // The tactical flag combo follows the Y caption by two spacers.
                    SetComboData(cboData1, Util.tactical, Util.getTactical(temp4[(int)Tactical.tacFlag]));
                    cboData1.Left = lblData2.Left + lblData2.Width + spacer + spacer;
                    cboData1.Width = 60;
                    lblHeading3.Text = "Tactical flag";
                    lblHeading3.Left = cboData1.Left;

                    // Tactical condition notes are copied line by line when present.
                    if (currentScript.tacticalConditionComment.Count > 0)
                    {
                        string[] srcomment19 = new string[currentScript.tacticalConditionComment.Count];
                        int index19 = 0;
                        foreach (string data in currentScript.tacticalConditionComment)
                        {
                            srcomment19[index19] = data;
                            index19++;
                        }
                        txtTagComment.Lines = srcomment19;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Activate position")
                {
                    //Setup heading
                    lblHeading1.Text = "Activate position";
                    // Activate position can repeat; the row's Tag picks the occurrence.
                    lblTag.Text = "#ACTIVATE_POSITION=";
                    //Setup data fields
                    string[] temp5 = Util.getTagAsArray(currentScript.activatePosition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
                    // One split value fills coordinate, range min/max, unit min/max and alignment
                    // by the Position enum, and must hold every part read here.
                    txtData1.Text = temp5[(int)Position.x1];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "X";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp5[(int)Position.y1];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer + spacer;
                    lblData2.Text = "Y";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;
                    lblHeading2.Text = "Coordinate";
                    lblHeading2.Left = txtData1.Left;
                    txtData3.Text = temp5[(int)Position.min];
                    txtData3.Width = numberWidth;
                    // The range pair starts two spacers after the Y caption.
                    txtData3.Left = lblData2.Left + lblData2.Width + spacer + spacer;
                    lblData3.Text = "min";
                    lblData3.Left = txtData3.Left + txtData3.Width + spacer;
                    txtData4.Text = temp5[(int)Position.max];
                    txtData4.Width = numberWidth;
                    txtData4.Left = lblData3.Left + lblData3.Width + spacer + spacer;
                    lblData4.Text = "max";
                    lblData4.Left = txtData4.Left + txtData4.Width + spacer;
                    lblHeading3.Text = "Range";
                    // The "Range" heading sits over the first range box.
                    lblHeading3.Left = txtData3.Left;
                    txtData5.Text = temp5[(int)Position.minUnit];
                    txtData5.Width = numberWidth;
                    // The unit pair follows the range pair in the same chain.
                    txtData5.Left = lblData4.Left + lblData4.Width + spacer + spacer;
                    lblData5.Text = "min";
                    lblData5.Left = txtData5.Left + txtData5.Width + spacer;
                    txtData6.Text = temp5[(int)Position.maxUnit];
                    txtData6.Width = numberWidth;
                    txtData6.Left = lblData5.Left + lblData5.Width + spacer + spacer;
                    lblData6.Text = "max";
                    lblData6.Left = txtData6.Left + txtData6.Width + spacer;
                    lblHeading4.Text = "Units";
                    lblHeading4.Left = txtData5.Left;
                    // The alignment combo ends the row, two spacers after the last caption.
                    SetComboData(cboData1, Util.alignment, Util.GetAlignment(temp5[(int)Position.alignment]));
                    cboData1.Left = lblData6.Left + lblData6.Width + spacer + spacer;
                    cboData1.Width = 65;
                    lblHeading5.Text = "Alignment";
                    lblHeading5.Left = cboData1.Left;

                    // Activate position notes are copied line by line when present.
                    if (currentScript.activatePositionComment.Count > 0)
                    {
                        string[] srcomment20 = new string[currentScript.activatePositionComment.Count];
                        int index20 = 0;
                        foreach (string data in currentScript.activatePositionComment)
                        {
                            srcomment20[index20] = data;
                            index20++;
                        }
                        txtTagComment.Lines = srcomment20;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Cancel position")
                {
                    //Setup heading
                    lblHeading1.Text = "Cancel position";
                    // Cancel position repeats the Activate position layout control for control, so
                    // the two should change together.
                    lblTag.Text = "#CANCEL_POSITION=";
                    //Setup data fields
                    string[] temp6 = Util.getTagAsArray(currentScript.cancelPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
                    // Same Position parts as Activate position; the value must hold all of them.
                    txtData1.Text = temp6[(int)Position.x1];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "X";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp6[(int)Position.y1];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer + spacer;
                    lblData2.Text = "Y";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;
                    lblHeading2.Text = "Coordinate";
                    lblHeading2.Left = txtData1.Left;
                    txtData3.Text = temp6[(int)Position.min];
                    txtData3.Width = numberWidth;
                    txtData3.Left = lblData2.Left + lblData2.Width + spacer + spacer;
                    lblData3.Text = "min";
                    lblData3.Left = txtData3.Left + txtData3.Width + spacer;
                    txtData4.Text = temp6[(int)Position.max];
                    txtData4.Width = numberWidth;
                    txtData4.Left = lblData3.Left + lblData3.Width + spacer + spacer;
                    lblData4.Text = "max";
                    lblData4.Left = txtData4.Left + txtData4.Width + spacer;
                    lblHeading3.Text = "Range";
                    lblHeading3.Left = txtData3.Left;
                    txtData5.Text = temp6[(int)Position.minUnit];
                    txtData5.Width = numberWidth;
                    txtData5.Left = lblData4.Left + lblData4.Width + spacer + spacer;
                    lblData5.Text = "min";
                    lblData5.Left = txtData5.Left + txtData5.Width + spacer;
                    txtData6.Text = temp6[(int)Position.maxUnit];
                    txtData6.Width = numberWidth;
                    txtData6.Left = lblData5.Left + lblData5.Width + spacer + spacer;
                    lblData6.Text = "max";
                    lblData6.Left = txtData6.Left + txtData6.Width + spacer;
                    lblHeading4.Text = "Units";
                    lblHeading4.Left = txtData5.Left;
                    // Alignment combo at the end of the row.
                    SetComboData(cboData1, Util.alignment, Util.GetAlignment(temp6[(int)Position.alignment]));
                    cboData1.Left = lblData6.Left + lblData6.Width + spacer + spacer;
                    cboData1.Width = 65;
                    lblHeading5.Text = "Alignment";
                    lblHeading5.Left = cboData1.Left;

                    // Cancel position notes are copied line by line when present.
                    if (currentScript.cancelPositionComment.Count > 0)
                    {
                        string[] srcomment21 = new string[currentScript.cancelPositionComment.Count];
                        int index21 = 0;
                        foreach (string data in currentScript.cancelPositionComment)
                        {
                            srcomment21[index21] = data;
                            index21++;
                        }
                        txtTagComment.Lines = srcomment21;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Target country")
                {
                    //Setup heading
                    lblHeading1.Text = "Target country";
                    // Target country uses the same country list and lookup as Country, reading
                    // diplomacyId.
                    lblTag.Text = "#DIPLOMATIC_ID=";
                    //Setup data fields
                    SetComboData(cboData1, Util.countries, Util.getCountryName(currentScript.diplomacyId));
                    // Combo follows the tag label.
                    cboData1.Left = lblTag.Left + lblTag.Width + spacer;
                    cboData1.Width = 130;

                    // Diplomacy notes are copied line by line when present.
                    if (currentScript.diplomacyIdComment.Count > 0)
                    {
                        string[] srcomment22 = new string[currentScript.diplomacyIdComment.Count];
                        int index22 = 0;
                        foreach (string data in currentScript.diplomacyIdComment)
                        {
                            srcomment22[index22] = data;
                            index22++;
                        }
                        txtTagComment.Lines = srcomment22;
                    }
                }

                else if (currentRow.Cells[0].Value.ToString() == "Fortify edge")
                {
                    //Setup heading
                    lblHeading1.Text = "Fortify edge";
                    // EDGE can repeat; the row's Tag picks the occurrence.
                    lblTag.Text = "#EDGE=";
                    //Setup data fields
                    SetComboData(cboData1, Util.edge, Util.getEdge(currentScript.edge[(int)currentRow.Cells[1].Tag]));
                    // Combo follows the tag label.
                    cboData1.Left = lblTag.Left + lblTag.Width + spacer;
                    cboData1.Width = 80;

                    // Edge notes are copied line by line when present.
                    if (currentScript.edgeComment.Count > 0)
                    {
                        string[] srcomment23 = new string[currentScript.edgeComment.Count];
                        int index23 = 0;
                        foreach (string data in currentScript.edgeComment)
                        {
                            srcomment23[index23] = data;
                            index23++;
                        }
                        txtTagComment.Lines = srcomment23;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.hq)
                {
                    //Setup heading
                    lblHeading1.Text = "Purchase HQ";
                    // The purchase and research branches from here on share one two-part layout: a
                    // chance box and a count box.
                    lblTag.Text = "#HQ=";
                    //Setup data fields
                    string[] temp7 = Util.getTagAsArray(currentScript.hq);
                    // The TwoVariable enum picks chance and units from the split value, so it must
                    // have both parts or the reads throw.
                    txtData1.Text = temp7[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    // The caption between the two boxes makes the row read as a sentence, e.g. "50
                    // % chance of purchasing 2 unit(s)".
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp7[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    // Here a single spacer separates the caption from the second box, unlike the
                    // two used in the coordinate rows.
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "unit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // HQ notes are copied line by line when present.
                    if (currentScript.hqComment.Count > 0)
                    {
                        string[] srcomment24 = new string[currentScript.hqComment.Count];
                        int index24 = 0;
                        foreach (string data in currentScript.hqComment)
                        {
                            srcomment24[index24] = data;
                            index24++;
                        }
                        txtTagComment.Lines = srcomment24;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.corps)
                {
                    //Setup heading
                    lblHeading1.Text = "Purchase corps";
                    lblTag.Text = "#CORPS=";
                    //Setup data fields
                    string[] temp8 = Util.getTagAsArray(currentScript.corps);
                    // Same chance-and-units split as HQ.
                    txtData1.Text = temp8[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp8[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "unit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Corps notes are copied line by line when present.
                    if (currentScript.corpsComment.Count > 0)
                    {
                        string[] srcomment25 = new string[currentScript.corpsComment.Count];
                        int index25 = 0;
                        foreach (string data in currentScript.corpsComment)
                        {
                            srcomment25[index25] = data;
                            index25++;
                        }
                        txtTagComment.Lines = srcomment25;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.army)
                {
                    //Setup heading
                    lblHeading1.Text = "Purchase armies";
                    lblTag.Text = "#ARMY=";
                    //Setup data fields
                    string[] temp9 = Util.getTagAsArray(currentScript.army);
                    // Same chance-and-units split as HQ.
                    txtData1.Text = temp9[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp9[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "unit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Army notes are copied line by line when present.
                    if (currentScript.armyComment.Count > 0)
                    {
                        string[] srcomment26 = new string[currentScript.armyComment.Count];
                        int index26 = 0;
                        foreach (string data in currentScript.armyComment)
                        {
                            srcomment26[index26] = data;
                            index26++;
                        }
                        txtTagComment.Lines = srcomment26;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.commando)
                {
                    //Setup heading
                    lblHeading1.Text = "Purchase commandos";
                    lblTag.Text = "#COMMANDO=";
                    //Setup data fields
                    string[] temp10 = Util.getTagAsArray(currentScript.commando);
                    // Same chance-and-units split as HQ.
                    txtData1.Text = temp10[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp10[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "unit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Commando notes are copied line by line when present.
                    if (currentScript.commandoComment.Count > 0)
                    {
                        string[] srcomment27 = new string[currentScript.commandoComment.Count];
                        int index27 = 0;
                        foreach (string data in currentScript.commandoComment)
                        {
                            srcomment27[index27] = data;
                            index27++;
                        }
                        txtTagComment.Lines = srcomment27;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.engineers)
                {
                    //Setup heading
                    lblHeading1.Text = "Purchase engineers";
                    lblTag.Text = "#ENGINEERS=";
                    //Setup data fields
                    string[] temp11 = Util.getTagAsArray(currentScript.engineer);
                    // Same chance-and-units split as HQ, reading the engineer field.
                    txtData1.Text = temp11[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp11[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "unit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Engineer notes are copied line by line when present.
                    if (currentScript.engineerComment.Count > 0)
                    {
                        string[] srcomment28 = new string[currentScript.engineerComment.Count];
                        int index28 = 0;
                        foreach (string data in currentScript.engineerComment)
                        {
                            srcomment28[index28] = data;
                            index28++;
                        }
                        txtTagComment.Lines = srcomment28;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.paratroops)
                {
                    //Setup heading
                    lblHeading1.Text = "Purchase paratroopers";
                    lblTag.Text = "#PARATROOPS=";
                    //Setup data fields
                    string[] temp12 = Util.getTagAsArray(currentScript.paratroops);
                    // Same chance-and-units split as HQ.
                    txtData1.Text = temp12[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp12[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "unit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Paratroop notes are copied line by line when present.
                    if (currentScript.paratroopsComment.Count > 0)
                    {
                        string[] srcomment29 = new string[currentScript.paratroopsComment.Count];
                        int index29 = 0;
                        foreach (string data in currentScript.paratroopsComment)
                        {
                            srcomment29[index29] = data;
                            index29++;
                        }
                        txtTagComment.Lines = srcomment29;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.anti_tank)
                {
                    //Setup heading
                    lblHeading1.Text = "Purchase anti tank";
                    // Research anti tank further down shows this same #ANTI_TANK= tag text. This
                    // branch is chosen by the Util.anti_tank label and reads antiTank.
                    lblTag.Text = "#ANTI_TANK=";
                    //Setup data fields
                    string[] temp13 = Util.getTagAsArray(currentScript.antiTank);
                    // Reads antiTank; the research branch further down reads at.
                    txtData1.Text = temp13[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp13[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "unit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Anti tank notes are copied line by line when present.
                    if (currentScript.antiTankComment.Count > 0)
                    {
                        string[] srcomment30 = new string[currentScript.antiTankComment.Count];
                        int index30 = 0;
                        foreach (string data in currentScript.antiTankComment)
                        {
                            srcomment30[index30] = data;
                            index30++;
                        }
                        txtTagComment.Lines = srcomment30;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.anti_air)
                {
                    //Setup heading
                    lblHeading1.Text = "Purchase anti aircraft";
                    lblTag.Text = "#ANTI_AIR=";
                    //Setup data fields
                    string[] temp14 = Util.getTagAsArray(currentScript.antiAir);
                    // Same chance-and-units split as HQ.
                    txtData1.Text = temp14[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp14[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "unit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Anti air notes are copied line by line when present.
                    if (currentScript.antiAirComment.Count > 0)
                    {
                        string[] srcomment31 = new string[currentScript.antiAirComment.Count];
                        int index31 = 0;
                        foreach (string data in currentScript.antiAirComment)
                        {
                            srcomment31[index31] = data;
                            index31++;
                        }
                        txtTagComment.Lines = srcomment31;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.artillery)
                {
                    // Artillery purchase and artillery research share one row label and one tag
                    // text. Only scriptType "PURCHASE" reads the artillery field; every other
                    // script type takes the else branch and reads arty.
                    if (currentScript.scriptType == "PURCHASE")
                    {
                        //Setup heading
                        lblHeading1.Text = "Purchase artillery";
                        // Purchase artillery reads the artillery field.
                        lblTag.Text = "#ARTILLERY=";
                        //Setup data fields
                        string[] temp15 = Util.getTagAsArray(currentScript.artillery);
                        txtData1.Text = temp15[(int)TwoVariable.chance];
                        txtData1.Width = numberWidth;
                        txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                        lblData1.Text = "% chance of purchasing";
                        lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                        txtData2.Text = temp15[(int)TwoVariable.units];
                        txtData2.Width = numberWidth;
                        txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                        lblData2.Text = "unit(s)";
                        lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                        // Purchase artillery notes come from artilleryComment.
                        if (currentScript.artilleryComment.Count > 0)
                        {
                            string[] srcomment32 = new string[currentScript.artilleryComment.Count];
                            int index32 = 0;
                            foreach (string data in currentScript.artilleryComment)
                            {
                                srcomment32[index32] = data;
                                index32++;
                            }
                            txtTagComment.Lines = srcomment32;
                        }
                    }
                    else
                    {
                        //Setup heading
                        lblHeading1.Text = "Research artillery science";
                        // Research artillery writes the same tag text but reads arty and labels
                        // the count as research chits.
                        lblTag.Text = "#ARTILLERY=";
                        //Setup data fields
                        string[] temp16 = Util.getTagAsArray(currentScript.arty);
                        txtData1.Text = temp16[(int)TwoVariable.chance];
                        txtData1.Width = numberWidth;
                        txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                        lblData1.Text = "% chance of purchasing";
                        lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                        txtData2.Text = temp16[(int)TwoVariable.units];
                        txtData2.Width = numberWidth;
                        txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                        // The count caption is what marks this as research rather than purchase.
                        lblData2.Text = "research chit(s)";
                        lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                        // Research artillery notes come from artyComment, not artilleryComment.
                        if (currentScript.artyComment.Count > 0)
                        {
                            string[] srcomment33 = new string[currentScript.artyComment.Count];
                            int index33 = 0;
                            foreach (string data in currentScript.artyComment)
                            {
                                srcomment33[index33] = data;
                                index33++;
                            }
                            txtTagComment.Lines = srcomment33;
                        }
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.rockets)
                {
                    // Purchase and research rockets share the label and the #ROCKETS= tag.
                    // scriptType decides which field is read and whether the caption says units or
                    // research chits.
                    if (currentScript.scriptType == "PURCHASE")
                    {
                        //Setup heading
                        lblHeading1.Text = "Purchase rockets";
                        // Purchase rockets reads the rockets field.
                        lblTag.Text = "#ROCKETS=";
                        //Setup data fields
                        string[] temp17 = Util.getTagAsArray(currentScript.rockets);
                        txtData1.Text = temp17[(int)TwoVariable.chance];
                        txtData1.Width = numberWidth;
                        txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                        lblData1.Text = "% chance of purchasing";
                        lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                        txtData2.Text = temp17[(int)TwoVariable.units];
                        txtData2.Width = numberWidth;
                        txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                        lblData2.Text = "unit(s)";
                        lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                        // Purchase rockets notes come from rocketsComment.
                        if (currentScript.rocketsComment.Count > 0)
                        {
                            string[] srcomment34 = new string[currentScript.rocketsComment.Count];
                            int index34 = 0;
                            foreach (string data in currentScript.rocketsComment)
                            {
                                srcomment34[index34] = data;
                                index34++;
                            }
                            txtTagComment.Lines = srcomment34;
                        }
                    }
                    else
                    {
                        //Setup heading
                        lblHeading1.Text = "Research rocketry";
                        // Research rockets writes the same tag text but reads rocketsResearch.
                        lblTag.Text = "#ROCKETS=";
                        //Setup data fields
                        string[] temp18 = Util.getTagAsArray(currentScript.rocketsResearch);
                        txtData1.Text = temp18[(int)TwoVariable.chance];
                        txtData1.Width = numberWidth;
                        txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                        lblData1.Text = "% chance of purchasing";
                        lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                        txtData2.Text = temp18[(int)TwoVariable.units];
                        txtData2.Width = numberWidth;
                        txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                        // The count caption is what marks this as research.
                        lblData2.Text = "research chit(s)";
                        lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                        // Research rockets notes come from rocketsResearchComment.
                        if (currentScript.rocketsResearchComment.Count > 0)
                        {
                            string[] srcomment35 = new string[currentScript.rocketsResearchComment.Count];
                            int index35 = 0;
                            foreach (string data in currentScript.rocketsResearchComment)
                            {
                                srcomment35[index35] = data;
                                index35++;
                            }
                            txtTagComment.Lines = srcomment35;
                        }
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.tank_group)
                {
                    //Setup heading
                    lblHeading1.Text = "Purchase tank groups";
                    lblTag.Text = "#TANK_GROUP=";
                    //Setup data fields
                    string[] temp19 = Util.getTagAsArray(currentScript.tankGroup);
                    // Same chance-and-units split as HQ.
                    txtData1.Text = temp19[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp19[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "unit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Tank group notes are copied line by line when present.
                    if (currentScript.tankGroupComment.Count > 0)
                    {
                        string[] srcomment36 = new string[currentScript.tankGroupComment.Count];
                        int index36 = 0;
                        foreach (string data in currentScript.tankGroupComment)
                        {
                            srcomment36[index36] = data;
                            index36++;
                        }
                        txtTagComment.Lines = srcomment36;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.air_fleet)
                {
                    //Setup heading
                    lblHeading1.Text = "Purchase air fleets";
                    lblTag.Text = "#AIR_FLEET=";
                    //Setup data fields
                    string[] temp20 = Util.getTagAsArray(currentScript.airFleet);
                    // Same chance-and-units split as HQ.
                    txtData1.Text = temp20[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp20[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "unit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Air fleet notes are copied line by line when present.
                    if (currentScript.airFleetComment.Count > 0)
                    {
                        string[] srcomment37 = new string[currentScript.airFleetComment.Count];
                        int index37 = 0;
                        foreach (string data in currentScript.airFleetComment)
                        {
                            srcomment37[index37] = data;
                            index37++;
                        }
                        txtTagComment.Lines = srcomment37;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.tactical_bombers)
                {
                    //Setup heading
                    lblHeading1.Text = "Purchase tactical bombers";
                    lblTag.Text = "#TACTICAL_BOMBERS=";
                    //Setup data fields
                    string[] temp21 = Util.getTagAsArray(currentScript.tacticalBombers);
                    // Same chance-and-units split as HQ.
                    txtData1.Text = temp21[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp21[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "unit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Tactical bomber notes are copied line by line when present.
                    if (currentScript.tacticalBombersComment.Count > 0)
                    {
                        string[] srcomment38 = new string[currentScript.tacticalBombersComment.Count];
                        int index38 = 0;
                        foreach (string data in currentScript.tacticalBombersComment)
                        {
                            srcomment38[index38] = data;
                            index38++;
                        }
                        txtTagComment.Lines = srcomment38;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.strategic_bombers)
                {
                    //Setup heading
                    lblHeading1.Text = "Purchase strategic bombers";
                    lblTag.Text = "#STRATEGIC_BOMBERS=";
                    //Setup data fields
                    string[] temp22 = Util.getTagAsArray(currentScript.strategicBombers);
                    // Same chance-and-units split as HQ.
                    txtData1.Text = temp22[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp22[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "unit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Strategic bomber notes are copied line by line when present.
                    if (currentScript.strategicBombersComment.Count > 0)
                    {
                        string[] srcomment39 = new string[currentScript.strategicBombersComment.Count];
                        int index39 = 0;
                        foreach (string data in currentScript.strategicBombersComment)
                        {
                            srcomment39[index39] = data;
                            index39++;
                        }
                        txtTagComment.Lines = srcomment39;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.battleship)
                {
                    //Setup heading
                    lblHeading1.Text = "Purchase battleship";
                    lblTag.Text = "#BATTLESHIP=";
                    //Setup data fields
                    string[] temp23 = Util.getTagAsArray(currentScript.battleship);
                    // Same chance-and-units split as HQ.
                    txtData1.Text = temp23[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp23[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "unit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Battleship notes are copied line by line when present.
                    if (currentScript.battleshipComment.Count > 0)
                    {
                        string[] srcomment40 = new string[currentScript.battleshipComment.Count];
                        int index40 = 0;
                        foreach (string data in currentScript.battleshipComment)
                        {
                            srcomment40[index40] = data;
                            index40++;
                        }
                        txtTagComment.Lines = srcomment40;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.carrier)
                {
                    //Setup heading
                    lblHeading1.Text = "Purchase carriers";
                    lblTag.Text = "#CARRIER=";
                    //Setup data fields
                    string[] temp24 = Util.getTagAsArray(currentScript.carrier);
                    // Same chance-and-units split as HQ.
                    txtData1.Text = temp24[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp24[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "unit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Carrier notes are copied line by line when present.
                    if (currentScript.carrierComment.Count > 0)
                    {
                        string[] srcomment41 = new string[currentScript.carrierComment.Count];
                        int index41 = 0;
                        foreach (string data in currentScript.carrierComment)
                        {
                            srcomment41[index41] = data;
                            index41++;
                        }
                        txtTagComment.Lines = srcomment41;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.cruiser)
                {
                    //Setup heading
                    lblHeading1.Text = "Purchase cruisers";
                    lblTag.Text = "#CRUISER=";
                    //Setup data fields
                    string[] temp25 = Util.getTagAsArray(currentScript.cruiser);
                    // Same chance-and-units split as HQ.
                    txtData1.Text = temp25[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp25[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "unit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Cruiser notes are copied line by line when present.
                    if (currentScript.cruiserComment.Count > 0)
                    {
                        string[] srcomment42 = new string[currentScript.cruiserComment.Count];
                        int index42 = 0;
                        foreach (string data in currentScript.cruiserComment)
                        {
                            srcomment42[index42] = data;
                            index42++;
                        }
                        txtTagComment.Lines = srcomment42;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.destroyer)
                {
                    //Setup heading
                    lblHeading1.Text = "Purchase destroyers";
                    lblTag.Text = "#DESTROYER=";
                    //Setup data fields
                    string[] temp26 = Util.getTagAsArray(currentScript.destroyer);
                    // Same chance-and-units split as HQ.
                    txtData1.Text = temp26[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp26[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "unit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Destroyer notes are copied line by line when present.
                    if (currentScript.destroyerComment.Count > 0)
                    {
                        string[] srcomment43 = new string[currentScript.destroyerComment.Count];
                        int index43 = 0;
                        foreach (string data in currentScript.destroyerComment)
                        {
                            srcomment43[index43] = data;
                            index43++;
                        }
                        txtTagComment.Lines = srcomment43;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.sub)
                {
                    //Setup heading
                    lblHeading1.Text = "Purchase subs";
                    lblTag.Text = "#SUB=";
                    //Setup data fields
                    string[] temp27 = Util.getTagAsArray(currentScript.sub);
                    // Same chance-and-units split as HQ.
                    txtData1.Text = temp27[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp27[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "unit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Sub notes are copied line by line when present.
                    if (currentScript.subComment.Count > 0)
                    {
                        string[] srcomment44 = new string[currentScript.subComment.Count];
                        int index44 = 0;
                        foreach (string data in currentScript.subComment)
                        {
                            srcomment44[index44] = data;
                            index44++;
                        }
                        txtTagComment.Lines = srcomment44;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.infantry_weapons)
                {
                    //Setup heading
                    lblHeading1.Text = "Research infantry";
                    // The research branches from here on use the same two-part split, with the
                    // count captioned as research chits.
                    lblTag.Text = "#INFANTRY=";
                    //Setup data fields
                    string[] temp28 = Util.getTagAsArray(currentScript.inf);
                    // The TwoVariable parts are read from inf.
                    txtData1.Text = temp28[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp28[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "research chit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Infantry notes are copied line by line when present.
                    if (currentScript.infComment.Count > 0)
                    {
                        string[] srcomment45 = new string[currentScript.infComment.Count];
                        int index45 = 0;
                        foreach (string data in currentScript.infComment)
                        {
                            srcomment45[index45] = data;
                            index45++;
                        }
                        txtTagComment.Lines = srcomment45;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.heavy_tanks)
                {
                    //Setup heading
                    lblHeading1.Text = "Research heavy tanks";
                    lblTag.Text = "#HEAVY_TANKS=";
                    //Setup data fields
                    string[] temp29 = Util.getTagAsArray(currentScript.htank);
                    // The TwoVariable parts are read from htank.
                    txtData1.Text = temp29[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp29[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "research chit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Heavy tank notes are copied line by line when present.
                    if (currentScript.htankComment.Count > 0)
                    {
                        string[] srcomment46 = new string[currentScript.htankComment.Count];
                        int index46 = 0;
                        foreach (string data in currentScript.htankComment)
                        {
                            srcomment46[index46] = data;
                            index46++;
                        }
                        txtTagComment.Lines = srcomment46;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.jets)
                {
                    //Setup heading
                    lblHeading1.Text = "Research jets";
                    lblTag.Text = "#JETS=";
                    //Setup data fields
                    string[] temp30 = Util.getTagAsArray(currentScript.jet);
                    // The TwoVariable parts are read from jet.
                    txtData1.Text = temp30[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp30[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "research chit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Jet notes are copied line by line when present.
                    if (currentScript.jetComment.Count > 0)
                    {
                        string[] srcomment47 = new string[currentScript.jetComment.Count];
                        int index47 = 0;
                        foreach (string data in currentScript.jetComment)
                        {
                            srcomment47[index47] = data;
                            index47++;
                        }
                        txtTagComment.Lines = srcomment47;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.heavy_bombers)
                {
                    //Setup heading
                    lblHeading1.Text = "Research heavy bombers";
                    lblTag.Text = "#HEAVY_BOMBERS=";
                    //Setup data fields
                    string[] temp31 = Util.getTagAsArray(currentScript.hbomber);
                    // The TwoVariable parts are read from hbomber.
                    txtData1.Text = temp31[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp31[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "research chit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Heavy bomber notes are copied line by line when present.
                    if (currentScript.hbomberComment.Count > 0)
                    {
                        string[] srcomment48 = new string[currentScript.hbomberComment.Count];
                        int index48 = 0;
                        foreach (string data in currentScript.hbomberComment)
                        {
                            srcomment48[index48] = data;
                            index48++;
                        }
                        txtTagComment.Lines = srcomment48;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.gun_laying_radar)
                {
                    //Setup heading
                    lblHeading1.Text = "Research gun laying radar";
                    lblTag.Text = "#GUN_LAYING_RADAR=";
                    //Setup data fields
                    string[] temp32 = Util.getTagAsArray(currentScript.gunRadar);
                    // The TwoVariable parts are read from gunRadar.
                    txtData1.Text = temp32[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp32[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "research chit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Gun laying radar notes are copied line by line when present.
                    if (currentScript.gunRadarComment.Count > 0)
                    {
                        string[] srcomment49 = new string[currentScript.gunRadarComment.Count];
                        int index49 = 0;
                        foreach (string data in currentScript.gunRadarComment)
                        {
                            srcomment49[index49] = data;
                            index49++;
                        }
                        txtTagComment.Lines = srcomment49;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.long_range_aircraft)
                {
                    //Setup heading
                    lblHeading1.Text = "Research long range aircraft";
                    lblTag.Text = "#LONG_RANGE_AIRCRAFT=";
                    //Setup data fields
                    string[] temp33 = Util.getTagAsArray(currentScript.lrAir);
                    // The TwoVariable parts are read from lrAir.
                    txtData1.Text = temp33[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp33[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "research chit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Long range aircraft notes are copied line by line when present.
                    if (currentScript.lrAirComment.Count > 0)
                    {
                        string[] srcomment50 = new string[currentScript.lrAirComment.Count];
                        int index50 = 0;
                        foreach (string data in currentScript.lrAirComment)
                        {
                            srcomment50[index50] = data;
                            index50++;
                        }
                        txtTagComment.Lines = srcomment50;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.advanced_subs)
                {
                    //Setup heading
                    lblHeading1.Text = "Research advanced subs";
                    lblTag.Text = "#ADVANCED_SUBS=";
                    //Setup data fields
                    string[] temp34 = Util.getTagAsArray(currentScript.advSub);
                    // The TwoVariable parts are read from advSub.
                    txtData1.Text = temp34[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp34[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "research chit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Advanced sub notes are copied line by line when present.
                    if (currentScript.advSubComment.Count > 0)
                    {
                        string[] srcomment51 = new string[currentScript.advSubComment.Count];
                        int index51 = 0;
                        foreach (string data in currentScript.advSubComment)
                        {
                            srcomment51[index51] = data;
                            index51++;
                        }
                        txtTagComment.Lines = srcomment51;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.anti_tank_weapons)
                {
                    //Setup heading
                    lblHeading1.Text = "Research anti tank";
                    // Writes the same tag text as the anti tank purchase branch. The two are told
                    // apart only by their row labels (Util.anti_tank and Util.anti_tank_weapons),
                    // so those constants must stay distinct.
                    lblTag.Text = "#ANTI_TANK=";
                    //Setup data fields
                    string[] temp35 = Util.getTagAsArray(currentScript.at);
                    // The TwoVariable parts are read from at, not antiTank.
                    txtData1.Text = temp35[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp35[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "research chit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Research anti tank notes come from atComment.
                    if (currentScript.atComment.Count > 0)
                    {
                        string[] srcomment52 = new string[currentScript.atComment.Count];
                        int index52 = 0;
                        foreach (string data in currentScript.atComment)
                        {
                            srcomment52[index52] = data;
                            index52++;
                        }
                        txtTagComment.Lines = srcomment52;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.motorization)
                {
                    //Setup heading
                    lblHeading1.Text = "Research motorization";
                    lblTag.Text = "#MOTORIZATION=";
                    //Setup data fields
                    string[] temp36 = Util.getTagAsArray(currentScript.mot);
                    // The TwoVariable parts are read from mot.
                    txtData1.Text = temp36[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp36[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "research chit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Motorization notes are copied line by line when present.
                    if (currentScript.motComment.Count > 0)
                    {
                        string[] srcomment53 = new string[currentScript.motComment.Count];
                        int index53 = 0;
                        foreach (string data in currentScript.motComment)
                        {
                            srcomment53[index53] = data;
                            index53++;
                        }
                        txtTagComment.Lines = srcomment53;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.anti_submarine_warfare)
                {
                    //Setup heading
                    lblHeading1.Text = "Research anti submarine warfare";
                    lblTag.Text = "#ANTI_SUBMARINE=";
                    //Setup data fields
                    string[] temp37 = Util.getTagAsArray(currentScript.asw);
                    // The TwoVariable parts are read from asw.
                    txtData1.Text = temp37[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp37[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "research chit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Anti submarine notes are copied line by line when present.
                    if (currentScript.aswComment.Count > 0)
                    {
                        string[] srcomment54 = new string[currentScript.aswComment.Count];
                        int index54 = 0;
                        foreach (string data in currentScript.aswComment)
                        {
                            srcomment54[index54] = data;
                            index54++;
                        }
                        txtTagComment.Lines = srcomment54;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.anti_aircraft_radar)
                {
                    //Setup heading
                    lblHeading1.Text = "Research anti aircraft radar";
                    lblTag.Text = "#ANTI_AIRCRAFT_RADAR=";
                    //Setup data fields
                    string[] temp38 = Util.getTagAsArray(currentScript.aaRadar);
                    // The TwoVariable parts are read from aaRadar.
                    txtData1.Text = temp38[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp38[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "research chit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Anti aircraft radar notes are copied line by line when present.
                    if (currentScript.aaRadarComment.Count > 0)
                    {
                        string[] srcomment55 = new string[currentScript.aaRadarComment.Count];
                        int index55 = 0;
                        foreach (string data in currentScript.aaRadarComment)
                        {
                            srcomment55[index55] = data;
                            index55++;
                        }
                        txtTagComment.Lines = srcomment55;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.amphibious_warfare)
                {
                    //Setup heading
                    lblHeading1.Text = "Research amphibious warfare";
                    lblTag.Text = "#AMPHIBIOUS_WARFARE=";
                    //Setup data fields
                    string[] temp39 = Util.getTagAsArray(currentScript.amph);
                    // The TwoVariable parts are read from amph.
                    txtData1.Text = temp39[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp39[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "research chit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Amphibious warfare notes are copied line by line when present.
                    if (currentScript.amphComment.Count > 0)
                    {
                        string[] srcomment56 = new string[currentScript.amphComment.Count];
                        int index56 = 0;
                        foreach (string data in currentScript.amphComment)
                        {
                            srcomment56[index56] = data;
                            index56++;
                        }
                        txtTagComment.Lines = srcomment56;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.intelligence)
                {
                    //Setup heading
                    lblHeading1.Text = "Research intelligence";
                    lblTag.Text = "#INTELLIGENCE=";
                    //Setup data fields
                    string[] temp40 = Util.getTagAsArray(currentScript.intel);
                    // The TwoVariable parts are read from intel.
                    txtData1.Text = temp40[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp40[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "research chit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Intelligence notes are copied line by line when present.
                    if (currentScript.intelComment.Count > 0)
                    {
                        string[] srcomment57 = new string[currentScript.intelComment.Count];
                        int index57 = 0;
                        foreach (string data in currentScript.intelComment)
                        {
                            srcomment57[index57] = data;
                            index57++;
                        }
                        txtTagComment.Lines = srcomment57;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.infrastructure)
                {
                    //Setup heading
                    lblHeading1.Text = "Research infrastructure";
                    lblTag.Text = "#INFRASTRUCTURE=";
                    //Setup data fields
                    string[] temp41 = Util.getTagAsArray(currentScript.infra);
                    // The TwoVariable parts are read from infra.
                    txtData1.Text = temp41[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp41[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "research chit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Infrastructure notes are copied line by line when present.
                    if (currentScript.infraComment.Count > 0)
                    {
                        string[] srcomment58 = new string[currentScript.infraComment.Count];
                        int index58 = 0;
                        foreach (string data in currentScript.infraComment)
                        {
                            srcomment58[index58] = data;
                            index58++;
                        }
                        txtTagComment.Lines = srcomment58;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.production_technology)
                {
                    //Setup heading
                    lblHeading1.Text = "Research production";
                    lblTag.Text = "#PRODUCTION=";
                    //Setup data fields
                    string[] temp42 = Util.getTagAsArray(currentScript.prod);
                    // The TwoVariable parts are read from prod.
                    txtData1.Text = temp42[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp42[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "research chit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Production notes are copied line by line when present.
                    if (currentScript.prodComment.Count > 0)
                    {
                        string[] srcomment59 = new string[currentScript.prodComment.Count];
                        int index59 = 0;
                        foreach (string data in currentScript.prodComment)
                        {
                            srcomment59[index59] = data;
                            index59++;
                        }
                        txtTagComment.Lines = srcomment59;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == Util.industrial_technology)
                {
                    //Setup heading
                    lblHeading1.Text = "Research industrial";
                    lblTag.Text = "#INDUSTRIAL=";
                    //Setup data fields
                    string[] temp43 = Util.getTagAsArray(currentScript.indust);
                    // The TwoVariable parts are read from indust.
                    txtData1.Text = temp43[(int)TwoVariable.chance];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance of purchasing";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp43[(int)TwoVariable.units];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer;
                    lblData2.Text = "research chit(s)";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // Industrial notes are copied line by line when present.
                    if (currentScript.industComment.Count > 0)
                    {
                        string[] srcomment60 = new string[currentScript.industComment.Count];
                        int index60 = 0;
                        foreach (string data in currentScript.industComment)
                        {
                            srcomment60[index60] = data;
                            index60++;
                        }
                        txtTagComment.Lines = srcomment60;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "AI type this event applies to")
                {
                    //Setup heading
                    lblHeading1.Text = "AI type this event applies to";
                    // The AI type is chosen from Util.ai through Util.getAI.
                    lblTag.Text = "#AI=";
                    //Setup data fields
                    SetComboData(cboData1, Util.ai, Util.getAI(currentScript.ai));
                    // Combo follows the tag label.
                    cboData1.Left = lblTag.Left + lblTag.Width + spacer;
                    cboData1.Width = 70;

                    // AI notes are copied line by line when present.
                    if (currentScript.aiComment.Count > 0)
                    {
                        string[] srcomment61 = new string[currentScript.aiComment.Count];
                        int index61 = 0;
                        foreach (string data in currentScript.aiComment)
                        {
                            srcomment61[index61] = data;
                            index61++;
                        }
                        txtTagComment.Lines = srcomment61;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Activation percentage change towards")
                {
                    //Setup heading
                    lblHeading1.Text = "Act. change";
                    // The short main heading leaves room; the full wording goes in the group
                    // headings below.
                    lblTag.Text = "#ACTIVATION=";
                    //Setup data fields
                    string[] temp44 = Util.getTagAsArray(currentScript.activation);
                    // The Atp enum picks min, max and alignment from the split value, which must
                    // hold all three.
                    txtData1.Text = temp44[(int)Atp.min];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "min";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp44[(int)Atp.max];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer + spacer;
                    lblData2.Text = "max";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;
                    lblHeading2.Text = "Activation % change";
                    lblHeading2.Left = txtData1.Left;
                    // The alignment combo sits under the "towards" heading, completing "change
                    // towards Axis/Allied".
                    SetComboData(cboData1, Util.alignment, Util.GetAlignment(temp44[(int)Atp.alignment]));
                    cboData1.Left = lblData2.Left + lblData2.Width + spacer + spacer;
                    cboData1.Width = 70;
                    lblHeading3.Text = "towards";
                    lblHeading3.Left = cboData1.Left;

                    // Activation notes are copied line by line when present.
                    if (currentScript.activationComment.Count > 0)
                    {
                        string[] srcomment62 = new string[currentScript.activationComment.Count];
                        int index62 = 0;
                        foreach (string data in currentScript.activationComment)
                        {
                            srcomment62[index62] = data;
                            index62++;
                        }
                        txtTagComment.Lines = srcomment62;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Transfer country")
                {
                    //Setup heading
                    lblHeading1.Text = "Transfer country";
                    // Transfer country uses the shared country list and lookup.
                    lblTag.Text = "#TRANSFER_ID=";
                    //Setup data fields
                    SetComboData(cboData1, Util.countries, Util.getCountryName(currentScript.transferId));
                    // Combo follows the tag label.
                    cboData1.Left = lblTag.Left + lblTag.Width + spacer;
                    cboData1.Width = 130;

                    // Transfer notes are copied line by line when present.
                    if (currentScript.transferIdComment.Count > 0)
                    {
                        string[] srcomment63 = new string[currentScript.transferIdComment.Count];
                        int index63 = 0;
                        foreach (string data in currentScript.transferIdComment)
                        {
                            srcomment63[index63] = data;
                            index63++;
                        }
                        txtTagComment.Lines = srcomment63;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Country trigger")
                {
                    //Setup heading
                    lblHeading1.Text = "Country trigger";
                    lblTag.Text = "#COUNTRY_ID_TRIGGER=";
                    //Setup data fields
                    txtData1.Text = currentScript.countryIdTrigger;
                    // A single percentage with an explanatory caption after it.
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance that the event will occur";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;

                    // Country trigger notes are copied line by line when present.
                    if (currentScript.countryIdTriggerComment.Count > 0)
                    {
                        string[] srcomment64 = new string[currentScript.countryIdTriggerComment.Count];
                        int index64 = 0;
                        foreach (string data in currentScript.countryIdTriggerComment)
                        {
                            srcomment64[index64] = data;
                            index64++;
                        }
                        txtTagComment.Lines = srcomment64;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Percentage")
                {
                    //Setup heading
                    lblHeading1.Text = "Percentage";
                    lblTag.Text = "#PERCENTAGE=";
                    //Setup data fields
                    txtData1.Text = currentScript.percentage;
                    // A single percentage; the caption states what it limits.
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% of MPP transferable via convoy";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;

                    // Percentage notes are copied line by line when present.
                    if (currentScript.percentageComment.Count > 0)
                    {
                        string[] srcomment65 = new string[currentScript.percentageComment.Count];
                        int index65 = 0;
                        foreach (string data in currentScript.percentageComment)
                        {
                            srcomment65[index65] = data;
                            index65++;
                        }
                        txtTagComment.Lines = srcomment65;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Transfer trigger")
                {
                    //Setup heading
                    lblHeading1.Text = "Transfer trigger";
                    lblTag.Text = "#TRANSFER_ID_TRIGGER=";
                    //Setup data fields
                    txtData1.Text = currentScript.transferIdTrigger;
                    // A single percentage, same layout as Country trigger.
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance that the event will occur";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;

                    // Transfer trigger notes are copied line by line when present.
                    if (currentScript.transferIdTriggerComment.Count > 0)
                    {
                        string[] srcomment66 = new string[currentScript.transferIdTriggerComment.Count];
                        int index66 = 0;
                        foreach (string data in currentScript.transferIdTriggerComment)
                        {
                            srcomment66[index66] = data;
                            index66++;
                        }
                        txtTagComment.Lines = srcomment66;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Max percentage")
                {
                    //Setup heading
                    lblHeading1.Text = "Max percentage";
                    lblTag.Text = "#MAX_PERCENTAGE=";
                    //Setup data fields
                    txtData1.Text = currentScript.maxPercentage;
                    // A single percentage giving the cap.
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "max % MPP transferable via convoy";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;

                    // Max percentage notes are copied line by line when present.
                    if (currentScript.maxPercentageComment.Count > 0)
                    {
                        string[] srcomment67 = new string[currentScript.maxPercentageComment.Count];
                        int index67 = 0;
                        foreach (string data in currentScript.maxPercentageComment)
                        {
                            srcomment67[index67] = data;
                            index67++;
                        }
                        txtTagComment.Lines = srcomment67;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Spring reduction")
                {
                    //Setup heading
                    lblHeading1.Text = "Spring reduction";
                    // The four season reductions share one layout and caption; only the field and
                    // tag differ.
                    lblTag.Text = "#SPRING_REDUCTION=";
                    //Setup data fields
                    txtData1.Text = currentScript.springReduction;
                    // Short numeric box followed by the shared season caption.
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% reduction for this season";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;

                    // Spring notes are copied line by line when present.
                    if (currentScript.springReductionComment.Count > 0)
                    {
                        string[] srcomment68 = new string[currentScript.springReductionComment.Count];
                        int index68 = 0;
                        foreach (string data in currentScript.springReductionComment)
                        {
                            srcomment68[index68] = data;
                            index68++;
                        }
                        txtTagComment.Lines = srcomment68;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Summer reduction")
                {
                    //Setup heading
                    lblHeading1.Text = "Summer reduction";
                    lblTag.Text = "#SUMMER_REDUCTION=";
                    //Setup data fields
                    txtData1.Text = currentScript.summerReduction;
                    // Same layout as spring, reading summerReduction.
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% reduction for this season";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;

                    // Summer notes are copied line by line when present.
                    if (currentScript.summerReductionComment.Count > 0)
                    {
                        string[] srcomment69 = new string[currentScript.summerReductionComment.Count];
                        int index69 = 0;
                        foreach (string data in currentScript.summerReductionComment)
                        {
                            srcomment69[index69] = data;
                            index69++;
                        }
                        txtTagComment.Lines = srcomment69;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Fall reduction")
                {
                    //Setup heading
                    lblHeading1.Text = "Fall reduction";
                    lblTag.Text = "#FALL_REDUCTION=";
                    //Setup data fields
                    txtData1.Text = currentScript.fallReduction;
                    // Same layout as spring, reading fallReduction.
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% reduction for this season";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;

                    // Fall notes are copied line by line when present.
                    if (currentScript.fallReductionComment.Count > 0)
                    {
                        string[] srcomment70 = new string[currentScript.fallReductionComment.Count];
                        int index70 = 0;
                        foreach (string data in currentScript.fallReductionComment)
                        {
                            srcomment70[index70] = data;
                            index70++;
                        }
                        txtTagComment.Lines = srcomment70;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Winter reduction")
                {
                    //Setup heading
                    lblHeading1.Text = "Winter reduction";
                    lblTag.Text = "#WINTER_REDUCTION=";
                    //Setup data fields
                    txtData1.Text = currentScript.winterReduction;
                    // Same layout as spring, reading winterReduction.
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% reduction for this season";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;

                    // Winter notes are copied line by line when present.
                    if (currentScript.winterReductionComment.Count > 0)
                    {
                        string[] srcomment71 = new string[currentScript.winterReductionComment.Count];
                        int index71 = 0;
                        foreach (string data in currentScript.winterReductionComment)
                        {
                            srcomment71[index71] = data;
                            index71++;
                        }
                        txtTagComment.Lines = srcomment71;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Source port")
                {
                    //Setup heading
                    lblHeading1.Text = "Source port";
                    lblTag.Text = "#SOURCE_PORT=";
                    //Setup data fields
                    string[] temp45 = Util.getTagAsArray(currentScript.sourcePort);
                    // The port is a single value, not indexed by the row's Tag, and is split with
                    // the Reinforce enum.
                    txtData1.Text = temp45[(int)Reinforce.x1];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "X";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp45[(int)Reinforce.y1];
                    txtData2.Width = numberWidth;
                    // Two spacers before the Y box.
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer + spacer;
                    lblData2.Text = "Y";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;
                    lblHeading2.Text = "Coordinate";
                    lblHeading2.Left = txtData1.Left;

                    // Source port notes are copied line by line when present.
                    if (currentScript.sourcePortComment.Count > 0)
                    {
                        string[] srcomment72 = new string[currentScript.sourcePortComment.Count];
                        int index72 = 0;
                        foreach (string data in currentScript.sourcePortComment)
                        {
                            srcomment72[index72] = data;
                            index72++;
                        }
                        txtTagComment.Lines = srcomment72;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Destination port")
                {
                    //Setup heading
                    lblHeading1.Text = "Destination port";
                    lblTag.Text = "#DESTINATION_PORT=";
                    //Setup data fields
                    string[] temp46 = Util.getTagAsArray(currentScript.destinationPort);
                    // Same Reinforce split as the source port.
                    txtData1.Text = temp46[(int)Reinforce.x1];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "X";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp46[(int)Reinforce.y1];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer + spacer;
                    lblData2.Text = "Y";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;
                    lblHeading2.Text = "Coordinate";
                    lblHeading2.Left = txtData1.Left;

                    // Destination port notes are copied line by line when present.
                    if (currentScript.destinationPortComment.Count > 0)
                    {
                        string[] srcomment73 = new string[currentScript.destinationPortComment.Count];
                        int index73 = 0;
                        foreach (string data in currentScript.destinationPortComment)
                        {
                            srcomment73[index73] = data;
                            index73++;
                        }
                        txtTagComment.Lines = srcomment73;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Waypoint")
                {
                    //Setup heading
                    lblHeading1.Text = "Waypoint";
                    // WAYPOINT can repeat; the row's Tag picks the occurrence, and a null Tag
                    // reads the first.
                    lblTag.Text = "#WAYPOINT=";
                    //Setup data fields
                    string[] temp47 = Util.getTagAsArray(currentScript.waypoint[Convert.ToInt32(currentRow.Cells[1].Tag)]);
                    // Only the coordinate parts of the Position split are shown.
                    txtData1.Text = temp47[(int)Position.x1];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "X";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp47[(int)Position.y1];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer + spacer;
                    lblData2.Text = "Y";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;
                    lblHeading2.Text = "Coordinate";
                    lblHeading2.Left = txtData1.Left;

                    // Waypoint notes are copied line by line when present.
                    if (currentScript.waypointComment.Count > 0)
                    {
                        string[] srcomment74 = new string[currentScript.waypointComment.Count];
                        int index74 = 0;
                        foreach (string data in currentScript.waypointComment)
                        {
                            srcomment74[index74] = data;
                            index74++;
                        }
                        txtTagComment.Lines = srcomment74;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Land percentage")
                {
                    //Setup heading
                    lblHeading1.Text = "Land percentage";
                    lblTag.Text = "#LAND_PERCENTAGE=";
                    //Setup data fields
                    txtData1.Text = currentScript.landPercentage;
                    // A single percentage with an explanatory caption.
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance for any land unit to become a free unit";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;

                    // Land percentage notes are copied line by line when present.
                    if (currentScript.landPercentageComment.Count > 0)
                    {
                        string[] srcomment75 = new string[currentScript.landPercentageComment.Count];
                        int index75 = 0;
                        foreach (string data in currentScript.landPercentageComment)
                        {
                            srcomment75[index75] = data;
                            index75++;
                        }
                        txtTagComment.Lines = srcomment75;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Naval percentage")
                {
                    //Setup heading
                    lblHeading1.Text = "Naval percentage";
                    lblTag.Text = "#NAVAL_PERCENTAGE=";
                    //Setup data fields
                    txtData1.Text = currentScript.navalPercentage;
                    // A single percentage with an explanatory caption.
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "% chance for any naval unit to become a free unit";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;

                    // Naval percentage notes are copied line by line when present.
                    if (currentScript.navalPercentageComment.Count > 0)
                    {
                        string[] srcomment76 = new string[currentScript.navalPercentageComment.Count];
                        int index76 = 0;
                        foreach (string data in currentScript.navalPercentageComment)
                        {
                            srcomment76[index76] = data;
                            index76++;
                        }
                        txtTagComment.Lines = srcomment76;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Delay")
                {
                    //Setup heading
                    lblHeading1.Text = "Delay";
                    lblTag.Text = "#DELAY=";
                    //Setup data fields
                    txtData1.Text = currentScript.delay;
                    // A count of turns, with its meaning in the caption.
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "turns to delay completion of the naval loop";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;

                    // Delay notes are copied line by line when present.
                    if (currentScript.delayComment.Count > 0)
                    {
                        string[] srcomment77 = new string[currentScript.delayComment.Count];
                        int index77 = 0;
                        foreach (string data in currentScript.delayComment)
                        {
                            srcomment77[index77] = data;
                            index77++;
                        }
                        txtTagComment.Lines = srcomment77;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Failed delay")
                {
                    //Setup heading
                    lblHeading1.Text = "Failed delay";
                    lblTag.Text = "#FAILED_DELAY=";
                    //Setup data fields
                    txtData1.Text = currentScript.failedDelay;
                    // A count of turns. The long caption runs past the box and is not measured
                    // into the layout.
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "turns that have to pass before the naval loop is considered to have failed";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;

                    // Failed delay notes are copied line by line when present.
                    if (currentScript.failedDelayComment.Count > 0)
                    {
                        string[] srcomment78 = new string[currentScript.failedDelayComment.Count];
                        int index78 = 0;
                        foreach (string data in currentScript.failedDelayComment)
                        {
                            srcomment78[index78] = data;
                            index78++;
                        }
                        txtTagComment.Lines = srcomment78;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Start position")
                {
                    //Setup heading
                    lblHeading1.Text = "Start position";
                    // START_POSITION can repeat; the row's Tag picks the occurrence.
                    lblTag.Text = "#START_POSITION=";
                    //Setup data fields
                    string[] temp48 = Util.getTagAsArray(currentScript.startPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
                    // Coordinate only, read with Position indexes.
                    txtData1.Text = temp48[(int)Position.x1];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "X";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp48[(int)Position.y1];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer + spacer;
                    lblData2.Text = "Y";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;
                    lblHeading2.Text = "Coordinate";
                    lblHeading2.Left = txtData1.Left;

                    // Start position notes are copied line by line when present.
                    if (currentScript.startPositionComment.Count > 0)
                    {
                        string[] srcomment79 = new string[currentScript.startPositionComment.Count];
                        int index79 = 0;
                        foreach (string data in currentScript.startPositionComment)
                        {
                            srcomment79[index79] = data;
                            index79++;
                        }
                        txtTagComment.Lines = srcomment79;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Finish position")
                {
                    //Setup heading
                    lblHeading1.Text = "Finish position";
                    // FINISH_POSITION can repeat; the row's Tag picks the occurrence.
                    lblTag.Text = "#FINISH_POSITION=";
                    //Setup data fields
                    string[] temp49 = Util.getTagAsArray(currentScript.finishPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
                    // Coordinate only, read with Position indexes.
                    txtData1.Text = temp49[(int)Position.x1];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "X";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp49[(int)Position.y1];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer + spacer;
                    lblData2.Text = "Y";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;
                    lblHeading2.Text = "Coordinate";
                    lblHeading2.Left = txtData1.Left;

                    // Finish position notes are copied line by line when present.
                    if (currentScript.finishPositionComment.Count > 0)
                    {
                        string[] srcomment80 = new string[currentScript.finishPositionComment.Count];
                        int index80 = 0;
                        foreach (string data in currentScript.finishPositionComment)
                        {
                            srcomment80[index80] = data;
                            index80++;
                        }
                        txtTagComment.Lines = srcomment80;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Partisan flag")
                {
                    //Setup heading
                    lblHeading1.Text = "Partisan flag";
                    lblTag.Text = "#PARTISAN_FLAG=";
                    //Setup data fields
                    SetComboData(cboData1, Util.partisans, Util.getPartisanFlag(currentScript.partisanFlag));
                    cboData1.Left = lblTag.Left + lblTag.Width + spacer;
                    cboData1.Width = 130;

                    // Partisan flag notes are copied line by line when present.
                    if (currentScript.partisanFlagComment.Count > 0)
                    {
                        string[] srcomment81 = new string[currentScript.partisanFlagComment.Count];
                        int index81 = 0;
                        foreach (string data in currentScript.partisanFlagComment)
                        {
                            srcomment81[index81] = data;
                            index81++;
                        }
                        txtTagComment.Lines = srcomment81;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Add unit or disrupt?")
                {
                    //Setup heading
                    lblHeading1.Text = "Add unit or disrupt?";
                    lblTag.Text = "#ADD_UNIT=";
                    //Setup data fields
                    SetComboData(cboData1, Util.partisanAddUnit, Util.getPartisanAddUnit(currentScript.addUnit));
                    cboData1.Left = lblTag.Left + lblTag.Width + spacer;
                    cboData1.Width = 160;

                    // Add unit notes are copied line by line when present.
                    if (currentScript.addUnitComment.Count > 0)
                    {
                        string[] srcomment82 = new string[currentScript.addUnitComment.Count];
                        int index82 = 0;
                        foreach (string data in currentScript.addUnitComment)
                        {
                            srcomment82[index82] = data;
                            index82++;
                        }
                        txtTagComment.Lines = srcomment82;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Supply disruption range")
                {
                    //Setup heading
                    lblHeading1.Text = "Supply disruption range";
                    lblTag.Text = "#DISRUPTION_RANGE=";
                    //Setup data fields
                    txtData1.Text = currentScript.disruptionRange;
                    // A plain number with no caption.
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;

                    // Disruption range notes are copied line by line when present.
                    if (currentScript.disruptionRangeComment.Count > 0)
                    {
                        string[] srcomment83 = new string[currentScript.disruptionRangeComment.Count];
                        int index83 = 0;
                        foreach (string data in currentScript.disruptionRangeComment)
                        {
                            srcomment83[index83] = data;
                            index83++;
                        }
                        txtTagComment.Lines = srcomment83;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Resource")
                {
                    //Setup heading
                    lblHeading1.Text = "Resource";
                    // RESOURCE can repeat; the row's Tag picks the occurrence.
                    lblTag.Text = "#RESOURCE=";
                    // Setup data fields
                    string[] temp50 = Util.getTagAsArray(currentScript.resource[Convert.ToInt32(currentRow.Cells[1].Tag)]);
                    // Coordinate only, read with Position indexes.
                    txtData1.Text = temp50[(int)Position.x1];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "X";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp50[(int)Position.y1];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer + spacer;
                    lblData2.Text = "Y";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;
                    lblHeading2.Text = "Coordinate";
                    lblHeading2.Left = txtData1.Left;

                    // Resource notes are copied line by line when present.
                    if (currentScript.resourceComment.Count > 0)
                    {
                        string[] srcomment84 = new string[currentScript.resourceComment.Count];
                        int index84 = 0;
                        foreach (string data in currentScript.resourceComment)
                        {
                            srcomment84[index84] = data;
                            index84++;
                        }
                        txtTagComment.Lines = srcomment84;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Season")
                {
                    //Setup heading
                    lblHeading1.Text = "Season";
                    lblTag.Text = "#SEASON_FLAG=";
                    //Setup data fields
                    SetComboData(cboData1, Util.season, Util.getSeasonFlag(currentScript.seasonFlag));
                    cboData1.Left = lblTag.Left + lblTag.Width + spacer;
                    cboData1.Width = 90;

                    // Season notes are copied line by line when present.
                    if (currentScript.seasonFlagComment.Count > 0)
                    {
                        string[] srcomment85 = new string[currentScript.seasonFlagComment.Count];
                        int index85 = 0;
                        foreach (string data in currentScript.seasonFlagComment)
                        {
                            srcomment85[index85] = data;
                            index85++;
                        }
                        txtTagComment.Lines = srcomment85;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Source position")
                {
                    //Setup heading
                    lblHeading1.Text = "Source position";
                    lblTag.Text = "#SOURCE_POSITION=";
                    //Setup data fields
                    string[] temp51 = Util.getTagAsArray(currentScript.sourcePosition);
                    // A single value, not indexed, split with the Unit enum into coordinate and
                    // unit type.
                    txtData1.Text = temp51[(int)Unit.x1];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "X";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp51[(int)Unit.y1];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer + spacer;
                    lblData2.Text = "Y";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;
                    lblHeading2.Text = "Coordinate";
                    lblHeading2.Left = txtData1.Left;
                    // The unit-type combo follows the Y caption by one spacer and has no heading
                    // of its own.
                    SetComboData(cboData1, Util.unit, Util.getUnit(temp51[(int)Unit.unit]));
                    cboData1.Left = lblData2.Left + lblData2.Width + spacer;
                    cboData1.Width = 110;

                    // Source position notes are copied line by line when present.
                    if (currentScript.sourcePositionComment.Count > 0)
                    {
                        string[] srcomment86 = new string[currentScript.sourcePositionComment.Count];
                        int index86 = 0;
                        foreach (string data in currentScript.sourcePositionComment)
                        {
                            srcomment86[index86] = data;
                            index86++;
                        }
                        txtTagComment.Lines = srcomment86;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Surrendered to")
                {
                    //Setup heading
                    lblHeading1.Text = "Surrendered to";
                    lblTag.Text = "#SURRENDERED_TO=";
                    //Setup data fields
                    SetComboData(cboData1, Util.alignment, Util.GetAlignment(currentScript.surrenderedTo));
                    cboData1.Left = lblData2.Left + lblData2.Width + spacer;
                    cboData1.Width = 100;

                    // Surrendered notes are copied line by line when present.
                    if (currentScript.surrenderedToComment.Count > 0)
                    {
                        string[] srcomment87 = new string[currentScript.surrenderedToComment.Count];
                        int index87 = 0;
                        foreach (string data in currentScript.surrenderedToComment)
                        {
                            srcomment87[index87] = data;
                            index87++;
                        }
                        txtTagComment.Lines = srcomment87;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Unit")
                {
                    //Set up heading
                    lblHeading1.Text = "Unit";
                    // This heading text is compared again after the branches to put cboData1 first
                    // in the tab order, so the two strings must change together.
                    lblTag.Text = "#UNIT=";
                    //Setup data fields
                    string[] temp52 = Util.getTagAsArray(currentScript.unit[Convert.ToInt32(currentRow.Cells[1].Tag)]);
                    // The combo lists Util.unitShort; the stored type is turned into the selected
                    // entry by Util.getUnit.
                    SetComboData(cboData1, Util.unitShort, Util.getUnit(temp52[(int)UnitVariable.type]));
                    cboData1.Left = lblTag.Left + lblTag.Width + spacer;
                    cboData1.Width = 110;

                    // Strength and experience come from the UnitVariable parts, which must both be
                    // present.
                    txtData1.Text = temp52[(int)UnitVariable.str];
                    txtData1.Width = numberWidth;
                    txtData1.Left = cboData1.Left + cboData1.Width + spacer;
                    lblData1.Text = "strength";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp52[(int)UnitVariable.exp];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer + spacer;
                    lblData2.Text = "experience";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;

                    // The name is the optional fourth part, read only when the split gives exactly
                    // four entries. A three-part value (type, strength, experience) leaves the
                    // name box empty rather than showing text from an earlier tag. A five-part
                    // value also leaves it empty.
                    if (temp52.Length == 4) { txtData3.Text = temp52[(int)UnitVariable.name]; }
                    else { txtData3.Text = String.Empty; }
                    // The name box is wider than the numeric boxes because it holds free text.
                    txtData3.Width = 200;
                    txtData3.Left = lblData2.Left + lblData2.Width + spacer + spacer;
                    lblData3.Text = "name (optional)";
                    lblData3.Left = txtData3.Left + txtData3.Width + spacer;

                    // Unit notes are copied line by line when present.
                    if (currentScript.unitComment.Count > 0)
                    {
                        string[] srcomment88 = new string[currentScript.unitComment.Count];
                        int index88 = 0;
                        foreach (string data in currentScript.unitComment)
                        {
                            srcomment88[index88] = data;
                            index88++;
                        }
                        txtTagComment.Lines = srcomment88;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Alignment")
                {
                    //Setup heading
                    lblHeading1.Text = "Alignment";
                    lblTag.Text = "#ALIGNMENT=";
                    //Setup data fields
                    SetComboData(cboData1, new string[] { "Axis", "Allied" }, Util.GetAlignment(currentScript.alignment));
                    cboData1.Left = lblData2.Left + lblData2.Width + spacer;

                    // Alignment notes are copied line by line when present.
                    if (currentScript.alignmentComment.Count > 0)
                    {
                        string[] srcomment89 = new string[currentScript.alignmentComment.Count];
                        int index89 = 0;
                        foreach (string data in currentScript.alignmentComment)
                        {
                            srcomment89[index89] = data;
                            index89++;
                        }
                        txtTagComment.Lines = srcomment89;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Map position")
                {
                    //Setup heading
                    lblHeading1.Text = "Map position";
                    lblTag.Text = "#MAP_POSITION=";
                    //Setup data fields
                    string[] temp53 = Util.getTagAsArray(currentScript.mapPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
                    // STRENGTH scripts read the full PositionAlignmentCountry split: coordinate,
                    // two min/max pairs, alignment and country. Every other script type reads only
                    // the coordinate with Position indexes, so a shorter value is enough there.
                    if (currentScript.scriptType == "STRENGTH")
                    {
                        txtData1.Text = temp53[(int)PositionAlignmentCountry.x1];
                        txtData1.Width = numberWidth;
                        txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                        lblData1.Text = "X";
                        lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                        txtData2.Text = temp53[(int)PositionAlignmentCountry.y1];
                        txtData2.Width = numberWidth;
                        txtData2.Left = lblData1.Left + lblData1.Width + spacer + spacer;
                        lblData2.Text = "Y";
                        lblData2.Left = txtData2.Left + txtData2.Width + spacer;
                        lblHeading2.Text = "Coordinate";
                        lblHeading2.Left = txtData1.Left;
                        txtData3.Text = temp53[(int)PositionAlignmentCountry.minFriendly];
                        txtData3.Width = numberWidth;
                        txtData3.Left = lblData2.Left + lblData2.Width + spacer + spacer;
                        lblData3.Text = "min";
                        lblData3.Left = txtData3.Left + txtData3.Width + spacer;
                        txtData4.Text = temp53[(int)PositionAlignmentCountry.maxFriendly];
                        txtData4.Width = numberWidth;
                        txtData4.Left = lblData3.Left + lblData3.Width + spacer + spacer;
                        lblData4.Text = "max";
                        lblData4.Left = txtData4.Left + txtData4.Width + spacer;
                        lblHeading3.Text = "Range";
                        lblHeading3.Left = txtData3.Left;
                        txtData5.Text = temp53[(int)PositionAlignmentCountry.minMove];
                        txtData5.Width = numberWidth;
                        txtData5.Left = lblData4.Left + lblData4.Width + spacer + spacer;
                        lblData5.Text = "min";
                        lblData5.Left = txtData5.Left + txtData5.Width + spacer;
                        txtData6.Text = temp53[(int)PositionAlignmentCountry.maxMove];
                        txtData6.Width = numberWidth;
                        txtData6.Left = lblData5.Left + lblData5.Width + spacer + spacer;
                        lblData6.Text = "max";
                        lblData6.Left = txtData6.Left + txtData6.Width + spacer;
                        // On STRENGTH scripts the second pair is headed "Strength loss". Condition
                        // position uses the same enum slots under "Units".
                        lblHeading4.Text = "Strength loss";
                        lblHeading4.Left = txtData5.Left;
                        SetComboData(cboData1, Util.alignment, Util.GetAlignment(temp53[(int)PositionAlignmentCountry.enemyAlignment]));
                        cboData1.Left = lblData6.Left + lblData6.Width + spacer + spacer;
                        cboData1.Width = 65;
                        lblHeading5.Text = "Alignment";
                        lblHeading5.Left = cboData1.Left;
                        // Uses Util.anyCountries rather than Util.countries for this combo.
                        SetComboData(cboData2, Util.anyCountries, Util.getCountryName(temp53[(int)PositionAlignmentCountry.enemyCountry]));
                        cboData2.Left = cboData1.Left + cboData1.Width + spacer + spacer;
                        cboData2.Width = 130;
                        lblHeading6.Text = "Aligned country";
                        lblHeading6.Left = cboData2.Left;
                    }
                    else
                    {
                        // Coordinate only for non-STRENGTH scripts.
                        txtData1.Text = temp53[(int)Position.x1];
                        txtData1.Width = numberWidth;
                        txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                        lblData1.Text = "X";
                        lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                        txtData2.Text = temp53[(int)Position.y1];
                        txtData2.Width = numberWidth;
                        txtData2.Left = lblData1.Left + lblData1.Width + spacer + spacer;
                        lblData2.Text = "Y";
                        lblData2.Left = txtData2.Left + txtData2.Width + spacer;
                        lblHeading2.Text = "Coordinate";
                        lblHeading2.Left = txtData1.Left;
                    }

                    // Map position notes are copied line by line whichever layout was used.
                    if (currentScript.mapPositionComment.Count > 0)
                    {
                        string[] srcomment90 = new string[currentScript.mapPositionComment.Count];
                        int index90 = 0;
                        foreach (string data in currentScript.mapPositionComment)
                        {
                            srcomment90[index90] = data;
                            index90++;
                        }
                        txtTagComment.Lines = srcomment90;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Condition position")
                {
                    //Setup heading
                    lblHeading1.Text = "Condition position";
                    lblTag.Text = "#CONDITION_POSITION=";
                    //Setup data fields
                    string[] temp54 = Util.getTagAsArray(currentScript.conditionPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
                    // Always the full PositionAlignmentCountry split, with no scriptType check, so
                    // the value must hold every part read here.
                    txtData1.Text = temp54[(int)PositionAlignmentCountry.x1];
                    txtData1.Width = numberWidth;
                    txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                    lblData1.Text = "X";
                    lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                    txtData2.Text = temp54[(int)PositionAlignmentCountry.y1];
                    txtData2.Width = numberWidth;
                    txtData2.Left = lblData1.Left + lblData1.Width + spacer + spacer;
                    lblData2.Text = "Y";
                    lblData2.Left = txtData2.Left + txtData2.Width + spacer;
                    lblHeading2.Text = "Coordinate";
                    lblHeading2.Left = txtData1.Left;
                    txtData3.Text = temp54[(int)PositionAlignmentCountry.minFriendly];
                    txtData3.Width = numberWidth;
                    txtData3.Left = lblData2.Left + lblData2.Width + spacer + spacer;
                    lblData3.Text = "min";
                    lblData3.Left = txtData3.Left + txtData3.Width + spacer;
                    txtData4.Text = temp54[(int)PositionAlignmentCountry.maxFriendly];
                    txtData4.Width = numberWidth;
                    txtData4.Left = lblData3.Left + lblData3.Width + spacer + spacer;
                    lblData4.Text = "max";
                    lblData4.Left = txtData4.Left + txtData4.Width + spacer;
                    lblHeading3.Text = "Range";
                    lblHeading3.Left = txtData3.Left;
                    txtData5.Text = temp54[(int)PositionAlignmentCountry.minMove];
                    txtData5.Width = numberWidth;
                    txtData5.Left = lblData4.Left + lblData4.Width + spacer + spacer;
                    lblData5.Text = "min";
                    lblData5.Left = txtData5.Left + txtData5.Width + spacer;
                    txtData6.Text = temp54[(int)PositionAlignmentCountry.maxMove];
                    txtData6.Width = numberWidth;
                    txtData6.Left = lblData5.Left + lblData5.Width + spacer + spacer;
                    lblData6.Text = "max";
                    lblData6.Left = txtData6.Left + txtData6.Width + spacer;
                    // Same enum slots as a STRENGTH map position, but headed "Units".
                    lblHeading4.Text = "Units";
                    lblHeading4.Left = txtData5.Left;
                    SetComboData(cboData1, Util.alignment, Util.GetAlignment(temp54[(int)PositionAlignmentCountry.enemyAlignment]));
                    cboData1.Left = lblData6.Left + lblData6.Width + spacer + spacer;
                    cboData1.Width = 65;
                    lblHeading5.Text = "Alignment";
                    lblHeading5.Left = cboData1.Left;
                    // Country chosen from Util.anyCountries, like the map position row.
                    SetComboData(cboData2, Util.anyCountries, Util.getCountryName(temp54[(int)PositionAlignmentCountry.enemyCountry]));
                    cboData2.Left = cboData1.Left + cboData1.Width + spacer + spacer;
                    cboData2.Width = 130;
                    lblHeading6.Text = "Aligned country";
                    lblHeading6.Left = cboData2.Left;

                    // Condition position notes are copied line by line when present.
                    if (currentScript.conditionPositionComment.Count > 0)
                    {
                        string[] srcomment91 = new string[currentScript.conditionPositionComment.Count];
                        int index91 = 0;
                        foreach (string data in currentScript.conditionPositionComment)
                        {
                            srcomment91[index91] = data;
                            index91++;
                        }
                        txtTagComment.Lines = srcomment91;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Condition")
                {
                    //Setup heading
                    lblHeading1.Text = "Condition";
                    lblTag.Text = "#CONDITION=";
                    //Setup data fields
                    string[] temp55 = Util.getTagAsArray(currentScript.condition);
                    // The Condition enum gives who, political event and alignment. The value must
                    // hold all three parts.
                    SetComboData(cboData1, Util.anyCountries, Util.getCountryName(temp55[(int)Condition.who]));
                    // Two spacers here between the tag and the first combo; most other rows use
                    // one.
                    cboData1.Left = lblTag.Left + lblTag.Width + spacer + spacer;
                    cboData1.Width = 130;
                    // The two political events are listed inline, and Util.getPoliticalEvent maps
                    // the stored part onto one of them.
                    SetComboData(cboData2, new string[] { "Surrendered", "Declared war on" }, Util.getPoliticalEvent(temp55[(int)Condition.political]));
                    cboData2.Left = cboData1.Left + cboData1.Width + spacer + spacer;
                    cboData2.Width = 130;
                    // Alignment comes from a fixed two-item inline list, as on the Alignment row.
                    SetComboData(cboData3, new string[] { "Axis", "Allied" }, Util.GetAlignment(temp55[(int)Condition.alignment]));
                    cboData3.Left = cboData2.Left + cboData2.Width + spacer + spacer;
                    cboData3.Width = 70;

                    // Condition notes are copied line by line when present.
                    if (currentScript.conditionComment.Count > 0)
                    {
                        string[] srcomment92 = new string[currentScript.conditionComment.Count];
                        int index92 = 0;
                        foreach (string data in currentScript.conditionComment)
                        {
                            srcomment92[index92] = data;
                            index92++;
                        }
                        txtTagComment.Lines = srcomment92;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Destination resource")
                {
                    //Setup heading
                    lblHeading1.Text = "Destination resource";
                    lblTag.Text = "#DESTINATION_RESOURCE=";
                    //Setup data fields
                    string[] temp56;
                    // UNIT scripts always read element 0 of destinationResource and ignore the
                    // row's Tag. They use Position indexes and show only a coordinate. Every other
                    // script type reads the occurrence named by the row's Tag and splits it by the
                    // Destination enum.
                    if (currentScript.scriptType == "UNIT")
                    {
                        // Element 0 is read without the row's Tag.
                        temp56 = Util.getTagAsArray(currentScript.destinationResource[0]);
                        txtData1.Text = temp56[(int)Position.x1];
                        txtData1.Width = numberWidth;
                        txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                        lblData1.Text = "X";
                        lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                        txtData2.Text = temp56[(int)Position.y1];
                        txtData2.Width = numberWidth;
                        txtData2.Left = lblData1.Left + lblData1.Width + spacer + spacer;
                        lblData2.Text = "Y";
                        lblData2.Left = txtData2.Left + txtData2.Width + spacer;
                        lblHeading2.Text = "Coordinate";
                        lblHeading2.Left = txtData1.Left;
                    }
                    else
                    {
                        // Indexed by the row's Tag and split with the Destination enum into
                        // coordinate and min/max range.
                        temp56 = Util.getTagAsArray(currentScript.destinationResource[Convert.ToInt32(currentRow.Cells[1].Tag)]);
                        txtData1.Text = temp56[(int)Destination.x1];
                        txtData1.Width = numberWidth;
                        txtData1.Left = lblTag.Left + lblTag.Width + spacer;
                        lblData1.Text = "X";
                        lblData1.Left = txtData1.Left + txtData1.Width + spacer;
                        txtData2.Text = temp56[(int)Destination.y1];
                        txtData2.Width = numberWidth;
                        txtData2.Left = lblData1.Left + lblData1.Width + spacer + spacer;
                        lblData2.Text = "Y";
                        lblData2.Left = txtData2.Left + txtData2.Width + spacer;
                        lblHeading2.Text = "Resource position";
                        lblHeading2.Left = txtData1.Left;
                        // The range pair follows the coordinate by two spacers.
                        txtData3.Text = temp56[(int)Destination.min];
                        txtData3.Width = numberWidth;
                        txtData3.Left = lblData2.Left + lblData2.Width + spacer + spacer;
                        lblData3.Text = "min";
                        lblData3.Left = txtData3.Left + txtData3.Width + spacer;
                        txtData4.Text = temp56[(int)Destination.max];
                        txtData4.Width = numberWidth;
                        txtData4.Left = lblData3.Left + lblData3.Width + spacer + spacer;
                        lblData4.Text = "max";
                        lblData4.Left = txtData4.Left + txtData4.Width + spacer;
                        lblHeading3.Text = "Resource strength reduction range";
                        lblHeading3.Left = txtData3.Left;
                    }

                    // Destination resource notes are copied line by line for either layout.
                    if (currentScript.destinationResourceComment.Count > 0)
                    {
                        string[] srcomment93 = new string[currentScript.destinationResourceComment.Count];
                        int index93 = 0;
                        foreach (string data in currentScript.destinationResourceComment)
                        {
                            srcomment93[index93] = data;
                            index93++;
                        }
                        txtTagComment.Lines = srcomment93;
                    }
                }
                else if (currentRow.Cells[0].Value.ToString() == "Fully researched")
                {
                    //Setup heading
                    lblHeading1.Text = "Fully researched";
                    lblTag.Text = "#FULL_RESEARCH=";
                    //Setup data fields
                    SetComboData(cboData1, Util.flag, Util.getFlag(currentScript.fullResearch));
                    cboData1.Left = lblTag.Left + lblTag.Width + spacer;
                    cboData1.Width = 50;

                    // Full research notes are copied line by line when present.
                    if (currentScript.fullResearchComment.Count > 0)
                    {
                        string[] srcomment94 = new string[currentScript.fullResearchComment.Count];
                        int index94 = 0;
                        foreach (string data in currentScript.fullResearchComment)
                        {
                            srcomment94[index94] = data;
                            index94++;
                        }
                        txtTagComment.Lines = srcomment94;
                    }
                }
                else
                {
                    // Reached when column 0 holds a label with no branch above. Nothing is filled
                    // in, but after the box closes the script notes, tab order and DisplayControls
                    // still run on the controls as they stood after clearing.
                    MessageBox.Show("An error has occured. \"" + currentRow.Cells[0].Value.ToString() + "\" is not handled.\nPlease report this to support@scripteditor.example.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }

                // Script notes are filled only on the field path; the raw path never reaches here,
                // so txtScriptComment is left as it was. With no notes the box is also left alone.
                // Each scriptInfo entry becomes one line, in order.
                if (currentScript.scriptInfo.Count > 0)
                {
                    string[] srcomment95 = new string[currentScript.scriptInfo.Count];
                    int index95 = 0;
                    foreach (string data in currentScript.scriptInfo)
                    {
                        srcomment95[index95] = data;
                        index95++;
                    }
                    txtScriptComment.Lines = srcomment95;
                }
            }

            //Set tab order for variable condition as it's different from the rest of the controls
            if (lblHeading1.Text == "Variable condition") { txtData2.TabIndex = 19; }
            else if (lblHeading1.Text == "Unit") { cboData1.TabIndex = 0; }
            else
            {
                // Tab order is chosen from lblHeading1.Text as set above, not from the row label.
                // On the raw path the heading holds the warning text, so it always falls through
                // to these defaults. "Variable condition" gives txtData2 index 19 so the
                // percentage box comes after the combos. "Unit" gives cboData1 index 0 because the
                // unit-type combo sits leftmost on that row. If either heading text changes, that
                // tag silently gets these defaults instead.
                txtData2.TabIndex = 2;
                cboData1.TabIndex = 16;
            }

            //Display Controls
            DisplayControls();
        }
        #endregion
    }
}
