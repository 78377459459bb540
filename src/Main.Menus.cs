/*
 * Handles the editor form's menu commands, context menu and focus events for a set of scripts held
 * in colScripts. Menu actions create, clone or delete whole scripts. Context menu actions add,
 * copy or remove single tag entries in currentScript's lists, and the entry is picked by the index
 * stored in the Tag of the selected grid row's second cell. Each edit sets scriptChanged and one
 * per-type flag chosen from the script's type string, then rebuilds the tree or grid. Enter and
 * Leave handlers share controlText to set valueChanged, which the grid click handler checks before
 * moving to another row.
 */
#region header

using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

#endregion

namespace SC2WW_Script_Editor
{
	public partial class Main : System.Windows.Forms.Form
	{
		#region Main Menu Drop Downs

		/// <summary>
		/// Starts a blank script set after an optional discard warning. Answering No leaves
		/// everything untouched. Otherwise the info lists are reloaded or replaced, all 29 per-type
		/// flags are raised, and the grid, tree and script collection are rebuilt from scratch.
		/// </summary>
		private void newToolStripMenuItem_Click(object sender, EventArgs e)
		{
            bool canContinue = true;
            //check if any changes being ignored
			if (scriptChanged)
			{
				DialogResult result = MessageBox.Show("You have unsaved changes. If you continue, your changes will be lost.\nDo you want to continue?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.No)
				{
					canContinue = false;
				}
			}
			//now for creating a blank script set
			if (canContinue)
			{
				// loadedCampaign now holds a label rather than a folder path. cmdImageSound
				// therefore opens its dialog at c:\ unless a folder of that name with a media
				// subfolder exists.
				loadedCampaign = "(new blank script set)";
                //this is just the script information for populating the combo boxes, doesn't matter here
				if (Directory.Exists("resources"))
				{
					// The resources folder is looked up relative to the current working directory,
					// and readAllScriptInfo runs only when it exists.
					readAllScriptInfo();
				}
				else
				{
					MessageBox.Show("Missing Resources folder. Unable to load script info.", "",
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					// Without the resources folder, each of the 29 info lists is replaced with a
					// one-item list holding a placeholder. Anything reading them then finds that
					// single entry rather than an older list.
					ampInfo = new ArrayList();
					ampInfo.Add("*** Not found! ***");
					ampMinorInfo = new ArrayList();
					ampMinorInfo.Add("*** Not found! ***");
					diploInfo = new ArrayList();
					diploInfo.Add("*** Not found! ***");
					fleetInfo = new ArrayList();
					fleetInfo.Add("*** Not found! ***");
					fortInfo = new ArrayList();
					fortInfo.Add("*** Not found! ***");
					garInfo = new ArrayList();
					garInfo.Add("*** Not found! ***");
					offInfo = new ArrayList();
					offInfo.Add("*** Not found! ***");
					purInfo = new ArrayList();
					purInfo.Add("*** Not found! ***");
					resInfo = new ArrayList();
					resInfo.Add("*** Not found! ***");
					tranInfo = new ArrayList();
					tranInfo.Add("*** Not found! ***");
					tranMinorInfo = new ArrayList();
					tranMinorInfo.Add("*** Not found! ***");
					act1Info = new ArrayList();
					act1Info.Add("*** Not found! ***");
					act2Info = new ArrayList();
					act2Info.Add("*** Not found! ***");
					act3Info = new ArrayList();
					act3Info.Add("*** Not found! ***");
					annInfo = new ArrayList();
					annInfo.Add("*** Not found! ***");
					convInfo = new ArrayList();
					convInfo.Add("*** Not found! ***");
					freeInfo = new ArrayList();
					freeInfo.Add("*** Not found! ***");
					navalInfo = new ArrayList();
					navalInfo.Add("*** Not found! ***");
					partInfo = new ArrayList();
					partInfo.Add("*** Not found! ***");
					popInfo = new ArrayList();
					popInfo.Add("*** Not found! ***");
					resoInfo = new ArrayList();
					resoInfo.Add("*** Not found! ***");
					strInfo = new ArrayList();
					strInfo.Add("*** Not found! ***");
					suplInfo = new ArrayList();
					suplInfo.Add("*** Not found! ***");
					surr1Info = new ArrayList();
					surr1Info.Add("*** Not found! ***");
					surr2Info = new ArrayList();
					surr2Info.Add("*** Not found! ***");
					terrInfo = new ArrayList();
					terrInfo.Add("*** Not found! ***");
					unitInfo = new ArrayList();
					unitInfo.Add("*** Not found! ***");
					vicInfo = new ArrayList();
					vicInfo.Add("*** Not found! ***");
					warInfo = new ArrayList();
					warInfo.Add("*** Not found! ***");
				}
				//set up for a new blank script set
				ampChanged = true;
				ampMinorChanged = true;
				diploChanged = true;
				fleetChanged = true;
				fortChanged = true;
				garChanged = true;
				offChanged = true;
				purChanged = true;
				resChanged = true;
				tranChanged = true;
				tranMinorChanged = true;
				act1Changed = true;
				act2Changed = true;
				act3Changed = true;
				annChanged = true;
				convChanged = true;
				freeChanged = true;
				navalChanged = true;
				partChanged = true;
				popChanged = true;
				resoChanged = true;
				strChanged = true;
				suplChanged = true;
				surr1Changed = true;
				surr2Changed = true;
				terrChanged = true;
				unitChanged = true;
				vicChanged = true;
				warChanged = true;
				// BeginUpdate stops tree redraws until the matching EndUpdate below, so the two
				// calls must stay paired.
				treeViewAllScripts.BeginUpdate();
				dataGridViewScript.Rows.Clear();
				// colScripts is replaced by a fresh list before createBlankSet fills it, so
				// ListScripts works on the new collection and the old scripts are no longer
				// referenced here.
				colScripts = new List<Script>();
				Util.PopulateTreeView(treeViewAllScripts, "(new blank script set)");
                Util.createBlankSet(colScripts);   //the basic minimal set
				ListScripts();
				treeViewAllScripts.EndUpdate();
				toolStripStatusLabelCampaign.Text = "(new blank script set)";
				// Save is disabled and hidden while Save As is offered, since loadedCampaign holds
				// only a label with no folder behind it.
				saveToolStripMenuItem.Enabled = false;
				saveAsToolStripMenuItem.Enabled = true;
				saveToolStripMenuItem.Visible = false;
				saveAsToolStripMenuItem.Visible = true;
				// scriptChanged is set even though nothing has been edited yet. A second New
				// therefore shows the discard warning.
				scriptChanged = true;
			}
		}

        /// <summary>
        /// Lets the user pick a media file for the current Image or Sound row and adds its bare
        /// file name to cboData1. The dialog starts in the loaded campaign's media folder when that
        /// folder exists, and at c:\ otherwise.
        /// </summary>
        private void cmdImageSound_Click(object sender, EventArgs e) 
		{
			string filter = "";
			string loc = "";
			string promptMessage = "";
			OpenFileDialog ofd = new OpenFileDialog();
			if (loadedCampaign != "" && Directory.Exists(loadedCampaign + "\\media\\"))
			{
				promptMessage = "Select file";
				loc = loadedCampaign + "\\media\\";
			}
			else
			{
				loc = "c:\\";
				promptMessage = "Navigate to the \\_campaign\\media\\ folder and select the appropriate file.";
			}
			// The row label picks the file filter. Any label other than Image or Sound leaves the
			// filter empty, so the dialog applies no type restriction.
			switch (currentRow.Cells[0].Value.ToString())
			{
				//include more if necessary for populating images and sounds
				case "Image":
				{
					filter = "BMP files (*.bmp)|*.bmp";
					break;
				}
				//include more if necessary for populating images and sounds
				case "Sound":
				{
					filter = "WAV files (*.wav)|*.wav";
					break;
				}
			}
			ofd.InitialDirectory = loc;
			ofd.Filter = filter;
			ofd.Title = promptMessage;
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				// Only the file name after the last backslash or slash is stored, not the folder path.
				string selectedFile = ofd.FileName.Substring(ofd.FileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                // The name is added even if cboData1 already lists it. FindStringExact then
                // returns the first matching entry, and that entry is selected. valueChanged is
                // set directly here, but a later cboData1_Leave recomputes it against controlText.
                cboData1.Items.Add(selectedFile);
                valueChanged = true;
                int index = cboData1.FindStringExact(selectedFile);
                if (index != -1)
                {
                    cboData1.SelectedIndex = index;
                }
			}
		}

		/// <summary>
		/// Clears the grid, rebuilds the tree from loadedCampaign and relists colScripts. reExpand
		/// runs after EndUpdate so it acts on the finished tree.
		/// </summary>
		private void refreshScriptlist()
		{
			treeViewAllScripts.BeginUpdate();
			dataGridViewScript.Rows.Clear();
			Util.PopulateTreeView(treeViewAllScripts, loadedCampaign);
			ListScripts();
			treeViewAllScripts.EndUpdate();
			reExpand();
		}

		#endregion
		
		#region Script Drop Downs

		/// <summary>
		/// Appends a script named "(new script)" of the type held in scriptType and flags that type
		/// as changed. A type string that matches no case sets only scriptChanged.
		/// </summary>
		private void newScriptToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The 29 cases map each type string to its own flag. A new type needs a case here and
			// in the matching switches of cloneSelected, deleteSelected and
			// UpdateAfterManipulateTag.
			switch (scriptType)
			{
				case "AMPHIBIOUS":
				{ampChanged = true; break;}
				case "AMPHIBIOUS_MINOR":
				{ampMinorChanged = true; break;}
				case "DIPLOMACY":
				{diploChanged = true; break;}
				case "FLEET":
				{fleetChanged = true; break;}
				case "FORTIFICATION":
				{fortChanged = true; break;}
				case "GARRISON":
				{garChanged = true; break;}
				case "OFFENSIVE":
				{offChanged = true; break;}
				case "PURCHASE":
				{purChanged = true; break;}
				case "RESEARCH":
				{resChanged = true; break;}
				case "TRANSPORT":
				{tranChanged = true; break;}
				case "TRANSPORT_MINOR":
				{tranMinorChanged = true; break;}
				case "ACTIVATION_1":
				{act1Changed = true; break;}
				case "ACTIVATION_2":
				{act2Changed = true; break;}
				case "ACTIVATION_3":
				{act3Changed = true; break;}
				case "ANNEXATION":
				{annChanged = true; break;}
				case "CONVOY":
				{convChanged = true; break;}
				case "FREE_UNIT":
				{freeChanged = true; break;}
				case "NAVAL_LOOP":
				{navalChanged = true; break;}
				case "PARTISAN":
				{partChanged = true; break;}
				case "POPUP":
				{popChanged = true; break;}
				case "RESOURCE":
				{resoChanged = true; break;}
				case "STRENGTH":
				{strChanged = true; break;}
				case "SUPPLY":
				{suplChanged = true; break;}
				case "SURRENDER_1":
				{surr1Changed = true; break;}
				case "SURRENDER_2":
				{surr2Changed = true; break;}
				case "TERRITORY":
				{terrChanged = true; break;}
				case "UNIT":
				{unitChanged = true; break;}
				case "VICTORY":
				{vicChanged = true; break;}
				case "WAR_ENTRY":
				{warChanged = true; break;}
			}
			// The type comes from the form field scriptType, not from the selected script, so the
			// new script takes whichever type scriptType last held.
			colScripts.Add(new Script("(new script)", scriptType));
			refreshScriptlist();
			scriptChanged = true;
		}

		/// <summary>
		/// Appends the result of currentScript.copy() to colScripts and flags that script type as
		/// changed. currentScript must already be set when this runs.
		/// </summary>
		private void cloneSelectedToolStripMenuItem_Click(object sender, EventArgs e)
		{
			switch (currentScript.scriptType)
			{
				case "AMPHIBIOUS":
				{ampChanged = true; break;}
				case "AMPHIBIOUS_MINOR":
				{ampMinorChanged = true; break;}
				case "DIPLOMACY":
				{diploChanged = true; break;}
				case "FLEET":
				{fleetChanged = true; break;}
				case "FORTIFICATION":
				{fortChanged = true; break;}
				case "GARRISON":
				{garChanged = true; break;}
				case "OFFENSIVE":
				{offChanged = true; break;}
				case "PURCHASE":
				{purChanged = true; break;}
				case "RESEARCH":
				{resChanged = true; break;}
				case "TRANSPORT":
				{tranChanged = true; break;}
				case "TRANSPORT_MINOR":
				{tranMinorChanged = true; break;}
				case "ACTIVATION_1":
				{act1Changed = true; break;}
				case "ACTIVATION_2":
				{act2Changed = true; break;}
				case "ACTIVATION_3":
				{act3Changed = true; break;}
				case "ANNEXATION":
				{annChanged = true; break;}
				case "CONVOY":
				{convChanged = true; break;}
				case "FREE_UNIT":
				{freeChanged = true; break;}
				case "NAVAL_LOOP":
				{navalChanged = true; break;}
				case "PARTISAN":
				{partChanged = true; break;}
				case "POPUP":
				{popChanged = true; break;}
				case "RESOURCE":
				{resoChanged = true; break;}
				case "STRENGTH":
				{strChanged = true; break;}
				case "SUPPLY":
				{suplChanged = true; break;}
				case "SURRENDER_1":
				{surr1Changed = true; break;}
				case "SURRENDER_2":
				{surr2Changed = true; break;}
				case "TERRITORY":
				{terrChanged = true; break;}
				case "UNIT":
				{unitChanged = true; break;}
				case "VICTORY":
				{vicChanged = true; break;}
				case "WAR_ENTRY":
				{warChanged = true; break;}
			}
			Script clonedScript = currentScript.copy();
			colScripts.Add(clonedScript);
			refreshScriptlist();
			scriptChanged = true;
		}

		/// <summary>
		/// The type flag is raised before the confirmation. Answering No therefore still leaves
		/// that flag set, while colScripts and scriptChanged stay unchanged.
		/// </summary>
		private void deleteSelectedToolStripMenuItem_Click(object sender, EventArgs e)
		{
			switch (currentScript.scriptType)
			{
				case "AMPHIBIOUS":
				{ampChanged = true; break;}
				case "AMPHIBIOUS_MINOR":
				{ampMinorChanged = true; break;}
				case "DIPLOMACY":
				{diploChanged = true; break;}
				case "FLEET":
				{fleetChanged = true; break;}
				case "FORTIFICATION":
				{fortChanged = true; break;}
				case "GARRISON":
				{garChanged = true; break;}
				case "OFFENSIVE":
				{offChanged = true; break;}
				case "PURCHASE":
				{purChanged = true; break;}
				case "RESEARCH":
				{resChanged = true; break;}
				case "TRANSPORT":
				{tranChanged = true; break;}
				case "TRANSPORT_MINOR":
				{tranMinorChanged = true; break;}
				case "ACTIVATION_1":
				{act1Changed = true; break;}
				case "ACTIVATION_2":
				{act2Changed = true; break;}
				case "ACTIVATION_3":
				{act3Changed = true; break;}
				case "ANNEXATION":
				{annChanged = true; break;}
				case "CONVOY":
				{convChanged = true; break;}
				case "FREE_UNIT":
				{freeChanged = true; break;}
				case "NAVAL_LOOP":
				{navalChanged = true; break;}
				case "PARTISAN":
				{partChanged = true; break;}
				case "POPUP":
				{popChanged = true; break;}
				case "RESOURCE":
				{resoChanged = true; break;}
				case "STRENGTH":
				{strChanged = true; break;}
				case "SUPPLY":
				{suplChanged = true; break;}
				case "SURRENDER_1":
				{surr1Changed = true; break;}
				case "SURRENDER_2":
				{surr2Changed = true; break;}
				case "TERRITORY":
				{terrChanged = true; break;}
				case "UNIT":
				{unitChanged = true; break;}
				case "VICTORY":
				{vicChanged = true; break;}
				case "WAR_ENTRY":
				{warChanged = true; break;}
			}
			if (MessageBox.Show(this, "Delete selected script?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// List.Remove drops the first entry it finds equal to currentScript, and
				// refreshScriptlist then rebuilds the tree from the shortened list.
				colScripts.Remove(currentScript);
				refreshScriptlist();
				scriptChanged = true;
			}
		}

		#endregion
		
		#region Summary Events	

		/// <summary>
		/// Saves the focused control's text for controlLeave to compare. The text is parsed from
		/// the control's ToString output. For a text box this reads like
		/// "System.Windows.Forms.TextBox, Text: abc", and skipping the 6 characters of "Text: "
		/// from the marker leaves "abc".
		/// </summary>
		private void controlEnter(object sender, System.EventArgs e)
		{
			controlText = sender.ToString();
			int startindex = controlText.IndexOf("Text:");
			controlText = controlText.Substring(startindex + 6);
		}

		/// <summary>
		/// Parses the text the same way and compares it with the text saved on Enter. valueChanged
		/// is overwritten, not combined, so leaving an unchanged control resets a flag that an
		/// earlier control had set.
		/// </summary>
		private void controlLeave(object sender, System.EventArgs e)
		{
			string temp = sender.ToString();
			int startindex = temp.IndexOf("Text:");
			temp = temp.Substring(startindex + 6);
			if (temp != controlText)
			{
				valueChanged = true;
			}
			else
			{
				valueChanged = false;
			}
		}

		/// <summary>
		/// Stores the tag comment as its lines joined with no separator. Line breaks therefore do
		/// not count: "a" and "b" on two lines compare equal to "ab" on one line in
		/// tagCommentLeave.
		/// </summary>
		private void tagCommentEnter(object sender, System.EventArgs e)
		{
			controlText = "";
			foreach (string c in txtTagComment.Lines)
			{
				controlText = controlText + c;
			}
		}	

		/// <summary>
		/// Rebuilds the same joined string and compares it with the one saved on Enter.
		/// </summary>
		private void tagCommentLeave(object sender, System.EventArgs e)
		{
			string temp = "";
			foreach (string c in txtTagComment.Lines)
			{
				temp = temp + c;
			}
			if (temp != controlText)
			{
				valueChanged = true;
			}
			else
			{
				valueChanged = false;
			}
		}	

		/// <summary>
		/// Takes the same line-joining snapshot as tagCommentEnter, for the script comment box.
		/// </summary>
		private void scriptCommentEnter(object sender, System.EventArgs e)
		{
			controlText = "";
			foreach (string c in txtScriptComment.Lines)
			{
				controlText = controlText + c;
			}
		}	

		private void scriptCommentLeave(object sender, System.EventArgs e)
		{
			string temp = "";
			foreach (string c in txtScriptComment.Lines)
			{
				temp = temp + c;
			}
			if (temp != controlText)
			{
				valueChanged = true;
			}
			else
			{
				valueChanged = false;
			}
		}	

		#endregion

		#region Full Form Events

		/// <summary>
		/// Shows the about box modally, with this form as its owner.
		/// </summary>
		private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			AboutBox ab = new AboutBox();
			ab.ShowDialog(this);
		}

		/// <summary>
		/// Each combo's Enter and Leave handlers share controlText. Focus leaves one control before
		/// entering the next, so each Leave compares against the snapshot its own Enter took.
		/// </summary>
		private void cboData1_Enter(object sender, System.EventArgs e)
		{
			controlText = cboData1.Text;
		}
		private void cboData2_Enter(object sender, System.EventArgs e)
		{
			controlText = cboData2.Text;
		}
		private void cboData3_Enter(object sender, System.EventArgs e)
		{
			controlText = cboData3.Text;
		}
		/// <summary>
		/// As in controlLeave, valueChanged is overwritten rather than combined, so it reports only
		/// the combo just left.
		/// </summary>
		private void cboData1_Leave(object sender, System.EventArgs e)
		{
			if (cboData1.Text != controlText)
			{
				valueChanged = true;
			}
			else
			{
				valueChanged = false;
			}	
		}
		private void cboData2_Leave(object sender, System.EventArgs e)
		{
			if (cboData2.Text != controlText)
			{
				valueChanged = true;
			}
			else
			{
				valueChanged = false;
			}	
		}
		private void cboData3_Leave(object sender, System.EventArgs e)
		{
			if (cboData3.Text != controlText)
			{
				valueChanged = true;
			}
			else
			{
				valueChanged = false;
			}	
		}

		/// <summary>
		/// Handles a mouse press on a grid row; RowIndex -1 is the column header and is ignored.
		/// Pending edits are offered for saving first, then the row becomes currentRow. A right
		/// click shows the tag context menu only on tag rows, and a left click shows the row's
		/// details.
		/// </summary>
		private void dataGridViewScript_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.RowIndex > -1)
			{
				// if the details were changed but not saved
				if (valueChanged)
				{
					// On Yes, updateData writes the edits and the raw text box is refilled from
					// currentScript.rawData(). On No the edits are not written.
					DialogResult result = MessageBox.Show(this, "The values has been changed.\nDo you want to save them?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (result == DialogResult.Yes)
					{
						updateData();
						List<string> value = currentScript.rawData();
						txtRawData.Clear();
						txtRawData.Lines = value.ToArray();
					}
					
				}
				// valueChanged is cleared after either answer, so the question is asked at most
				// once per set of edits.
				valueChanged = false;

				// currentRow is set before the button checks. The context menu handlers rely on it
				// to read the row label and its Tag index.
				currentRow = dataGridViewScript.Rows[e.RowIndex];

				if (e.Button == MouseButtons.Right)
				{
					// if script tags cursor is on, enable the bottom menu
					switch (currentRow.Cells[0].Value.ToString())
					{
						case "Map target":
						case "Position under friendly control":
						case "Variable condition":
						case "Tactical condition":
						case "Activate position":
						case "Cancel position":
						case "Fortify edge":
						case "Waypoint":
						case "Start position":
						case "Finish position":
						case "Resource":
						case "Unit":
						case "Map position":
						case "Condition position":
						case "Destination resource":
						{
							mnuDataGridPopUp.Enabled = true;
							newTagToolStripMenuItem.Enabled = true;
							copyTagToolStripMenuItem.Enabled = true;
							deleteTagToolStripMenuItem.Enabled = true;
							mnuDataGridPopUp.Visible = true;
							newTagToolStripMenuItem.Visible = true;
							copyTagToolStripMenuItem.Visible = true;
							deleteTagToolStripMenuItem.Visible = true;
							break;
						}
						default :
						{
							mnuDataGridPopUp.Enabled = false;
							newTagToolStripMenuItem.Enabled = false;
							copyTagToolStripMenuItem.Enabled = false;
							deleteTagToolStripMenuItem.Enabled = false;
							mnuDataGridPopUp.Visible = false;
							newTagToolStripMenuItem.Visible = false;
							copyTagToolStripMenuItem.Visible = false;
							deleteTagToolStripMenuItem.Visible = false;
							break;
						}
					}
				}
				
				// Buttons other than left and right only update currentRow and valueChanged.
				if (e.Button == MouseButtons.Left)
				{ 	
					DisplayScriptlineData();
				}
			}
		}

