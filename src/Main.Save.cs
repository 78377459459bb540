/*
 * Writes the edited scripts back to a campaign's text files and keeps the tree and the raw-data
 * box in step with edits. All scripts live in colScripts. A save sorts them into one list per
 * category by scriptType, then rewrites each category whose changed flag is set: first that
 * category's Info header lines, then each script's rawData lines followed by a blank line. Save
 * only calls saveScripts when scriptChanged is set. Save As picks and checks a folder, points
 * loadedCampaign at it and flags every category, so the whole set is written. reExpand opens the
 * tree branch matching the current script's category.
 */
using System;
using System.Collections.Generic;
using System.IO;

using System.Windows.Forms;

namespace SC2WW_Script_Editor {
    public partial class Main : Form {

        /// <summary>
        /// Expands the child node for the current script's category in treeViewAllScripts. The AI
        /// and EVENT fields index the two top-level nodes, and each category field indexes a child
        /// under one of them. AMPHIBIOUS through TRANSPORT_MINOR sit under AI, and ACTIVATION_1
        /// through WAR_ENTRY sit under EVENT. A type missing from the list matches no case, so
        /// nothing is expanded.
        /// </summary>
        private void reExpand() {
            // Only the empty string sends the lookup to the scriptType field. A null
            // currentScript.scriptType fails this test and reaches the second switch, where null
            // matches no case and nothing happens.
            if (currentScript.scriptType == "") {
                // when adding new script to tree it doesn't get a scriptType until it's updated. Use scriptType instead. 
                switch (scriptType) {
                // For example, "FLEET" expands Nodes[AI].Nodes[FLEET]. Each index field must equal
                // the child's position in the tree, or another branch opens, or an index beyond
                // the count throws.
                case "AMPHIBIOUS": treeViewAllScripts.Nodes[AI].Nodes[AMPHIBIOUS].Expand(); break;
                case "AMPHIBIOUS_MINOR": treeViewAllScripts.Nodes[AI].Nodes[AMPHIBIOUS_MINOR].Expand(); break;
                case "DIPLOMACY": treeViewAllScripts.Nodes[AI].Nodes[DIPLOMACY].Expand(); break;
                case "FLEET": treeViewAllScripts.Nodes[AI].Nodes[FLEET].Expand(); break;
                case "FORTIFICATION": treeViewAllScripts.Nodes[AI].Nodes[FORTIFICATION].Expand(); break;
                case "GARRISON": treeViewAllScripts.Nodes[AI].Nodes[GARRISON].Expand(); break;
                case "OFFENSIVE": treeViewAllScripts.Nodes[AI].Nodes[OFFENSIVE].Expand(); break;
                case "PURCHASE": treeViewAllScripts.Nodes[AI].Nodes[PURCHASE].Expand(); break;
                case "RESEARCH": treeViewAllScripts.Nodes[AI].Nodes[RESEARCH].Expand(); break;
                case "TRANSPORT": treeViewAllScripts.Nodes[AI].Nodes[TRANSPORT].Expand(); break;
                case "TRANSPORT_MINOR": treeViewAllScripts.Nodes[AI].Nodes[TRANSPORT_MINOR].Expand(); break;
                // Event categories are looked up under the EVENT node, with the same index rule as
                // the AI ones above.
                case "ACTIVATION_1": treeViewAllScripts.Nodes[EVENT].Nodes[ACTIVATION_1].Expand(); break;
                case "ACTIVATION_2": treeViewAllScripts.Nodes[EVENT].Nodes[ACTIVATION_2].Expand(); break;
                case "ACTIVATION_3": treeViewAllScripts.Nodes[EVENT].Nodes[ACTIVATION_3].Expand(); break;
                case "ANNEXATION": treeViewAllScripts.Nodes[EVENT].Nodes[ANNEXATION].Expand(); break;
                case "CONVOY": treeViewAllScripts.Nodes[EVENT].Nodes[CONVOY].Expand(); break;
                case "FREE_UNIT": treeViewAllScripts.Nodes[EVENT].Nodes[FREE_UNIT].Expand(); break;
                case "NAVAL_LOOP": treeViewAllScripts.Nodes[EVENT].Nodes[NAVAL_LOOP].Expand(); break;
                case "PARTISAN": treeViewAllScripts.Nodes[EVENT].Nodes[PARTISAN].Expand(); break;
                case "POPUP": treeViewAllScripts.Nodes[EVENT].Nodes[POPUP].Expand(); break;
                case "RESOURCE": treeViewAllScripts.Nodes[EVENT].Nodes[RESOURCE].Expand(); break;
                case "STRENGTH": treeViewAllScripts.Nodes[EVENT].Nodes[STRENGTH].Expand(); break;
                case "SUPPLY": treeViewAllScripts.Nodes[EVENT].Nodes[SUPPLY].Expand(); break;
                case "SURRENDER_1": treeViewAllScripts.Nodes[EVENT].Nodes[SURRENDER_1].Expand(); break;
                case "SURRENDER_2": treeViewAllScripts.Nodes[EVENT].Nodes[SURRENDER_2].Expand(); break;
                case "TERRITORY": treeViewAllScripts.Nodes[EVENT].Nodes[TERRITORY].Expand(); break;
                case "UNIT": treeViewAllScripts.Nodes[EVENT].Nodes[UNIT].Expand(); break;
                case "VICTORY": treeViewAllScripts.Nodes[EVENT].Nodes[VICTORY].Expand(); break;
                case "WAR_ENTRY": treeViewAllScripts.Nodes[EVENT].Nodes[WAR_ENTRY].Expand(); break;
                }
            } else {
                // This table is the same as the one above but keyed on the script's own type. When
                // a category is added or renamed, both switches have to change together.
                switch (currentScript.scriptType) {
                case "AMPHIBIOUS": treeViewAllScripts.Nodes[AI].Nodes[AMPHIBIOUS].Expand(); break;
                case "AMPHIBIOUS_MINOR": treeViewAllScripts.Nodes[AI].Nodes[AMPHIBIOUS_MINOR].Expand(); break;
                case "DIPLOMACY": treeViewAllScripts.Nodes[AI].Nodes[DIPLOMACY].Expand(); break;
                case "FLEET": treeViewAllScripts.Nodes[AI].Nodes[FLEET].Expand(); break;
                case "FORTIFICATION": treeViewAllScripts.Nodes[AI].Nodes[FORTIFICATION].Expand(); break;
                case "GARRISON": treeViewAllScripts.Nodes[AI].Nodes[GARRISON].Expand(); break;
                case "OFFENSIVE": treeViewAllScripts.Nodes[AI].Nodes[OFFENSIVE].Expand(); break;
                case "PURCHASE": treeViewAllScripts.Nodes[AI].Nodes[PURCHASE].Expand(); break;
                case "RESEARCH": treeViewAllScripts.Nodes[AI].Nodes[RESEARCH].Expand(); break;
                case "TRANSPORT": treeViewAllScripts.Nodes[AI].Nodes[TRANSPORT].Expand(); break;
                case "TRANSPORT_MINOR": treeViewAllScripts.Nodes[AI].Nodes[TRANSPORT_MINOR].Expand(); break;
                case "ACTIVATION_1": treeViewAllScripts.Nodes[EVENT].Nodes[ACTIVATION_1].Expand(); break;
                case "ACTIVATION_2": treeViewAllScripts.Nodes[EVENT].Nodes[ACTIVATION_2].Expand(); break;
                case "ACTIVATION_3": treeViewAllScripts.Nodes[EVENT].Nodes[ACTIVATION_3].Expand(); break;
                case "ANNEXATION": treeViewAllScripts.Nodes[EVENT].Nodes[ANNEXATION].Expand(); break;
                case "CONVOY": treeViewAllScripts.Nodes[EVENT].Nodes[CONVOY].Expand(); break;
                case "FREE_UNIT": treeViewAllScripts.Nodes[EVENT].Nodes[FREE_UNIT].Expand(); break;
                case "NAVAL_LOOP": treeViewAllScripts.Nodes[EVENT].Nodes[NAVAL_LOOP].Expand(); break;
                case "PARTISAN": treeViewAllScripts.Nodes[EVENT].Nodes[PARTISAN].Expand(); break;
                case "POPUP": treeViewAllScripts.Nodes[EVENT].Nodes[POPUP].Expand(); break;
                case "RESOURCE": treeViewAllScripts.Nodes[EVENT].Nodes[RESOURCE].Expand(); break;
                case "STRENGTH": treeViewAllScripts.Nodes[EVENT].Nodes[STRENGTH].Expand(); break;
                case "SUPPLY": treeViewAllScripts.Nodes[EVENT].Nodes[SUPPLY].Expand(); break;
                case "SURRENDER_1": treeViewAllScripts.Nodes[EVENT].Nodes[SURRENDER_1].Expand(); break;
                case "SURRENDER_2": treeViewAllScripts.Nodes[EVENT].Nodes[SURRENDER_2].Expand(); break;
                case "TERRITORY": treeViewAllScripts.Nodes[EVENT].Nodes[TERRITORY].Expand(); break;
                case "UNIT": treeViewAllScripts.Nodes[EVENT].Nodes[UNIT].Expand(); break;
                case "VICTORY": treeViewAllScripts.Nodes[EVENT].Nodes[VICTORY].Expand(); break;
                case "WAR_ENTRY": treeViewAllScripts.Nodes[EVENT].Nodes[WAR_ENTRY].Expand(); break;
                }
            }
        }

