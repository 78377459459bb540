/*
 * Writes the user's edit of one script property back into the in-memory script object, then marks
 * that script's category as changed and redraws the property grid. The grid row being edited
 * (currentRow) supplies the property label in its first cell and, for repeated properties, an
 * array index in the Tag of its second cell. In raw-edit mode the text of txtData1 is copied
 * verbatim into the matching field. Otherwise the value is rebuilt from the combo boxes, text
 * boxes and label. The two comment boxes are normalised into ';'-prefixed lines, and the tag
 * comment replaces that property's comment list. Both modes end with the same bookkeeping: a
 * per-script-type changed flag, a grid rebuild that keeps the cursor row, and scriptChanged set to
 * true.
 */
using System;
using System.Windows.Forms;

namespace SC2WW_Script_Editor
{
	public partial class Main : System.Windows.Forms.Form
	{
		/// <summary>
		/// Relies on currentRow and currentScript already pointing at the row and script being
		/// edited, and on the edit controls already holding the values for that row. Matching is by
		/// exact, case-sensitive comparison of the row label against literal strings or Util
		/// constants, in if/else order, so only the first matching label is applied. Both branches
		/// fall through to the shared flag-and-refresh code at the end.
		/// </summary>
		private void updateData()
		{		
			// if editing raw data, update script data
			if (editRawData)
			{
				// The raw-edit flag is consumed here, so only this one update uses raw mode. The
				// next call takes the structured path unless something sets editRawData again
				// before it.
				editRawData = false;
			
				// Raw mode writes txtData1.Text as typed, with no lookup, validation or bracket
				// formatting. A composite property such as an activate position must therefore
				// already be in its final written form, for example "10,20 [5,5] [30,30] [1]". Raw
				// mode never touches scriptInfo or any per-property comment list.
				if (currentRow.Cells[0].Value.ToString() == "Name")
				{
					currentScript.name = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Popup text")
				{
					currentScript.popUp = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Display order")
				{
					currentScript.displayOrder = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Image")
				{
					currentScript.image = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Sound")
				{
					currentScript.sound = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Is this the default event?")
				{
					currentScript.flag = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Type of check")
				{
					currentScript.type = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Country")
				{
					currentScript.countryId = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Trigger percentage")
				{
					currentScript.trigger = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Skill level")
				{
					currentScript.level = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Number of units assigned")
				{
					currentScript.size = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Buildup turns")
				{
					currentScript.buildLength = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Turns until cancelled")
				{
					currentScript.length = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Map target")
				{
					// For properties that can appear several times, the grid cell's Tag carries
					// the position in the matching array. Convert.ToInt32 turns that boxed value
					// into the slot number, so row Tag 2 updates goalPosition[2]. The Tag must
					// stay within the array's bounds.
					currentScript.goalPosition[Convert.ToInt32(currentRow.Cells[1].Tag)] = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Date")
				{
					currentScript.date = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Steal from other plans?")
				{
					currentScript.steal = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Position under friendly control")
				{
					currentScript.friendlyPosition[Convert.ToInt32(currentRow.Cells[1].Tag)] = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Variable condition")
				{
					currentScript.variableCondition[Convert.ToInt32(currentRow.Cells[1].Tag)] = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Tactical condition")
				{
					currentScript.tacticalCondition[Convert.ToInt32(currentRow.Cells[1].Tag)] = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Activate position")
				{
					currentScript.activatePosition[Convert.ToInt32(currentRow.Cells[1].Tag)] = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Cancel position")
				{
					currentScript.cancelPosition[Convert.ToInt32(currentRow.Cells[1].Tag)] = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Target country")
				{
					currentScript.diplomacyId = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Fortify edge")
				{
					currentScript.edge[Convert.ToInt32(currentRow.Cells[1].Tag)] = txtData1.Text;
				}
				// special case: unit
				else if (currentRow.Cells[0].Value.ToString() == Util.hq) {   
					currentScript.hq = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.corps) {
					currentScript.corps = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.army) {
					currentScript.army = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.commando) {
					currentScript.commando = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.engineers) {
					currentScript.engineer = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.paratroops) {
					currentScript.paratroops = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.anti_tank) {
					currentScript.antiTank = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.anti_air) {
					currentScript.antiAir = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.artillery) {						            	            
					// The same artillery label maps to two different fields depending on the
					// script type. PURCHASE scripts write artillery and RESEARCH scripts write
					// arty. For any other type neither field is written, but the change flags and
					// refresh below still run.
					if (currentScript.scriptType == "PURCHASE")
					{
						currentScript.artillery = txtData1.Text;
					}
					else if (currentScript.scriptType == "RESEARCH")
					{
						currentScript.arty = txtData1.Text;
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.rockets) {
					// Rockets follow the same split as artillery: PURCHASE writes rockets and
					// RESEARCH writes rocketsResearch. Any other script type leaves both
					// untouched.
					if (currentScript.scriptType == "PURCHASE")
					{
						currentScript.rockets = txtData1.Text;
					}
					else if (currentScript.scriptType == "RESEARCH")
					{
						currentScript.rocketsResearch = txtData1.Text;
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.tank_group) {
					currentScript.tankGroup = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.air_fleet) {
					currentScript.airFleet = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.tactical_bombers) {
					currentScript.tacticalBombers = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.strategic_bombers) {
					currentScript.strategicBombers = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.battleship) {
					currentScript.battleship = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.carrier) {
					currentScript.carrier = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.cruiser) {
					currentScript.cruiser = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.destroyer) {
					currentScript.destroyer = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.sub) {
					currentScript.sub = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.infantry_weapons) {
					currentScript.inf = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.heavy_tanks) {
					currentScript.htank = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.jets) {
					currentScript.jet = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.heavy_bombers) {
					currentScript.hbomber = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.gun_laying_radar) {
					currentScript.gunRadar = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.long_range_aircraft) {
					currentScript.lrAir = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.advanced_subs) {
					currentScript.advSub = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.anti_tank_weapons) {
					currentScript.at = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.motorization) {
					currentScript.mot = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.anti_submarine_warfare) {
					currentScript.asw = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.anti_aircraft_radar) {
					currentScript.aaRadar = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.amphibious_warfare) {
					currentScript.amph = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.intelligence) {
					currentScript.intel = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.infrastructure) {
					currentScript.infra = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.production_technology) {
					currentScript.prod = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.industrial_technology) {
					currentScript.indust = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "AI type this event applies to")
				{
					currentScript.ai = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Activation percentage change towards")
				{
					currentScript.activation = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Transfer country")
				{
					currentScript.transferId = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Country trigger")
				{
					currentScript.countryIdTrigger = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Percentage")
				{
					currentScript.percentage = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Transfer trigger")
				{
					currentScript.transferIdTrigger = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Max percentage")
				{
					currentScript.maxPercentage = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Spring reduction")
				{
					currentScript.springReduction = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Summer reduction")
				{
					currentScript.summerReduction = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Fall reduction")
				{
					currentScript.fallReduction = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Winter reduction")
				{
					currentScript.winterReduction = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Source port")
				{
					currentScript.sourcePort = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Destination port")
				{
					currentScript.destinationPort = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Waypoint")
				{
					currentScript.waypoint[Convert.ToInt32(currentRow.Cells[1].Tag)] = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Land percentage")
				{
					currentScript.landPercentage = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Naval percentage")
				{
					currentScript.navalPercentage = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Delay")
				{
					currentScript.delay = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Failed delay")
				{
					currentScript.failedDelay = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Start position")
				{
					currentScript.startPosition[Convert.ToInt32(currentRow.Cells[1].Tag)] = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Finish position")
				{
					currentScript.finishPosition[Convert.ToInt32(currentRow.Cells[1].Tag)] = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Partisan flag")
				{
					currentScript.partisanFlag = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Add unit or disrupt?")
				{
					currentScript.addUnit = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Supply disruption range")
				{
					currentScript.disruptionRange = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Resource")
				{
					// Resource entries are indexed through the row Tag like other repeated
					// properties. The whole raw line, coordinates included, goes into the single
					// slot.
					currentScript.resource[Convert.ToInt32(currentRow.Cells[1].Tag)] = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Season")
				{
					currentScript.seasonFlag = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Source position")
				{
					currentScript.sourcePosition = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Surrendered to")
				{
					currentScript.surrenderedTo = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Unit")
				{
					currentScript.unit[Convert.ToInt32(currentRow.Cells[1].Tag)] = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Alignment")
				{
					currentScript.alignment = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Map position")
				{
					currentScript.mapPosition[Convert.ToInt32(currentRow.Cells[1].Tag)] = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Condition position")
				{
					currentScript.conditionPosition[Convert.ToInt32(currentRow.Cells[1].Tag)] = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Destination resource")
				{
					currentScript.destinationResource[Convert.ToInt32(currentRow.Cells[1].Tag)] = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Condition")
				{
					currentScript.condition = txtData1.Text;
				}
				else if (currentRow.Cells[0].Value.ToString() == "Fully researched")
				{
					currentScript.fullResearch = txtData1.Text;
				}

			}
			// update script data based on fields with combobox, text, etc.
			else
			{                			
				// update script/tag comment
				int i = 0;
				// Each line of the script comment box is made into a comment line. A non-empty
				// line that does not start with ';' gets "; " put in front, so "patrol north"
				// becomes "; patrol north". A line already starting with ';' is kept as is, even
				// ";x" with no space. An empty line becomes "; ", so blank lines survive as
				// comment lines.
				string[] outValue = txtScriptComment.Lines;
				foreach (string inValue in outValue)
				{
					if (inValue.Length > 0)
					{
						if (inValue[0] != ';')
						{                        
							// Only the first character is checked. A line with leading spaces
							// before its ';', such as "  ; note", still gets a second prefix and
							// becomes ";   ; note".
							outValue[i] = inValue.Insert(0, "; ");
						}
					}
					else
					{
						// An empty line is replaced by "; " so it still begins with ';'. Every
						// stored line keeps that invariant.
						outValue[i] = "; ";
					}
					i++;
				}
				// scriptInfo is cleared and then refilled from the normalised lines, so it mirrors
				// the comment box exactly, including its line count and order. This runs for every
				// structured update, whichever property row is selected.
				currentScript.scriptInfo.Clear();
				foreach (string x in outValue)
				{
					currentScript.scriptInfo.Add(x);                
				}            

				// The counter i is reused for the second pass and must be reset to 0. Otherwise
				// the tag comment lines would be written at wrong positions or past the end of the
				// array.
				i = 0;
				// The tag comment belongs to the selected property. It gets the same normalisation
				// as the script comment, but is only stored later inside the branch for the
				// matched label, into that property's own comment list.
				string[] tagComment = txtTagComment.Lines;
				foreach (string inValue in tagComment)
				{
					if (inValue.Length > 0)
					{
						if (inValue[0] != ';')
						{
							tagComment[i] = inValue.Insert(0, "; ");
						}
					}
					else
					{
						tagComment[i] = "; ";
					}
					i++;
				}

				// Clears the pending-edit marker before the branches run. The same field is
				// cleared again before the grid refresh at the end.
				valueChanged = false;
				// Each branch below does two things: it builds the property value from the edit
				// controls and stores it, then it replaces that property's comment list with the
				// normalised tag comment lines. For an unmatched label no script field changes.
				if (currentRow.Cells[0].Value.ToString() == "Name")
				{
					currentScript.name = txtData1.Text;
					// Clear-then-add replaces the old comment completely. An empty tag comment box
					// yields an empty list, so the property loses its comment.
					currentScript.nameComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.nameComment.Add(x);                
					}
					// Renaming is the only edit that also refreshes the script tree and script
					// list, because those show the name. reExpand runs before the grid itself is
					// rebuilt further down.
					Util.PopulateTreeView(treeViewAllScripts, loadedCampaign);
					// update script name                
					ListScripts();

					// refresh datagrid
					reExpand();
				}
				else if (currentRow.Cells[0].Value.ToString() == "Popup text")
				{
					currentScript.popUp = txtData1.Text;
					currentScript.popupComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.popupComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Display order")
				{
					// Display order is picked from a combo box, and what gets stored is the value
					// Util.getDisplayOrderNo returns for the chosen text, not the text itself.
					currentScript.displayOrder = Util.getDisplayOrderNo(cboData1.Text);
					currentScript.displayOrderComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.displayOrderComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Image")
				{
					// The image property stores every entry in the combo's item list, not just the
					// selected one. The list box acts as the editable collection of image names
					// for this script.
					if (cboData1.Items.Count > 0)
					{
						string imageList = "";
						for (i = 0; i < cboData1.Items.Count; i++)
						{                                
							// Each item is followed by ", ", so items "a.bmp" and "b.bmp" build
							// the string "a.bmp, b.bmp, ".
							imageList += cboData1.Items[i].ToString() + ", ";
						}
						// Cutting at the last comma removes the trailing ", ", so "a.bmp, b.bmp, "
						// becomes "a.bmp, b.bmp". The method stays safe here only because the loop
						// always appends at least one comma when Count > 0.
						imageList = imageList.Substring(0, imageList.LastIndexOf(","));
						currentScript.image = imageList;
					}
					else
					{
						// With no items the property is stored as an empty string rather than left
						// holding its old value.
						currentScript.image = "";
					}
					currentScript.imageComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.imageComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Sound")
				{
					// Sound uses the same join as image: every combo item is joined with ", " and
					// the trailing separator is cut at the last comma. An empty item list yields
					// "".
					if (cboData1.Items.Count > 0)
					{
						string soundList = "";
						for (i = 0; i < cboData1.Items.Count; i++)
						{                                
							soundList += cboData1.Items[i].ToString() + ", ";
						}
						soundList = soundList.Substring(0, soundList.LastIndexOf(","));
						currentScript.sound = soundList;
					}
					else
					{
						currentScript.sound = "";
					}
					currentScript.soundComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.soundComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Is this the default event?")
				{
					// The yes/no choice for default event is converted through Util.getFlagNo. The
					// same helper is reused below for the fully researched property.
					currentScript.flag = Util.getFlagNo(cboData1.Text);
					currentScript.flagComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.flagComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Type of check")
				{
					currentScript.type = Util.getTypeNo(cboData1.Text);
					currentScript.typeComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.typeComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Country")
				{                        
					// The country is chosen by name in the combo, and the value
					// Util.getCountryNameNo returns for that name is what gets stored.
					currentScript.countryId = Util.getCountryNameNo(cboData1.Text);
					currentScript.countryIdComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.countryIdComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Trigger percentage")
				{
					// Trigger percentage is stored as typed, with no range check. Validation, if
					// any, has to happen before this method is called.
					currentScript.trigger = txtData1.Text;
					currentScript.triggerComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.triggerComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Skill level")
				{
					currentScript.level = Util.getLevelNo(cboData1.Text);
					currentScript.levelComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.levelComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Number of units assigned")
				{
					currentScript.size = txtData1.Text;
					currentScript.sizeComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.sizeComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Buildup turns")
				{
					currentScript.buildLength = txtData1.Text;
					currentScript.buildLengthComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.buildLengthComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Turns until cancelled")
				{
					currentScript.length = txtData1.Text;
					currentScript.lengthComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.lengthComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Map target")
				{
					// A position is written as "x,y" from the two text boxes, so 12 and 34 become
					// "12,34". The slot comes from the row Tag, but the comment list is shared by
					// every goalPosition entry.
					currentScript.goalPosition[Convert.ToInt32(currentRow.Cells[1].Tag)] = txtData1.Text + "," + txtData2.Text;
					currentScript.goalPositionComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.goalPositionComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Date")
				{
					// The date is read from a label, not a text box. Whatever control sets
					// lblData1 must have formatted the date before this runs.
					currentScript.date = lblData1.Text;
					currentScript.dateComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.dateComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Steal from other plans?")
				{
					currentScript.steal = Util.getStealNo(cboData1.Text);
					currentScript.stealComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.stealComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Position under friendly control")
				{
					// Friendly positions use the same "x,y" form and Tag-selected slot as the map
					// target.
					currentScript.friendlyPosition[Convert.ToInt32(currentRow.Cells[1].Tag)] = txtData1.Text + "," + txtData2.Text;
					currentScript.friendlyPositionComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.friendlyPositionComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Variable condition")
				{
					string vcValue = "";
					
					// A variable condition is one string made of the country value followed by
					// three bracketed parts: alignment value, free text and surrendered value. For
					// example "5 [1] [3] [0]".
					vcValue = Util.getCountryNameNo(cboData1.Text) + " ";
					vcValue += "[" + Util.GetAlignmentNo(cboData2.Text) + "] ";
					vcValue += "[" + txtData2.Text + "] ";                        
					vcValue += "[" + Util.getSurrenderedNo(cboData3.Text) + "]";
					
					currentScript.variableCondition[Convert.ToInt32(currentRow.Cells[1].Tag)] = vcValue;
					currentScript.variableConditionComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.variableConditionComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Tactical condition")
				{
					string tcValue = "";
					
					// A tactical condition is "x,y" followed by a bracketed tactical value. Inputs
					// 10, 20 and a combo choice mapping to 2 give "10,20 [2]".
					tcValue = txtData1.Text + "," + txtData2.Text + " ";
					tcValue += "[" + Util.getTacticalNo(cboData1.Text) + "]";                        
					
					currentScript.tacticalCondition[Convert.ToInt32(currentRow.Cells[1].Tag)] = tcValue;
					currentScript.tacticalConditionComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.tacticalConditionComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Activate position")
				{
					string apValue = "";
					
					// An activate position packs three coordinate pairs and an alignment value.
					// Inputs 10,20 / 5,5 / 30,30 and alignment 1 give "10,20 [5,5] [30,30] [1]".
					apValue = txtData1.Text + "," + txtData2.Text + " ";
					apValue += "[" + txtData3.Text + "," + txtData4.Text + "] ";
					apValue += "[" + txtData5.Text + "," + txtData6.Text + "] ";                        
					apValue += "[" + Util.GetAlignmentNo(cboData1.Text) + "]";
					
					currentScript.activatePosition[Convert.ToInt32(currentRow.Cells[1].Tag)] = apValue;
					currentScript.activatePositionComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.activatePositionComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Cancel position")
				{
					string cpValue = "";
					
					// Cancel position has exactly the same layout as activate position. A format
					// change to one of them likely needs the same change to the other.
					cpValue = txtData1.Text + "," + txtData2.Text + " ";
					cpValue += "[" + txtData3.Text + "," + txtData4.Text + "] ";
					cpValue += "[" + txtData5.Text + "," + txtData6.Text + "] ";                        
					cpValue += "[" + Util.GetAlignmentNo(cboData1.Text) + "]";
					
					currentScript.cancelPosition[Convert.ToInt32(currentRow.Cells[1].Tag)] = cpValue;
					currentScript.cancelPositionComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.cancelPositionComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Target country")
				{
					currentScript.diplomacyId = Util.getCountryNameNo(cboData1.Text);
					currentScript.diplomacyIdComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.diplomacyIdComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Fortify edge")
				{
					// The edge value comes from Util.getEdgeNo and goes into the Tag-selected slot
					// of the edge array.
					currentScript.edge[Convert.ToInt32(currentRow.Cells[1].Tag)] = Util.getEdgeNo(cboData1.Text);
					currentScript.edgeComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.edgeComment.Add(x);                
					}
				}
				// special case, unit                        
				else if (currentRow.Cells[0].Value.ToString() == Util.hq)
				{
					// Unit-type entries are stored as "first [second]" from the two text boxes, so
					// 2 and 5 become "2 [5]". The rest of the unit and research branches below use
					// this same format.
					currentScript.hq = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.hqComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.hqComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.corps)
				{
					currentScript.corps = txtData1.Text + " [" + txtData2.Text + "]"; 
					currentScript.corpsComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.corpsComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.army)
				{
					currentScript.army = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.armyComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.armyComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.commando)
				{
					currentScript.commando = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.commandoComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.commandoComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.engineers)
				{
					currentScript.engineer = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.engineerComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.engineerComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.paratroops)
				{
					currentScript.paratroops = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.paratroopsComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.paratroopsComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.anti_tank)
				{
					currentScript.antiTank = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.antiTankComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.antiTankComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.anti_air)
				{
					currentScript.antiAir = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.antiAirComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.antiAirComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.artillery)
				{
					// In structured mode the artillery split by script type also chooses the
					// comment list. PURCHASE uses artilleryComment and RESEARCH uses artyComment.
					// Other script types update neither the value nor a comment.
					if (currentScript.scriptType == "PURCHASE")
					{
						currentScript.artillery = txtData1.Text + " [" + txtData2.Text + "]";
						currentScript.artilleryComment.Clear();
						foreach (string x in tagComment)
						{
							currentScript.artilleryComment.Add(x);                
						}
					}
					else if (currentScript.scriptType == "RESEARCH")
					{
						currentScript.arty = txtData1.Text + " [" + txtData2.Text + "]";
						currentScript.artyComment.Clear();
						foreach (string x in tagComment)
						{
							currentScript.artyComment.Add(x);                
						}
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.rockets)
				{
					// Rockets choose both the value and the comment list by script type. For other
					// types nothing is stored.
					if (currentScript.scriptType == "PURCHASE")
					{
						currentScript.rockets = txtData1.Text + " [" + txtData2.Text + "]";
						currentScript.rocketsComment.Clear();
						foreach (string x in tagComment)
						{
							currentScript.rocketsComment.Add(x);                
						}
					}
					else if (currentScript.scriptType == "RESEARCH")
					{
						currentScript.rocketsResearch = txtData1.Text + " [" + txtData2.Text + "]";
						currentScript.rocketsResearchComment.Clear();
						foreach (string x in tagComment)
						{
							currentScript.rocketsResearchComment.Add(x);                
						}
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.tank_group)
				{
					currentScript.tankGroup = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.tankGroupComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.tankGroupComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.air_fleet)
				{
					currentScript.airFleet = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.airFleetComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.airFleetComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.tactical_bombers)
				{
					currentScript.tacticalBombers = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.tacticalBombersComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.tacticalBombersComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.strategic_bombers)
				{
					currentScript.strategicBombers = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.strategicBombersComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.strategicBombersComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.battleship)
				{
					currentScript.battleship = txtData1.Text + " [" + txtData2.Text + "]";                            
					currentScript.battleshipComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.battleshipComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.carrier)
				{
					currentScript.carrier = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.carrierComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.carrierComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.cruiser)
				{
					currentScript.cruiser = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.cruiserComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.cruiserComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.destroyer)
				{
					currentScript.destroyer = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.destroyerComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.destroyerComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.sub)
				{
					currentScript.sub = txtData1.Text + " [" + txtData2.Text + "]";							
					currentScript.subComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.subComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.infantry_weapons)
				{
					// Research entries such as infantry weapons use the same "a [b]" pair format
					// as unit purchases, each with its own comment list.
					currentScript.inf = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.infComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.infComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.heavy_tanks)
				{
					currentScript.htank = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.htankComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.htankComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.jets)
				{
					currentScript.jet = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.jetComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.jetComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.heavy_bombers)
				{
					currentScript.hbomber = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.hbomberComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.hbomberComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.gun_laying_radar)
				{
					currentScript.gunRadar = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.gunRadarComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.gunRadarComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.long_range_aircraft)
				{
					currentScript.lrAir = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.lrAirComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.lrAirComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.advanced_subs)
				{
					currentScript.advSub = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.advSubComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.advSubComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.anti_tank_weapons)
				{
					currentScript.at = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.atComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.atComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.motorization)
				{
					currentScript.mot = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.motComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.motComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.anti_submarine_warfare)
				{
					currentScript.asw = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.aswComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.aswComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.anti_aircraft_radar)
				{
					currentScript.aaRadar = txtData1.Text + " [" + txtData2.Text + "]";                            
					currentScript.aaRadarComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.aaRadarComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.amphibious_warfare)
				{
					currentScript.amph = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.amphComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.amphComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.intelligence)
				{
					currentScript.intel = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.intelComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.intelComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.infrastructure)
				{
					currentScript.infra = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.infraComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.infraComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.production_technology)
				{
					currentScript.prod = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.prodComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.prodComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == Util.industrial_technology)
				{
					currentScript.indust = txtData1.Text + " [" + txtData2.Text + "]";
					currentScript.industComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.industComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "AI type this event applies to")
				{
					// The AI type is stored as the value Util.getAINo returns for the chosen combo
					// text.
					currentScript.ai = Util.getAINo(cboData1.Text);
					currentScript.aiComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.aiComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Activation percentage change towards")
				{
					string acValue = "";
					// The activation value brackets both the coordinate pair and the alignment.
					// Inputs 10, 20 and alignment 2 give "[10,20] [2]", unlike the position
					// formats above, whose first pair has no brackets.
					acValue = "[" + txtData1.Text + "," + txtData2.Text + "] ";
					acValue += "[" + Util.GetAlignmentNo(cboData1.Text) + "]";

					currentScript.activation = acValue;
					currentScript.activationComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.activationComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Transfer country")
				{
					// The transfer country goes through the same name-to-value lookup as Country
					// and Target country.
					currentScript.transferId = Util.getCountryNameNo(cboData1.Text);
					currentScript.transferIdComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.transferIdComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Country trigger")
				{
					// The country trigger is taken straight from the text box, with no country
					// lookup, unlike the Country property.
					currentScript.countryIdTrigger = txtData1.Text;
					currentScript.countryIdTriggerComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.countryIdTriggerComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Percentage")
				{
					currentScript.percentage = txtData1.Text;
					currentScript.percentageComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.percentageComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Transfer trigger")
				{
					currentScript.transferIdTrigger = txtData1.Text;
					currentScript.transferIdTriggerComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.transferIdTriggerComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Max percentage")
				{
					currentScript.maxPercentage = txtData1.Text;
					currentScript.maxPercentageComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.maxPercentageComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Spring reduction")
				{
					currentScript.springReduction = txtData1.Text;
					currentScript.springReductionComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.springReductionComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Summer reduction")
				{
					currentScript.summerReduction = txtData1.Text;
					currentScript.summerReductionComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.summerReductionComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Fall reduction")
				{
					currentScript.fallReduction = txtData1.Text;
					currentScript.fallReductionComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.fallReductionComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Winter reduction")
				{
					currentScript.winterReduction = txtData1.Text;
					currentScript.winterReductionComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.winterReductionComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Source port")
				{
					// Source and destination ports are single fields, not arrays, and are stored
					// as "x,y".
					currentScript.sourcePort = txtData1.Text + "," + txtData2.Text;
					currentScript.sourcePortComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.sourcePortComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Destination port")
				{
					currentScript.destinationPort = txtData1.Text + "," + txtData2.Text;
					currentScript.destinationPortComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.destinationPortComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Waypoint")
				{
					// Waypoints are repeated entries. The row Tag picks the array slot, while
					// waypointComment is one list for all of them.
					currentScript.waypoint[Convert.ToInt32(currentRow.Cells[1].Tag)] = txtData1.Text + "," + txtData2.Text;
					currentScript.waypointComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.waypointComment.Add(x);                
					}							
				}
				else if (currentRow.Cells[0].Value.ToString() == "Land percentage")
				{
					currentScript.landPercentage = txtData1.Text;
					currentScript.landPercentageComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.landPercentageComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Naval percentage")
				{
					currentScript.navalPercentage = txtData1.Text;
					currentScript.navalPercentageComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.navalPercentageComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Delay")
				{
					currentScript.delay = txtData1.Text;
					currentScript.delayComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.delayComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Failed delay")
				{
					currentScript.failedDelay = txtData1.Text;
					currentScript.failedDelayComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.failedDelayComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Start position")
				{
					// Start and finish positions store plain "x,y" pairs into their Tag-selected
					// array slots.
					currentScript.startPosition[Convert.ToInt32(currentRow.Cells[1].Tag)] = txtData1.Text + "," + txtData2.Text;
					currentScript.startPositionComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.startPositionComment.Add(x);                
					}							
				}
				else if (currentRow.Cells[0].Value.ToString() == "Finish position")
				{
					currentScript.finishPosition[Convert.ToInt32(currentRow.Cells[1].Tag)] = txtData1.Text + "," + txtData2.Text;
					currentScript.finishPositionComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.finishPositionComment.Add(x);                
					}							
				}
				else if (currentRow.Cells[0].Value.ToString() == "Partisan flag")
				{
					// The partisan flag and add-unit choices are each converted through their own
					// Util lookup before storing.
					currentScript.partisanFlag = Util.getPartisanFlagNo(cboData1.Text);                            
					currentScript.partisanFlagComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.partisanFlagComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Add unit or disrupt?")
				{
					currentScript.addUnit = Util.getPartisanAddUnitNo(cboData1.Text);
					currentScript.addUnitComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.addUnitComment.Add(x);                
					}							
				}
				else if (currentRow.Cells[0].Value.ToString() == "Supply disruption range")
				{
					currentScript.disruptionRange = txtData1.Text;
					currentScript.disruptionRangeComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.disruptionRangeComment.Add(x);                
					}							
				}
				else if (currentRow.Cells[0].Value.ToString() == "Resource")
				{
					currentScript.resource[Convert.ToInt32(currentRow.Cells[1].Tag)] = txtData1.Text + "," + txtData2.Text;
					currentScript.resourceComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.resourceComment.Add(x);                
					}							
				}
				else if (currentRow.Cells[0].Value.ToString() == "Season")
				{
					currentScript.seasonFlag = Util.getSeasonFlagNo(cboData1.Text);
					currentScript.seasonFlagComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.seasonFlagComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Source position")
				{
					// A source position is "x,y" plus a bracketed unit value. Inputs 7, 9 and a
					// unit mapping to 3 give "7,9 [3]".
					string spValue = txtData1.Text + "," + txtData2.Text;
					spValue += " [" + Util.getUnitNo(cboData1.Text) + "]";
					
					currentScript.sourcePosition = spValue;
					currentScript.sourcePositionComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.sourcePositionComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Surrendered to")
				{
					currentScript.surrenderedTo = Util.GetAlignmentNo(cboData1.Text);
					currentScript.surrenderedToComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.surrenderedToComment.Add(x);                
					}							
				}
				else if (currentRow.Cells[0].Value.ToString() == "Unit")
				{
					// A unit entry starts with the unit value, then three bracketed text fields.
					// Unit 4 with 1, 2 and 3 gives "4 [1] [2] [3]".
					string unitValue = Util.getUnitNo(cboData1.Text);
					unitValue += " [" + txtData1.Text + "] ";
					unitValue += "[" + txtData2.Text + "] ";
					unitValue += "[" + txtData3.Text + "]";
					
					currentScript.unit[Convert.ToInt32(currentRow.Cells[1].Tag)] = unitValue;
					currentScript.unitComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.unitComment.Add(x);                
					}							
				}
				else if (currentRow.Cells[0].Value.ToString() == "Alignment")
				{
					currentScript.alignment = Util.GetAlignmentNo(cboData1.Text);
					currentScript.alignmentComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.alignmentComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Map position")
				{
					// The map position format depends on the script type. STRENGTH scripts store
					// three coordinate pairs plus alignment and country values, giving "1,2 [3,4]
					// [5,6] [1] [7]". Every other type stores only "x,y".
					if (currentScript.scriptType == "STRENGTH")
					{                                
						string mpValue = txtData1.Text + "," + txtData2.Text + " ";
						mpValue += "[" + txtData3.Text + "," + txtData4.Text + "] ";
						mpValue += "[" + txtData5.Text + "," + txtData6.Text + "] ";
						mpValue += "[" + Util.GetAlignmentNo(cboData1.Text) + "] ";
						mpValue += "[" + Util.getCountryNameNo(cboData2.Text) + "]";
						currentScript.mapPosition[Convert.ToInt32(currentRow.Cells[1].Tag)] = mpValue;
					}
					else
					{
						// For non-STRENGTH scripts the extra text boxes and combos are ignored,
						// even if they hold values.
						currentScript.mapPosition[Convert.ToInt32(currentRow.Cells[1].Tag)] = txtData1.Text + "," + txtData2.Text;
					}
					currentScript.mapPositionComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.mapPositionComment.Add(x);                
					}							
				}
				else if (currentRow.Cells[0].Value.ToString() == "Condition position")
				{
					// A condition position always uses the long five-part layout, with no check of
					// script type. It matches the STRENGTH map position format.
					string cpValue2 = txtData1.Text + "," + txtData2.Text + " ";
					cpValue2 += "[" + txtData3.Text + "," + txtData4.Text + "] ";
					cpValue2 += "[" + txtData5.Text + "," + txtData6.Text + "] ";
					cpValue2 += "[" + Util.GetAlignmentNo(cboData1.Text) + "] ";
					cpValue2 += "[" + Util.getCountryNameNo(cboData2.Text) + "]";
					
					currentScript.conditionPosition[Convert.ToInt32(currentRow.Cells[1].Tag)] = cpValue2;
					currentScript.conditionPositionComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.conditionPositionComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Destination resource")
				{
					if (currentScript.scriptType == "SUPPLY")
					{                                
						// SUPPLY scripts store two pairs, so "1,2 [3,4]". Other script types store
						// only the first "x,y" pair.
						currentScript.destinationResource[Convert.ToInt32(currentRow.Cells[1].Tag)] = txtData1.Text + "," + txtData2.Text + " ["
							+ txtData3.Text + "," + txtData4.Text + "]";
					}
					else
					{
						currentScript.destinationResource[Convert.ToInt32(currentRow.Cells[1].Tag)] = txtData1.Text + "," + txtData2.Text;
					}
					currentScript.destinationResourceComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.destinationResourceComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Condition")
				{
					// A condition combines a country value, a political event value and an
					// alignment value, for example "5 [2] [1]".
					string cValue = Util.getCountryNameNo(cboData1.Text) + " ";
					cValue += "[" + Util.getPoliticalEventNo(cboData2.Text) + "] ";                            
					cValue += "[" + Util.GetAlignmentNo(cboData3.Text) + "]";
					
					currentScript.condition = cValue;
					currentScript.conditionComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.conditionComment.Add(x);                
					}
				}
				else if (currentRow.Cells[0].Value.ToString() == "Fully researched")
				{
					// Fully researched reuses Util.getFlagNo, so it expects the same yes/no combo
					// texts as the default event property.
					currentScript.fullResearch = Util.getFlagNo(cboData1.Text);
					currentScript.fullResearchComment.Clear();
					foreach (string x in tagComment)
					{
						currentScript.fullResearchComment.Add(x);                
					}
				}
				else
				{
					// An unknown label changes no script field and shows this error, but execution
					// continues. The change flags, grid refresh and scriptChanged below still run.
					MessageBox.Show("An error has occured when updating. \"" + currentRow.Cells[0].Value.ToString() + "\" is not handled.\n"
						+ "Please report this to editor-support@mail.example.", 
						"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);							            	
				}
			}
			// change campaign/scenario's changed flag
			switch (currentScript.scriptType)
			{
				// Sets the changed flag for the script's category, which lets each category be
				// tracked on its own. The flag is set even when the branch above matched nothing
				// or skipped its write.
				case "AMPHIBIOUS":
					ampChanged = true;
					break;
				case "AMPHIBIOUS_MINOR":
					ampMinorChanged = true;
					break;                                
				case "DIPLOMACY":
					diploChanged = true;
					break;
				case "FLEET":
					fleetChanged = true;
					break;
				case "FORTIFICATION":
					fortChanged = true;
					break;
				case "GARRISON":
					garChanged = true;
					break;
				case "OFFENSIVE":
					offChanged = true;
					break;
				case "PURCHASE":
					purChanged = true;
					break;
				case "RESEARCH":
					resChanged = true;
					break;
				case "TRANSPORT":
					tranChanged = true;
					break;
				case "TRANSPORT_MINOR":
					tranMinorChanged = true;
					break;
				// additional events
				case "ACTIVATION_1":
					// The additional event types each have their own flag, checked by exact string
					// match on scriptType.
					act1Changed = true;
					break;
				case "ACTIVATION_2":
					act2Changed = true;
					break;
				case "ACTIVATION_3":
					act3Changed = true;
					break;
				case "ANNEXATION":
					annChanged = true;
					break;
				case "CONVOY":
					convChanged = true;
					break;
				case "FREE_UNIT":
					freeChanged = true;
					break;
				case "NAVAL_LOOP":
					navalChanged = true;
					break;
				case "PARTISAN":
					partChanged = true;
					break;
				case "POPUP":
					popChanged = true;
					break;
				case "RESOURCE":
					resoChanged = true;
					break;
				case "STRENGTH":
					strChanged = true;
					break;
				case "SUPPLY":
					suplChanged = true;
					break;
				case "SURRENDER_1":
					surr1Changed = true;
					break;
				case "SURRENDER_2":
					surr2Changed = true;
					break;
				case "TERRITORY":
					terrChanged = true;
					break;
				case "UNIT":
					unitChanged = true;
					break;
				case "VICTORY":
					vicChanged = true;
					break;
				// A scriptType not listed here sets no category flag. Only scriptChanged at the
				// end records the edit.
				case "WAR_ENTRY":
					warChanged = true;
					break;				
			}

			// refresh datagrid
			// remember cur positin of datagrid
			valueChanged = false;
			// The row's position is saved before the grid is cleared, because the old
			// DataGridViewRow object no longer belongs to the grid after Rows.Clear.
			int index = currentRow.Index;
			// The grid is rebuilt from currentScript so that formatted values, such as the joined
			// image list or bracketed composites, show exactly as stored.
			dataGridViewScript.Rows.Clear();
			Util.PopulateDatagrid(dataGridViewScript, currentScript);
			// currentRow is re-pointed at the same position in the new rows. This depends on
			// PopulateDatagrid producing at least index + 1 rows in the same order; otherwise the
			// indexer throws.
			currentRow = dataGridViewScript.Rows[index];
			// The selection is cleared so no row appears highlighted, while currentRow still
			// tracks the edited position for DisplayScriptlineData.
			dataGridViewScript.ClearSelection();
			// The edit controls are reloaded for the same row, so they now show the value as
			// stored, including any normalised comment lines.
			DisplayScriptlineData();            
			// This overall flag is raised on every call, whether or not any value actually differs
			// from before.
			scriptChanged = true;
		}
	}
}