		#endregion

		#region Buttons

		/// <summary>
		/// Changes only cboData1's item list. Nothing is written to currentScript and valueChanged
		/// is not set here.
		/// </summary>
		private void cmdDeleteFile_Click(object sender, System.EventArgs e) 
		{
			if (cboData1.Items.Count > 0)
			{
				// A text that names no item removes nothing. After removal the combo text moves to
				// the first remaining item. When nothing remains, the text is left unchanged.
				int index = cboData1.FindStringExact(cboData1.Text);
				if (index != -1)
				{
					cboData1.Items.RemoveAt(index);
				}
				if (cboData1.Items.Count > 0)
				{
					cboData1.Text = cboData1.Items[0].ToString();
				}
			}
		}

		#endregion
		
		#region Context Menu Items

		/// <summary>
		/// Appends a default entry to the list named by the current row's label, then rebuilds the
		/// views through UpdateAfterManipulateTag. Each default has the field layout of its list,
		/// such as "0,0" for a single position, with bracketed extra fields for compound entries.
		/// </summary>
		private void newTagToolStripMenuItem_Click(object sender, EventArgs e)
		{
			switch (currentRow.Cells[0].Value.ToString())
			{
				case "Map target":
				{
					currentScript.goalPosition.Add("0,0");
					break;
				}
				case "Position under friendly control":
				{
					currentScript.friendlyPosition.Add("0,0");
					break;
				}
				case "Variable condition":
				{
					currentScript.variableCondition.Add("1 [0] [0] [0]");
					break;
				}
				case "Tactical condition":
				{
					currentScript.tacticalCondition.Add("0,0 [0]");
					break;
				}
				case "Activate position":
				{
					currentScript.activatePosition.Add("0,0 [0,0] [0,0] [0]");
					break;
				}
				case "Cancel position":
				{
					currentScript.cancelPosition.Add("0,0 [0,0] [0,0] [0]");
					break;
				}
				case "Fortify edge":
				{
					currentScript.edge.Add("0");
					break;
				}
				case "Waypoint":
				{
					currentScript.waypoint.Add("0,0");
					break;
				}
				case "Start position":
				{
					currentScript.startPosition.Add("0,0");
					break;
				}
				case "Finish position":
				{
					currentScript.finishPosition.Add("0,0");
					break;
				}
				case "Resource":
				{
					currentScript.resource.Add("0,0");
					break;
				}
				case "Unit":
				{
					currentScript.unit.Add("0 [0] [0] []");
					break;
				}
				case "Map position":
				{
					// Map position entries take the five-field layout only in STRENGTH scripts. In
					// every other type they hold a single "0,0" position.
					if (currentScript.scriptType == "STRENGTH")
					{
						currentScript.mapPosition.Add("0,0 [0,0] [0,0] [1] [1]");
					}
					else
					{
						currentScript.mapPosition.Add("0,0");
					}
					break;
				}
				case "Condition position":
				{
					currentScript.conditionPosition.Add("0,0 [0,0] [0,0] [1] [1]");
					break;
				}
				case "Destination resource":
				{
					currentScript.destinationResource.Add("0,0 [0,0]");
					break;
				}
				// An unmatched label shows an error box, but UpdateAfterManipulateTag still runs
				// afterwards.
				default:
				{
					MessageBox.Show("An error has occured when creating a new tag.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					break;
				}
			}
			UpdateAfterManipulateTag();
		}

		/// <summary>
		/// Appends a duplicate of the selected entry to the end of its list. The entry index is the
		/// Tag of the row's second cell, converted with Convert.ToInt32. For example, Tag 2 on a
		/// Waypoint row appends a second copy of waypoint[2].
		/// </summary>
		private void copyTagToolStripMenuItem_Click(object sender, EventArgs e)
		{
			switch (currentRow.Cells[0].Value.ToString())
			{
				case "Map target":
				{
					currentScript.goalPosition.Add(currentScript.goalPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					break;
				}
				case "Position under friendly control":
				{
					currentScript.friendlyPosition.Add(currentScript.friendlyPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					break;
				}
				case "Variable condition":
				{
					currentScript.variableCondition.Add(currentScript.variableCondition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					break;
				}
				case "Tactical condition":
				{
					currentScript.tacticalCondition.Add(currentScript.tacticalCondition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					break;
				}
				case "Activate position":
				{
					currentScript.activatePosition.Add(currentScript.activatePosition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					break;
				}
				case "Cancel position":
				{
					currentScript.cancelPosition.Add(currentScript.cancelPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					break;
				}
				case "Fortify edge":
				{
					currentScript.edge.Add(currentScript.edge[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					break;
				}
				case "Waypoint":
				{
					currentScript.waypoint.Add(currentScript.waypoint[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					break;
				}
				case "Start position":
				{
					currentScript.startPosition.Add(currentScript.startPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					break;
				}
				case "Finish position":
				{
					currentScript.finishPosition.Add(currentScript.finishPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					break;
				}
				case "Resource":
				{
					currentScript.resource.Add(currentScript.resource[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					break;
				}
				case "Unit":
				{
					currentScript.unit.Add(currentScript.unit[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					break;
				}
				case "Map position":
				{
					currentScript.mapPosition.Add(currentScript.mapPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					break;
				}
				case "Condition position":
				{
					currentScript.conditionPosition.Add(currentScript.conditionPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					break;
				}
				case "Destination resource":
				{
					currentScript.destinationResource.Add(currentScript.destinationResource[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					break;
				}
				default:
				{
					MessageBox.Show("An error has occured when copying a tag.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					break;
				}
			}
			UpdateAfterManipulateTag();
		}

		/// <summary>
		/// Removes the selected entry from its list unless it is the only one, so each list keeps
		/// at least one entry. Entries are removed by value: List.Remove drops the first equal
		/// string. With equal strings such as those made by copying, the earliest one goes,
		/// whichever row was selected.
		/// </summary>
		private void deleteTagToolStripMenuItem_Click(object sender, EventArgs e)
		{
			switch (currentRow.Cells[0].Value.ToString())
			{
				case "Map target":
				{
					if (currentScript.goalPosition.Count > 1)
					{
						currentScript.goalPosition.Remove(currentScript.goalPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					}
					break;
				}
				case "Position under friendly control":
				{
					if (currentScript.friendlyPosition.Count > 1)
					{
						currentScript.friendlyPosition.Remove(currentScript.friendlyPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					}
					break;
				}
				case "Variable condition":
				{
					if (currentScript.variableCondition.Count > 1)
					{
						currentScript.variableCondition.Remove(currentScript.variableCondition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					}
					break;
				}
				case "Tactical condition":
				{
					if (currentScript.tacticalCondition.Count > 1)
					{
						currentScript.tacticalCondition.Remove(currentScript.tacticalCondition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					}
					break;
				}
				case "Activate position":
				{
					if (currentScript.activatePosition.Count > 1)
					{
						currentScript.activatePosition.Remove(currentScript.activatePosition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					}
					break;
				}
				case "Cancel position":
				{
					if (currentScript.cancelPosition.Count > 1)
					{
						currentScript.cancelPosition.Remove(currentScript.cancelPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					}
					break;
				}
				case "Fortify edge":
				{
					if (currentScript.edge.Count > 1)
					{
						currentScript.edge.Remove(currentScript.edge[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					}
					break;
				}
				case "Waypoint":
				{
					if (currentScript.waypoint.Count > 1)
					{
						currentScript.waypoint.Remove(currentScript.waypoint[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					}
					break;
				}
				case "Start position":
				{
					if (currentScript.startPosition.Count > 1)
					{
						currentScript.startPosition.Remove(currentScript.startPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					}
					break;
				}
				case "Finish position":
				{
					if (currentScript.finishPosition.Count > 1)
					{
						currentScript.finishPosition.Remove(currentScript.finishPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					}
					break;
				}
				case "Resource":
				{
					if (currentScript.resource.Count > 1)
					{
						currentScript.resource.Remove(currentScript.resource[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					}
					break;
				}
				case "Unit":
				{
					if (currentScript.unit.Count > 1)
					{
						currentScript.unit.Remove(currentScript.unit[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					}
					break;
				}
				case "Map position":
				{
					if (currentScript.mapPosition.Count > 1)
					{
						currentScript.mapPosition.Remove(currentScript.mapPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					}
					break;
				}
				case "Condition position":
				{
					if (currentScript.conditionPosition.Count > 1)
					{
						currentScript.conditionPosition.Remove(currentScript.conditionPosition[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					}
					break;
				}
				case "Destination resource":
				{
					if (currentScript.destinationResource.Count > 1)
					{
						currentScript.destinationResource.Remove(currentScript.destinationResource[Convert.ToInt32(currentRow.Cells[1].Tag)]);
					}
					break;
				}
				default:
				{
					MessageBox.Show("An error has occured when copying a tag.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					break;
				}
			}
			UpdateAfterManipulateTag();
		}

		//this is for when a tag is manipulated, because it can mess with/enable the tags open
		private void UpdateAfterManipulateTag()
		{
			switch (currentScript.scriptType)
			{
				case "AMPHIBIOUS":
				{ampChanged = true; break;}
				case "AMPHIBIOUS_MINOR":
				{ampMinorChanged = true; break;}
				case "DIPLOMACY":
				{diploChanged = true; break;}
				case "FLEET":
				{fleetChanged = true; break;}
				case "FORTIFICATION":
				{fortChanged = true; break;}
				case "GARRISON":
				{garChanged = true; break;}
				case "OFFENSIVE":
				{offChanged = true; break;}
				case "PURCHASE":
				{purChanged = true; break;}
				case "RESEARCH":
				{resChanged = true; break;}
				case "TRANSPORT":
				{tranChanged = true; break;}
				case "TRANSPORT_MINOR":
				{tranMinorChanged = true; break;}
				case "ACTIVATION_1":
				{act1Changed = true; break;}
				case "ACTIVATION_2":
				{act2Changed = true; break;}
				case "ACTIVATION_3":
				{act3Changed = true; break;}
				case "ANNEXATION":
				{annChanged = true; break;}
				case "CONVOY":
				{convChanged = true; break;}
				case "FREE_UNIT":
				{freeChanged = true; break;}
				case "NAVAL_LOOP":
				{navalChanged = true; break;}
				case "PARTISAN":
				{partChanged = true; break;}
				case "POPUP":
				{popChanged = true; break;}
				case "RESOURCE":
				{resoChanged = true; break;}
				case "STRENGTH":
				{strChanged = true; break;}
				case "SUPPLY":
				{suplChanged = true; break;}
				case "SURRENDER_1":
				{surr1Changed = true; break;}
				case "SURRENDER_2":
				{surr2Changed = true; break;}
				case "TERRITORY":
				{terrChanged = true; break;}
				case "UNIT":
				{unitChanged = true; break;}
				case "VICTORY":
				{vicChanged = true; break;}
				case "WAR_ENTRY":
				{warChanged = true; break;}
			}
			scriptChanged = true;
			// The raw text box is cleared first so it is fully reset before the new lines are
			// assigned.
			List<string> value = currentScript.rawData();
			txtRawData.Clear();
			txtRawData.Lines = value.ToArray();
			// Rows.Clear removes currentRow's row from the grid, so only its index is kept. If the
			// grid shrank, the last row is used instead: with oldRow 7 and six rows afterwards,
			// currentRow becomes row 5.
			int oldRow = currentRow.Index;
			dataGridViewScript.Rows.Clear();
			Util.PopulateDatagrid(dataGridViewScript, currentScript);
			if (oldRow >= dataGridViewScript.Rows.Count)
			{
				currentRow = dataGridViewScript.Rows[dataGridViewScript.Rows.Count - 1];
			}
			else
			{
				currentRow = dataGridViewScript.Rows[oldRow];
			}
			// The grid selection is cleared, and DisplayScriptlineData then fills the detail
			// controls from the reselected currentRow.
			dataGridViewScript.ClearSelection();
			DisplayScriptlineData();

		}

		#endregion

        /// <summary>
        /// Toggles loadLocalizationFile and keeps the menu item's check mark in step with it.
        /// </summary>
        private void loadLocalizationFileAutomaticallyToolStripMenuItem_Click(object sender, EventArgs e)
        {
			loadLocalizationFile = !loadLocalizationFile;
			loadLocalizationFileAutomaticallyToolStripMenuItem.Checked = loadLocalizationFile;
        }
	}
}