        /// <summary>
        /// Shows in txtRawData the lines the current script produces, the same lines saveScripts
        /// writes to its file.
        /// </summary>
        private void cmdUpdate_Click(object sender, EventArgs e) {
            // updateData runs before rawData is read, so whatever it changes in currentScript
            // shows up in the displayed lines.
            updateData();
            // GET raw data
            List<string> rd = currentScript.rawData();
            txtRawData.Clear(); // CLEAR
            // Assigning Lines replaces the whole text with the list's entries joined by line
            // breaks.
            txtRawData.Lines = rd.ToArray();
        } 

        /// <summary>
        /// The menu Save writes only when scriptChanged is set. Otherwise it shows a message and no
        /// file is opened. Which files get rewritten is decided separately, by the per-category
        /// flags inside saveScripts.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e) {
            if (scriptChanged) {
                saveScripts();
            } else {
                MessageBox.Show("Nothing changed.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Splits colScripts by scriptType into one list per category and writes each changed
        /// category to its text file under Scripts\Ai or Scripts\Events of the loadedCampaign
        /// field. Save As sets that field, and flags every category, before calling here. The
        /// wait cursor stays on until the finally block restores it.
        /// </summary>
        private void saveScripts() {
            // There is one list per AI category. Each is filled below in the order of colScripts,
            // so a file keeps its scripts in the collection's order.
            List<Script> amphibious = new List<Script>();
            List<Script> amphibious_minor = new List<Script>();
            List<Script> diplomacy = new List<Script>();
            List<Script> fleet = new List<Script>();
            List<Script> fortification = new List<Script>();
            List<Script> garrison = new List<Script>();
            List<Script> offensive = new List<Script>();
            List<Script> purchase = new List<Script>();
            List<Script> research = new List<Script>();
            List<Script> transport = new List<Script>();
            List<Script> transport_minor = new List<Script>();

            // These are the lists for the event categories, whose files go to Scripts\Events
            // instead of Scripts\Ai.
            List<Script> activation_1 = new List<Script>();
            List<Script> activation_2 = new List<Script>();
            List<Script> activation_3 = new List<Script>();
            List<Script> annexation = new List<Script>();
            List<Script> convoy = new List<Script>();
            List<Script> free_unit = new List<Script>();
            List<Script> naval_loop = new List<Script>();
            List<Script> partisan = new List<Script>();
            List<Script> popup = new List<Script>();
            List<Script> resource = new List<Script>();
            List<Script> strength = new List<Script>();
            List<Script> supply = new List<Script>();
            List<Script> surrender_1 = new List<Script>();
            List<Script> surrender_2 = new List<Script>();
            List<Script> territory = new List<Script>();
            List<Script> unit = new List<Script>();
            List<Script> victory = new List<Script>();
            List<Script> war_entry = new List<Script>();

            // split back up to each file
            StreamWriter fileWriter = null;
            // Do it!
            Cursor = Cursors.WaitCursor;
            // Grouping happens before any file is opened. A script whose scriptType matches none
            // of the cases, an empty type included, lands in no list and is written to no file.
            foreach (Script scpt in colScripts) {
                // These strings must match the ones reExpand uses and the ones scripts carry,
                // letter for letter. A differently cased type, such as "Fleet", is silently left
                // out of the save.
                switch (scpt.scriptType) {
                    case "AMPHIBIOUS": amphibious.Add(scpt); break;
                    case "AMPHIBIOUS_MINOR": amphibious_minor.Add(scpt); break;
                    case "DIPLOMACY": diplomacy.Add(scpt); break;
                    case "FLEET": fleet.Add(scpt); break;
                    case "FORTIFICATION": fortification.Add(scpt); break;
                    case "GARRISON": garrison.Add(scpt); break;
                    case "OFFENSIVE": offensive.Add(scpt); break;
                    case "PURCHASE": purchase.Add(scpt); break;
                    case "RESEARCH": research.Add(scpt); break;
                    case "TRANSPORT": transport.Add(scpt); break;
                    case "TRANSPORT_MINOR": transport_minor.Add(scpt); break;
                    case "ACTIVATION_1": activation_1.Add(scpt); break;
                    case "ACTIVATION_2": activation_2.Add(scpt); break;
                    case "ACTIVATION_3": activation_3.Add(scpt); break;
                    case "ANNEXATION": annexation.Add(scpt); break;
                    case "CONVOY": convoy.Add(scpt); break;
                    case "FREE_UNIT": free_unit.Add(scpt); break;
                    case "NAVAL_LOOP": naval_loop.Add(scpt); break;
                    case "PARTISAN": partisan.Add(scpt); break;
                    case "POPUP": popup.Add(scpt); break;
                    case "RESOURCE": resource.Add(scpt); break;
                    case "STRENGTH": strength.Add(scpt); break;
                    case "SUPPLY": supply.Add(scpt); break;
                    case "SURRENDER_1": surrender_1.Add(scpt); break;
                    case "SURRENDER_2": surrender_2.Add(scpt); break;
                    case "TERRITORY": territory.Add(scpt); break;
                    case "UNIT": unit.Add(scpt); break;
                    case "VICTORY": victory.Add(scpt); break;
                    case "WAR_ENTRY": war_entry.Add(scpt); break;
                }
            }
			// Folder creation, every file write and the clearing of the flags share one try. The
			// first exception skips all later files and leaves every flag set.
			try {
                // CreateDirectory also makes any missing parent, so the first call creates
                // Scripts as well as Ai.
                if (!System.IO.Directory.Exists(loadedCampaign + @"\Scripts")) {
                    // The subfolders are created only when Scripts itself is missing. An existing
                    // Scripts folder is used as it is, and this code does not create its Ai or
                    // Events subfolders.
                    System.IO.Directory.CreateDirectory(loadedCampaign + @"\Scripts\Ai");
                    System.IO.Directory.CreateDirectory(loadedCampaign + @"\Scripts\Events");
                }
				// Every block below repeats one pattern: a changed flag, a file name, that
				// category's Info header list and its script list. A category whose flag is clear
				// keeps its file on disk untouched. Example: 2 header lines and two scripts of 3
				// raw lines each give 2 + 3 + 1 + 3 + 1 = 10 lines.
				if (ampChanged) {
					// A StreamWriter opened on a path creates the file, or truncates an existing
					// one, and writes UTF-8. The file then holds only what this block writes. An
					// empty category list still leaves the header lines in it.
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Ai\amphibious.txt");
					foreach (string i in ampInfo) { // write header
						fileWriter.WriteLine(i);
					}
					// Scripts are written in the order they were added to this list during
					// grouping, which is their order in colScripts.
					foreach (Script scpt in amphibious) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						// The blank line separates each script from the next and also follows the
						// last one, so every non-empty category file ends with an empty line.
						fileWriter.WriteLine();
					}
					// Close flushes the buffered text to disk. fileWriter is reused by each block,
					// so it is closed here before the next block replaces the reference; otherwise
					// only the last writer would reach the finally block.
					fileWriter.Close();
				}
				// This block follows the same pattern for the minor amphibious category. The
				// header comes from ampMinorInfo, not from ampInfo.
				if (ampMinorChanged) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Ai\amphibious_minor.txt");
					foreach (string i in ampMinorInfo) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in amphibious_minor) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				// The diplomacy file follows the same layout. The header list and the script list
				// must belong to the same category, or the header would sit above another
				// category's scripts.
				if (diploChanged) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Ai\diplomacy.txt");
					foreach (string i in diploInfo) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in diplomacy) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				if (fleetChanged) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Ai\fleet.txt");
					foreach (string i in fleetInfo) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in fleet) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				if (fortChanged) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Ai\fortification.txt");
					foreach (string i in fortInfo) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in fortification) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				if (garChanged) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Ai\garrison.txt");
					foreach (string i in garInfo) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in garrison) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				if (offChanged) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Ai\offensive.txt");
					foreach (string i in offInfo) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in offensive) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				if (purChanged) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Ai\purchase.txt");
					foreach (string i in purInfo) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in purchase) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				if (resChanged) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Ai\research.txt");
					foreach (string i in resInfo) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in research) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				if (tranChanged) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Ai\transport.txt");
					foreach (string i in tranInfo) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in transport) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				if (tranMinorChanged) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Ai\transport_minor.txt");
					foreach (string i in tranMinorInfo) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in transport_minor) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				// From here on the files go to Scripts\Events. The folder is the only difference
				// from the Ai blocks above.
				if (act1Changed) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Events\activation_1.txt");
					foreach (string i in act1Info) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in activation_1) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				if (act2Changed) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Events\activation_2.txt");
					foreach (string i in act2Info) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in activation_2) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				if (act3Changed) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Events\activation_3.txt");
					foreach (string i in act3Info) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in activation_3) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				if (annChanged) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Events\annexation.txt");
					foreach (string i in annInfo) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in annexation) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				if (convChanged) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Events\convoy.txt");
					foreach (string i in convInfo) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in convoy) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				if (freeChanged) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Events\free_unit.txt");
					foreach (string i in freeInfo) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in free_unit) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				if (navalChanged) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Events\naval_loop.txt");
					foreach (string i in navalInfo) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in naval_loop) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				if (partChanged) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Events\partisan.txt");
					foreach (string i in partInfo) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in partisan) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				if (popChanged) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Events\popup.txt");
					foreach (string i in popInfo) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in popup) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				if (resoChanged) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Events\resource.txt");
					foreach (string i in resoInfo) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in resource) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				if (strChanged) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Events\strength.txt");
					foreach (string i in strInfo) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in strength) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				if (suplChanged) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Events\supply.txt");
					foreach (string i in suplInfo) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in supply) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				if (surr1Changed) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Events\surrender_1.txt");
					foreach (string i in surr1Info) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in surrender_1) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				if (surr2Changed) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Events\surrender_2.txt");
					foreach (string i in surr2Info) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in surrender_2) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				if (terrChanged) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Events\territory.txt");
					foreach (string i in terrInfo) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in territory) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				if (unitChanged) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Events\unit.txt");
					foreach (string i in unitInfo) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in unit) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				if (vicChanged) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Events\victory.txt");
					foreach (string i in vicInfo) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in victory) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				// This is the last category written. Any flag set for it survives if this block
				// throws, like all the others.
				if (warChanged) {
					fileWriter = new StreamWriter(loadedCampaign + @"\Scripts\Events\war_entry.txt");
					foreach (string i in warInfo) {
						fileWriter.WriteLine(i);
					}
					foreach (Script scpt in war_entry) {
						foreach (string i in scpt.rawData()) {
							fileWriter.WriteLine(i);
						}
						fileWriter.WriteLine();
					}
					fileWriter.Close();
				}
				// scriptChanged and the category flags are cleared only when every flagged file
				// was written without an exception; on failure they stay set, so saving again
				// writes the same files, and the error is shown below.
				scriptChanged = false;
				// This list has to name every flag that Save As sets. A flag left out here stays
				// true, and its file is rewritten on every later save.
				ampChanged = false;
				ampMinorChanged = false;
				diploChanged = false;
				fleetChanged = false;
				fortChanged = false;
				garChanged = false;
				offChanged = false;
				purChanged = false;
				resChanged = false;
				tranChanged = false;
				tranMinorChanged = false;
				act1Changed = false;
				act2Changed = false;
				act3Changed = false;
				annChanged = false;
				convChanged = false;
				freeChanged = false;
				navalChanged = false;
				partChanged = false;
				popChanged = false;
				resoChanged = false;
				strChanged = false;
				suplChanged = false;
				surr1Changed = false;
				surr2Changed = false;
				terrChanged = false;
				unitChanged = false;
				vicChanged = false;
				warChanged = false;
			} catch(Exception x) {
				// The box shows only the exception's message. Files written before the failure
				// keep their new contents. The file being written when it happened may hold only
				// the header and the scripts already written.
				MessageBox.Show("An error occured whil saving script.\nThe Error message was:\n" + x.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			} finally {
				// A file left open by an exception is closed; closing a closed one does nothing.
				if (fileWriter != null) {
					// Close flushes whatever was buffered for the interrupted file, so that
					// partial content reaches the disk.
					fileWriter.Close();
				}
				// The wait cursor set before grouping is reset here, whether the writes succeeded
				// or not.
				Cursor = Cursors.Default;
			}
		}

        /// <summary>
        /// Save As asks for a campaign folder, checks it for a Scripts subfolder, then writes the
        /// whole campaign there and makes it the current campaign.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e) {
            bool goodSave = false;
            // A new dialog object replaces the folderBrowserDialog field on each call. The dialog
            // opens at the current campaign folder and lets the user create a new one.
            folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.ShowNewFolderButton = true;
            folderBrowserDialog.SelectedPath = loadedCampaign;
            folderBrowserDialog.Description = "Select a campaign folder (e.g. \"_my campaign\")";
            // Cancelling the dialog leaves loadedCampaign, the flags and the files as they were.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK) {
                // The chosen folder becomes the campaign only once the checks below accept it.
                string selectedFolder = folderBrowserDialog.SelectedPath;
                try {
                    // The pattern "Scripts" has no wildcard, so this looks only for a direct child
                    // folder with that name, without descending further. On Windows the match
                    // ignores case.
                    string[] directories = System.IO.Directory.GetDirectories(selectedFolder, "Scripts");
                    // Exactly one match means the folder looks like a campaign, so the save goes
                    // ahead without asking.
                    if (directories.Length == 1) {
                        goodSave = true;
                    } else if (directories.Length < 1) {
                        // With no Scripts folder the user is asked. Answering Yes lets saveScripts
                        // create Scripts\Ai and Scripts\Events; answering No leaves goodSave
                        // false, so nothing is saved.
                        if (MessageBox.Show(selectedFolder + " doesn't seems to contain a script folder.\nDo you still want to save it here?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                            goodSave = true;
                        }
                    } else {
                        // More than one match ends Save As here. goodSave stays false, and
                        // loadedCampaign is not changed.
                        MessageBox.Show(selectedFolder + " contains multiple script subfolders.\nCannot save here.");
                    }
                } catch (Exception x) {
                    // Errors from listing the folder, such as one that is missing or cannot be
                    // read, end here. goodSave is forced false, so no switch of campaign and no
                    // save follow.
                    MessageBox.Show("Error " + x.Message + " when trying to save. Please try again.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    goodSave = false;
                }
                if (goodSave) {
                    // saveScripts writes under loadedCampaign, so it is set here. Every category
                    // is flagged, so the new folder gets the whole campaign, not only the edits.
                    loadedCampaign = selectedFolder;
                    // Every category flag is set so that all 29 files are written to the new
                    // folder. This list and the one cleared in saveScripts must name the same
                    // flags.
                    ampChanged = ampMinorChanged = diploChanged = fleetChanged = fortChanged = garChanged = offChanged = purChanged = true;
                    resChanged = tranChanged = tranMinorChanged = act1Changed = act2Changed = act3Changed = annChanged = convChanged = true;
                    freeChanged = navalChanged = partChanged = popChanged = resoChanged = strChanged = suplChanged = surr1Changed = true;
                    surr2Changed = terrChanged = unitChanged = vicChanged = warChanged = true;
                    // saveScripts runs here even when scriptChanged is false, and it clears
                    // scriptChanged and the flags when every write succeeds.
                    saveScripts();
                    // saveScripts catches its own write errors, so these lines run after a failed
                    // write too. The status label shows the new folder, and Save is enabled so
                    // that later saves go there.
                    toolStripStatusLabelCampaign.Text = loadedCampaign;
                    saveToolStripMenuItem.Enabled = true;
                    saveToolStripMenuItem.Visible = true;
                }
            }
        }
    }
}
