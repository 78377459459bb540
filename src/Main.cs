/*
 * Form that lets a user pick a campaign folder holding a Scripts subfolder, lists its scripts in a
 * tree and shows the selected one in a grid, a help box and a raw-text box. The constructor
 * restores recently used campaign folders from resources\config.dat, and Main_FormClosed writes
 * them back when a campaign is loaded. Opening a campaign, from the Open dialog or the recent
 * list, follows the same sequence. It resets every per-type change flag, rereads the per-type help
 * texts, rebuilds the tree through Util, and then calls ListScripts to hang each script under its
 * category node. Each script leaf keeps its position in colScripts as its Tag, and
 * treeViewAllScripts_AfterSelect uses that Tag to find the Script to show. Exit and Open check
 * scriptChanged first, so unsaved edits lead to a prompt.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace SC2WW_Script_Editor
{
	public partial class Main : Form
	{
		#region private fields
		/// <summary>
		/// Recently used campaign folders, in the order read from config.dat. The constructor adds
		/// only folders that have a Scripts subfolder and skips duplicates. Main_FormClosed writes
		/// them back after the loaded campaign.
		/// </summary>
		private List<string> prevCampaigns = new List<string>();
		/// <summary>
		/// Path of the open campaign folder. An empty string means nothing is loaded, and "(new
		/// blank script set)" marks a set with no folder yet. In both of those cases saving asks
		/// for a folder and closing writes no config file.
		/// </summary>
		private string loadedCampaign = "";
		private string controlText = "";
		private string tagType = "";
		/// <summary>
		/// Set to a category node's text when a category is selected, or to the selected script's
		/// own scriptType when a script leaf is selected.
		/// </summary>
		private string scriptType = "";
		/// <summary>
		/// Gates the Util.LoadLocalizationFile call in both campaign-loading paths. It starts true
		/// and is not changed anywhere in this code.
		/// </summary>
		private bool loadLocalizationFile = true;
		private DataGridViewRow currentRow = new DataGridViewRow();
		/// <summary>
		/// Scripts read from the loaded campaign. Their list positions are stored as tree-node Tags
		/// by ListScripts, so the list must not be reordered while the tree built from it is shown.
		/// </summary>
		private List<Script> colScripts = new List<Script>();
		/// <summary>
		/// Script currently shown in the grid and the raw-text box. It is replaced only when a
		/// script leaf is selected.
		/// </summary>
		private Script currentScript = new Script();
		
		// Treenode indexes
		private int EVENT = 1;
		/// <summary>
		/// Positions of the category nodes under each top-level node. ListScripts and the node Tags
		/// depend on these matching the order in which Util.PopulateTreeView creates the child
		/// nodes.
		/// </summary>
		private int AMPHIBIOUS_MINOR = 1;
		private int DIPLOMACY = 2;
		private int FLEET = 3;
		private int FORTIFICATION = 4;
		private int GARRISON = 5;
		private int OFFENSIVE = 6;
		private int PURCHASE = 7;
		private int RESEARCH = 8;
		private int TRANSPORT = 9;
		private int TRANSPORT_MINOR = 10;
		
		/// <summary>
		/// Positions of the event categories under the EVENT node. They are used the same way as
		/// the group above.
		/// </summary>
		private int ACTIVATION_2= 1;
		private int ACTIVATION_3= 2;
		private int ANNEXATION= 3;
		private int CONVOY= 4;
		private int FREE_UNIT= 5;
		private int NAVAL_LOOP= 6;
		private int PARTISAN= 7;
		private int POPUP= 8;
		private int RESOURCE= 9;
		private int STRENGTH= 10;
		private int SUPPLY= 11;
		private int SURRENDER_1= 12;
		private int SURRENDER_2= 13;
		private int TERRITORY= 14;
		private int UNIT= 15;
		private int VICTORY= 16;
		private int WAR_ENTRY= 17;
		#endregion

		/// <summary>
		/// Builds the form and prepares the default campaigns folder. It then fills the
		/// recent-campaigns menu from config.dat, reading at most four lines from the file.
		/// </summary>
		public Main()
		{
			InitializeComponent();
			
			toolStripStatusLabelCampaign.Text = "";
			
			// Assigned before the config-file check, so the Open dialog has this starting folder
			// even on a first run without config.dat.
			defaultCampaignsFolder = new DirectoryInfo(@"C:\Program Files\Battlefront\Strategic Command 2 Blitzkrieg\Campaigns");
						
			string previousCampaign = "";
			
			// Counts every line read, blank or not. After the fourth line lineNr becomes 4, the
			// test below becomes true and reading stops.
			int lineNr = 0;
			
			bool duplicateLine = false;
			
			// Read from where Main_FormClosed writes it. Before the first close there is none yet.
			string configFile = Application.StartupPath + "\\resources\\config.dat";
			
			// Without the file the constructor ends here. The recent menu stays empty and nothing
			// else is set up.
			if(!File.Exists(configFile))
			{
				return;
			}
			
			using (StreamReader sr = new StreamReader(configFile)) 
			{
				while ((previousCampaign = sr.ReadLine()) != null) 
				{
					// Blank lines are skipped but still count toward the four-line limit.
					if(previousCampaign != "" && previousCampaign != null)
					{
						// A saved path is kept only if it still has a Scripts subfolder. For
						// example, "D:\Camp" is checked as "D:\Camp\Scripts".
						DirectoryInfo currentDirectory = new DirectoryInfo(previousCampaign + @"\Scripts");
						
						if(currentDirectory.Exists)
						{
							// Linear duplicate check. The string comparison is exact, so paths
							// that differ only in case or a trailing backslash count as distinct.
							if(prevCampaigns.Count > 0)
							{
								for(int i = 0; i < prevCampaigns.Count; i++)
								{
									if(previousCampaign == prevCampaigns[i])
									{
										duplicateLine = true;
										break;
									}
								}
							}
							
							// The menu item's text is the folder path itself.
							// recentScriptsToolStripMenuItem_DropDownItemClicked loads it back
							// from that text.
							if(!duplicateLine)
							{
								prevCampaigns.Add(previousCampaign);
								
								recentScriptsToolStripMenuItem.DropDownItems.Add(previousCampaign);
							}
							
							// Reset for the next line, because the flag is only ever set to true
							// inside the loop.
							duplicateLine = false;
						}
					}
					
					lineNr++;
					
					if(lineNr > 3)
					{
						break;
					}
				}
				
				sr.Close();
			}
		}
		
		/// <summary>
		/// Closes the form, first asking whether to save when scriptChanged is set. Yes saves and
		/// closes, No closes without saving, and Cancel or dismissing the prompt leaves the form
		/// open.
		/// </summary>
		void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(scriptChanged == true)
			{
				DialogResult result = MessageBox.Show("You have unsaved changes. Do you want to save your files first?", "Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				
				if(result == DialogResult.Yes)
				{
					// A real campaign folder is saved in place. For no campaign or a blank set,
					// the user must choose a folder first.
					if(loadedCampaign != "" && loadedCampaign != "(new blank script set)")
					{
						saveScripts();
						
						Close();
					}
					else
					{
						// The form closes only after a folder is accepted below. Cancelling the
						// folder dialog or refusing the folder leaves the form open with the
						// changes unsaved.
						bool canClose = false;
						
						folderBrowserDialog = new FolderBrowserDialog();
						folderBrowserDialog.ShowNewFolderButton = true;
						
						folderBrowserDialog.SelectedPath = loadedCampaign;
						
						folderBrowserDialog.Description = "Select a campaign folder (e.g. \"_my campaign\")";
						
						if(folderBrowserDialog.ShowDialog() == DialogResult.OK)
						{
							string selectedFolder = folderBrowserDialog.SelectedPath;
							
							// Looks only at direct subfolders named Scripts. The count decides
							// whether the chosen folder is accepted.
							string[] scriptsFolders = Directory.GetDirectories(selectedFolder, "Scripts");
							
							if(scriptsFolders.Length == 1)
							{
								canClose = true;
							}
							else if(scriptsFolders.Length < 1)
							{
								// With no Scripts subfolder the user may still choose to save into
								// the folder.
								if(MessageBox.Show(selectedFolder + " doesn't seems to contain a script folder.\n" + "Do you still want to save it here?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
								{
									canClose = true;
								}
							}
							else if(scriptsFolders.Length > 1)
							{
								// More than one match is refused outright, and the form stays
								// open.
								MessageBox.Show(selectedFolder + " contains multiple script subfolders.\n" + "Cannot save here.");
							}
							
							if(canClose)
							{
								// Set before saveScripts so the save writes to the chosen folder.
								// Close then raises Main_FormClosed, which records this folder as
								// the most recent campaign.
								loadedCampaign = selectedFolder;
								
								saveScripts();
								
								Close();
							}
						}
					}
				}
				else if(result == DialogResult.No)
				{
					// Closes without saving. Main_FormClosed still writes config.dat if a real
					// campaign is loaded.
					Close();
				}
			}
			else
			{
				Close();
			}
		}
		
		/// <summary>
		/// Rewrites config.dat, but only when a real campaign folder is loaded; otherwise the
		/// existing file is left untouched. The loaded campaign is written first, followed by at
		/// most four other entries from prevCampaigns in their existing order.
		/// </summary>
		void Main_FormClosed(object sender, FormClosedEventArgs e)
		{
			if(loadedCampaign != "" && loadedCampaign != "(new blank script set)")
			{
				int counter = 0;
				
				using(StreamWriter sw = File.CreateText(Application.StartupPath + "\\resources\\config.dat"))
				{
					// Writing the loaded campaign first makes it the top entry of the recent menu
					// on the next start.
					sw.WriteLine(loadedCampaign);
					
					if(prevCampaigns.Count > 0)
					{
						for(int i = 0; i < prevCampaigns.Count; i++)
						{
							// The loaded campaign is skipped here, since it was already written on
							// the first line.
							if(prevCampaigns[i] != loadedCampaign)
							{
								sw.WriteLine(prevCampaigns[i]);
								
								counter++;
							}
							
							// Checked after each item, so the loop stops once four other campaigns
							// are written. For example, with six recent entries, none of them the
							// loaded one, only the first four are kept.
							if(counter >= 4)
							{
								break;
							}
						}
					}
					
					sw.Close();
				}
			}
		}
		
		/// <summary>
		/// Lets the user pick a campaign folder and, if it has exactly one Scripts subfolder, loads
		/// it. Unsaved changes are discarded only after the user confirms.
		/// </summary>
		void openToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool canContinue = true;
			
			if(scriptChanged == true)
			{
				if(MessageBox.Show("You have unsaved changes. If you continue, your changes will be lost.\n" + "Do you want to continue?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					canContinue = false;
				}
			}
			
			if(canContinue)
			{
				folderBrowserDialog = new FolderBrowserDialog();
				folderBrowserDialog.ShowNewFolderButton = false;
				
				// The dialog starts in the current campaign's folder if one is loaded, otherwise
				// in the default campaigns folder, or at C:\ if that folder does not exist.
				if(loadedCampaign != "")
				{
					// Strips a trailing "\Scripts", which is 8 characters. For example,
					// "D:\Camp\Scripts" becomes "D:\Camp". This changes loadedCampaign itself,
					// even if the dialog is then cancelled.
					if(loadedCampaign.EndsWith(@"\Scripts"))
					{
						loadedCampaign = loadedCampaign.Substring(0, loadedCampaign.Length - 8);
					}
					
					folderBrowserDialog.SelectedPath = loadedCampaign;
				}
				else if(defaultCampaignsFolder != null)
				{
					if(defaultCampaignsFolder.Exists)
					{
						folderBrowserDialog.SelectedPath = defaultCampaignsFolder.ToString();
					}
					else
					{
						folderBrowserDialog.SelectedPath = @"C:\";
					}
				}
				
				folderBrowserDialog.Description = "Select a campaign folder (e.g. \"_my campaign\")";
				
				string selectedFolder;
				
				if(folderBrowserDialog.ShowDialog() == DialogResult.OK)
				{
					selectedFolder = folderBrowserDialog.SelectedPath;
				}
				else
				{
					selectedFolder = "";
				}
				
				// A cancelled or refused folder leaves the loaded campaign as it is.
				if(selectedFolder != "")
				{
					// As in exitToolStripMenuItem_Click, only direct subfolders named Scripts are
					// counted. Zero or several matches are reported and nothing is loaded.
					string[] scriptsFolders = Directory.GetDirectories(selectedFolder, "Scripts");	
					
					if(scriptsFolders.Length == 1)
					{
						loadedCampaign = selectedFolder;
						
						// Clears every per-type change flag, so no edits from the previous
						// campaign are treated as pending.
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
			
						if(loadLocalizationFile)
						{
							Util.LoadLocalizationFile(loadedCampaign);
						}
						
						// Help texts are reread on every load, so edits to the resources files
						// take effect when a campaign is opened.
						readAllScriptInfo();
						
						// Suspends redrawing while the tree is rebuilt. EndUpdate below must be
						// reached for it to repaint.
						treeViewAllScripts.BeginUpdate();
			
						dataGridViewScript.Rows.Clear();
				
						colScripts = new List<Script>();
			
						// The tree's category nodes must exist before ListScripts indexes into
						// them. colScripts must also be filled, because ListScripts reads its
						// positions into the node Tags.
						Util.PopulateTreeView(this.treeViewAllScripts, loadedCampaign);
						colScripts = Util.readAllScriptFiles(loadedCampaign);
						
						ListScripts();
						
						treeViewAllScripts.EndUpdate();
						
						toolStripStatusLabelCampaign.Text = loadedCampaign;
						
						// Enable menu options
						saveToolStripMenuItem.Enabled = true;
						saveAsToolStripMenuItem.Enabled = true;
						saveToolStripMenuItem.Visible = true;
						saveAsToolStripMenuItem.Visible = true;
						toolStripMenuItem4.Visible = true;
						
						// A freshly loaded campaign counts as unchanged until the user edits it.
						scriptChanged = false;
					}
					else if(scriptsFolders.Length > 1)
					{
						MessageBox.Show("Folder contains multiple script subfolders.");
						
						return;
					}
					else if(scriptsFolders.Length < 1)
					{
						MessageBox.Show("No Scripts folder found");
						
						return;
					}
				}
			}
		}
		
		/// <summary>
		/// Reads the help text for each script type from files under resources.
		/// treeViewAllScripts_AfterSelect shows these lines in txtInfo for the selected script's
		/// type.
		/// </summary>
		void readAllScriptInfo()
		{
			// The paths are relative, so they resolve against the process's current directory
			// rather than Application.StartupPath, which is used for config.dat.
			ampInfo = Util.readScriptInfo(@"resources\amphibious.txt");
			ampMinorInfo = Util.readScriptInfo(@"resources\amphibious_minor.txt");
			diploInfo = Util.readScriptInfo(@"resources\diplomacy.txt");
			fleetInfo = Util.readScriptInfo(@"resources\fleet.txt");
			fortInfo = Util.readScriptInfo(@"resources\fortification.txt");
			garInfo = Util.readScriptInfo(@"resources\garrison.txt");
			offInfo = Util.readScriptInfo(@"resources\offensive.txt");
			purInfo = Util.readScriptInfo(@"resources\purchase.txt");
			resInfo = Util.readScriptInfo(@"resources\research.txt");
			tranInfo = Util.readScriptInfo(@"resources\transport.txt");
			tranMinorInfo = Util.readScriptInfo(@"resources\transport_minor.txt");
			
			act1Info = Util.readScriptInfo(@"resources\activation_1.txt");
			act2Info = Util.readScriptInfo(@"resources\activation_2.txt");
			act3Info = Util.readScriptInfo(@"resources\activation_3.txt");
			annInfo = Util.readScriptInfo(@"resources\annexation.txt");
			convInfo = Util.readScriptInfo(@"resources\convoy.txt");
			freeInfo = Util.readScriptInfo(@"resources\free_unit.txt");
			navalInfo = Util.readScriptInfo(@"resources\naval_loop.txt");
			partInfo = Util.readScriptInfo(@"resources\partisan.txt");
			popInfo = Util.readScriptInfo(@"resources\popup.txt");
			resoInfo = Util.readScriptInfo(@"resources\resource.txt");
			strInfo = Util.readScriptInfo(@"resources\strength.txt");
			suplInfo = Util.readScriptInfo(@"resources\supply.txt");
			surr1Info = Util.readScriptInfo(@"resources\surrender_1.txt");
			surr2Info = Util.readScriptInfo(@"resources\surrender_2.txt");
			terrInfo = Util.readScriptInfo(@"resources\territory.txt");
			unitInfo = Util.readScriptInfo(@"resources\unit.txt");
			vicInfo = Util.readScriptInfo(@"resources\victory.txt");
			warInfo = Util.readScriptInfo(@"resources\war_entry.txt");
		}
		
		/// <summary>
		/// Adds one leaf node per script under the category node that matches its scriptType. Each
		/// leaf's Tag is set to that script's index in colScripts.
		/// </summary>
		void ListScripts()
		{
			// Index into colScripts. It advances for every script, including those whose type
			// matches no case. Those get no node, but later Tags still point to the right scripts.
			// For example, for [FLEET a, OTHER b, POPUP c], a gets Tag 0, b gets no node and c
			// gets Tag 2.
			int counter = 0;
			
			foreach(Script colScript in colScripts)
			{
				switch(colScript.scriptType)
				{
					case "AMPHIBIOUS":
						// The node's key and text are both the script name, so two scripts with
						// the same name in one category give two nodes with the same key.
						treeViewAllScripts.Nodes[AI].Nodes[AMPHIBIOUS].Nodes.Add(colScript.name, colScript.name);
						// Tags the node just added, which is the last one in that category's
						// collection.
						treeViewAllScripts.Nodes[AI].Nodes[AMPHIBIOUS].Nodes[treeViewAllScripts.Nodes[AI].Nodes[AMPHIBIOUS].Nodes.Count - 1].Tag = counter;
						break;
					case "AMPHIBIOUS_MINOR":
						treeViewAllScripts.Nodes[AI].Nodes[AMPHIBIOUS_MINOR].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[AI].Nodes[AMPHIBIOUS_MINOR].Nodes[treeViewAllScripts.Nodes[AI].Nodes[AMPHIBIOUS_MINOR].Nodes.Count - 1].Tag = counter;	
						break;
					case "DIPLOMACY":
						treeViewAllScripts.Nodes[AI].Nodes[DIPLOMACY].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[AI].Nodes[DIPLOMACY].Nodes[treeViewAllScripts.Nodes[AI].Nodes[DIPLOMACY].Nodes.Count - 1].Tag = counter;	
						break;
					case "FLEET":
						treeViewAllScripts.Nodes[AI].Nodes[FLEET].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[AI].Nodes[FLEET].Nodes[treeViewAllScripts.Nodes[AI].Nodes[FLEET].Nodes.Count - 1].Tag = counter;	
						break;
					case "FORTIFICATION":
						treeViewAllScripts.Nodes[AI].Nodes[FORTIFICATION].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[AI].Nodes[FORTIFICATION].Nodes[treeViewAllScripts.Nodes[AI].Nodes[FORTIFICATION].Nodes.Count - 1].Tag = counter;		
						break;
					case "GARRISON":
						treeViewAllScripts.Nodes[AI].Nodes[GARRISON].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[AI].Nodes[GARRISON].Nodes[treeViewAllScripts.Nodes[AI].Nodes[GARRISON].Nodes.Count - 1].Tag = counter;	
						break;
					case "OFFENSIVE":
						treeViewAllScripts.Nodes[AI].Nodes[OFFENSIVE].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[AI].Nodes[OFFENSIVE].Nodes[treeViewAllScripts.Nodes[AI].Nodes[OFFENSIVE].Nodes.Count - 1].Tag = counter;		
						break;
					case "PURCHASE":
						treeViewAllScripts.Nodes[AI].Nodes[PURCHASE].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[AI].Nodes[PURCHASE].Nodes[treeViewAllScripts.Nodes[AI].Nodes[PURCHASE].Nodes.Count - 1].Tag = counter;		
						break;
					case "RESEARCH":
						treeViewAllScripts.Nodes[AI].Nodes[RESEARCH].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[AI].Nodes[RESEARCH].Nodes[treeViewAllScripts.Nodes[AI].Nodes[RESEARCH].Nodes.Count - 1].Tag = counter;	
						break;
					case "TRANSPORT":
						treeViewAllScripts.Nodes[AI].Nodes[TRANSPORT].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[AI].Nodes[TRANSPORT].Nodes[treeViewAllScripts.Nodes[AI].Nodes[TRANSPORT].Nodes.Count - 1].Tag = counter;	
						break;
					case "TRANSPORT_MINOR":
						treeViewAllScripts.Nodes[AI].Nodes[TRANSPORT_MINOR].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[AI].Nodes[TRANSPORT_MINOR].Nodes[treeViewAllScripts.Nodes[AI].Nodes[TRANSPORT_MINOR].Nodes.Count - 1].Tag = counter;	
						break;
					case "ACTIVATION_1":
						treeViewAllScripts.Nodes[EVENT].Nodes[ACTIVATION_1].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[EVENT].Nodes[ACTIVATION_1].Nodes[treeViewAllScripts.Nodes[EVENT].Nodes[ACTIVATION_1].Nodes.Count - 1].Tag = counter;	
						break;
					case "ACTIVATION_2":
						treeViewAllScripts.Nodes[EVENT].Nodes[ACTIVATION_2].Nodes.Add(colScript.name, colScript.name);
						
						treeViewAllScripts.Nodes[EVENT].Nodes[ACTIVATION_2].Nodes[treeViewAllScripts.Nodes[EVENT].Nodes[ACTIVATION_2].Nodes.Count - 1].Tag = counter;	
						break;
					case "ACTIVATION_3":
						treeViewAllScripts.Nodes[EVENT].Nodes[ACTIVATION_3].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[EVENT].Nodes[ACTIVATION_3].Nodes[treeViewAllScripts.Nodes[EVENT].Nodes[ACTIVATION_3].Nodes.Count - 1].Tag = counter;	
						break;
					case "ANNEXATION":
						treeViewAllScripts.Nodes[EVENT].Nodes[ANNEXATION].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[EVENT].Nodes[ANNEXATION].Nodes[treeViewAllScripts.Nodes[EVENT].Nodes[ANNEXATION].Nodes.Count - 1].Tag = counter;		
						break;
					case "CONVOY":
						treeViewAllScripts.Nodes[EVENT].Nodes[CONVOY].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[EVENT].Nodes[CONVOY].Nodes[treeViewAllScripts.Nodes[EVENT].Nodes[CONVOY].Nodes.Count - 1].Tag = counter;	
						break;
					case "FREE_UNIT":
						treeViewAllScripts.Nodes[EVENT].Nodes[FREE_UNIT].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[EVENT].Nodes[FREE_UNIT].Nodes[treeViewAllScripts.Nodes[EVENT].Nodes[FREE_UNIT].Nodes.Count - 1].Tag = counter;	
						break;
					case "NAVAL_LOOP":
						treeViewAllScripts.Nodes[EVENT].Nodes[NAVAL_LOOP].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[EVENT].Nodes[NAVAL_LOOP].Nodes[treeViewAllScripts.Nodes[EVENT].Nodes[NAVAL_LOOP].Nodes.Count - 1].Tag = counter;	
						break;
					case "PARTISAN":
						treeViewAllScripts.Nodes[EVENT].Nodes[PARTISAN].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[EVENT].Nodes[PARTISAN].Nodes[treeViewAllScripts.Nodes[EVENT].Nodes[PARTISAN].Nodes.Count - 1].Tag = counter;	
						break;
					case "POPUP":
						treeViewAllScripts.Nodes[EVENT].Nodes[POPUP].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[EVENT].Nodes[POPUP].Nodes[treeViewAllScripts.Nodes[EVENT].Nodes[POPUP].Nodes.Count - 1].Tag = counter;	
						break;
					case "RESOURCE":
						treeViewAllScripts.Nodes[EVENT].Nodes[RESOURCE].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[EVENT].Nodes[RESOURCE].Nodes[treeViewAllScripts.Nodes[EVENT].Nodes[RESOURCE].Nodes.Count - 1].Tag = counter;	
						break;
					case "STRENGTH":
						treeViewAllScripts.Nodes[EVENT].Nodes[STRENGTH].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[EVENT].Nodes[STRENGTH].Nodes[treeViewAllScripts.Nodes[EVENT].Nodes[STRENGTH].Nodes.Count - 1].Tag = counter;	
						break;
					case "SUPPLY":
						treeViewAllScripts.Nodes[EVENT].Nodes[SUPPLY].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[EVENT].Nodes[SUPPLY].Nodes[treeViewAllScripts.Nodes[EVENT].Nodes[SUPPLY].Nodes.Count - 1].Tag = counter;	
						break;
					case "SURRENDER_1":
						treeViewAllScripts.Nodes[EVENT].Nodes[SURRENDER_1].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[EVENT].Nodes[SURRENDER_1].Nodes[treeViewAllScripts.Nodes[EVENT].Nodes[SURRENDER_1].Nodes.Count - 1].Tag = counter;	
						break;
					case "SURRENDER_2":
						treeViewAllScripts.Nodes[EVENT].Nodes[SURRENDER_2].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[EVENT].Nodes[SURRENDER_2].Nodes[treeViewAllScripts.Nodes[EVENT].Nodes[SURRENDER_2].Nodes.Count - 1].Tag = counter;	
						break;
					case "TERRITORY":
						treeViewAllScripts.Nodes[EVENT].Nodes[TERRITORY].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[EVENT].Nodes[TERRITORY].Nodes[treeViewAllScripts.Nodes[EVENT].Nodes[TERRITORY].Nodes.Count - 1].Tag = counter;	
						break;
					case "UNIT":
						treeViewAllScripts.Nodes[EVENT].Nodes[UNIT].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[EVENT].Nodes[UNIT].Nodes[treeViewAllScripts.Nodes[EVENT].Nodes[UNIT].Nodes.Count - 1].Tag = counter;	
						break;
					case "VICTORY":
						treeViewAllScripts.Nodes[EVENT].Nodes[VICTORY].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[EVENT].Nodes[VICTORY].Nodes[treeViewAllScripts.Nodes[EVENT].Nodes[VICTORY].Nodes.Count - 1].Tag = counter;	
						break;
					case "WAR_ENTRY":
						treeViewAllScripts.Nodes[EVENT].Nodes[WAR_ENTRY].Nodes.Add(colScript.name, colScript.name);
						treeViewAllScripts.Nodes[EVENT].Nodes[WAR_ENTRY].Nodes[treeViewAllScripts.Nodes[EVENT].Nodes[WAR_ENTRY].Nodes.Count - 1].Tag = counter;	
						break;
				}
				
				// Incremented outside the switch so every script advances the index, whether or
				// not it got a node.
				counter++;
			}
		}

#region treeview-events
		/// <summary>
		/// Reacts to any tree selection. It first offers to keep pending grid edits, then handles
		/// the node by depth: level 1 is a category and level 2 is a script leaf. It always
		/// finishes with ClearScriptlineData.
		/// </summary>
		void treeViewAllScripts_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// This runs after the selection has moved, but currentScript still holds the
			// previously shown script. updateData and the raw-text refresh therefore apply to that
			// script, before it is replaced below.
			if(valueChanged == true)
			{
				if (MessageBox.Show(this, "The values has been changed.\n" + "Do you want to save them?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{	
					// Applies the pending edits and then redisplays the raw text built from
					// currentScript.
					updateData();
					
					List<string> rawData = currentScript.rawData();
					
					txtRawData.Clear();
					txtRawData.Lines = rawData.ToArray();
				}
				
				// Cleared whether the user answered Yes or No, so after No the edits are no longer
				// marked as pending.
				valueChanged = false;
			}
			
			if(e.Node.Level == 1)
			{
				// Level 1 is a category node, whose text becomes the type for a new script. Clone
				// and delete stay as they were, because no single script is selected.
				scriptType = e.Node.Text;
				
				newScriptToolStripMenuItem.Enabled = true;
				editToolStripMenuItem.Enabled = true;
			}
			else if(e.Node.Level == 2)
			{
				// Level 2 is a script leaf. Its Tag, set by ListScripts, is the script's index in
				// colScripts.
				dataGridViewScript.Rows.Clear();
				
				currentScript = colScripts[Convert.ToInt32(e.Node.Tag)];
		
				Util.PopulateDatagrid(dataGridViewScript, currentScript);
				
				txtInfo.Clear();
				scriptType = currentScript.scriptType;
				
				// Fills the help box with the help lines for this script type. An unmatched type
				// leaves the box empty after the Clear above.
				switch(currentScript.scriptType)
				{
					case "AMPHIBIOUS":
						txtInfo.Lines = (string[])ampInfo.ToArray(typeof(string));
						break;
					case "AMPHIBIOUS_MINOR":
						txtInfo.Lines = (string[])ampMinorInfo.ToArray(typeof(string));
						break;
					case "DIPLOMACY":
						txtInfo.Lines = (string[])diploInfo.ToArray(typeof(string));
						break;
					case "FLEET":
						txtInfo.Lines = (string[])fleetInfo.ToArray(typeof(string));
						break;
					case "FORTIFICATION":
						txtInfo.Lines = (string[])fortInfo.ToArray(typeof(string));
						break;
					case "GARRISON":
						txtInfo.Lines = (string[])garInfo.ToArray(typeof(string));
						break;
					case "OFFENSIVE":
						txtInfo.Lines = (string[])offInfo.ToArray(typeof(string));
						break;
					case "PURCHASE":
						txtInfo.Lines = (string[])purInfo.ToArray(typeof(string));
						break;
					case "RESEARCH":
						txtInfo.Lines = (string[])resInfo.ToArray(typeof(string));
						break;
					case "TRANSPORT":
						txtInfo.Lines = (string[])tranInfo.ToArray(typeof(string));
						break;
					case "TRANSPORT_MINOR":
						txtInfo.Lines = (string[])tranMinorInfo.ToArray(typeof(string));
						break;
					
					case "ACTIVATION_1":
						txtInfo.Lines = (string[])act1Info.ToArray(typeof(string));
						break;
					case "ACTIVATION_2":
						txtInfo.Lines = (string[])act2Info.ToArray(typeof(string));
						break;
					case "ACTIVATION_3":
						txtInfo.Lines = (string[])act3Info.ToArray(typeof(string));
						break;
					case "ANNEXATION":
						txtInfo.Lines = (string[])annInfo.ToArray(typeof(string));
						break;
					case "CONVOY":
						txtInfo.Lines = (string[])convInfo.ToArray(typeof(string));
						break;
					case "FREE_UNIT":
						txtInfo.Lines = (string[])freeInfo.ToArray(typeof(string));
						break;
					case "NAVAL_LOOP":
						txtInfo.Lines = (string[])navalInfo.ToArray(typeof(string));
						break;
					case "PARTISAN":
						txtInfo.Lines = (string[])partInfo.ToArray(typeof(string));
						break;
					case "POPUP":
						txtInfo.Lines = (string[])popInfo.ToArray(typeof(string));
						break;
					case "RESOURCE":
						txtInfo.Lines = (string[])resoInfo.ToArray(typeof(string));
						break;
					case "STRENGTH":
						txtInfo.Lines = (string[])strInfo.ToArray(typeof(string));
						break;
					case "SUPPLY":
						txtInfo.Lines = (string[])suplInfo.ToArray(typeof(string));
						break;
					case "SURRENDER_1":
						txtInfo.Lines = (string[])surr1Info.ToArray(typeof(string));
						break;
					case "SURRENDER_2":
						txtInfo.Lines = (string[])surr2Info.ToArray(typeof(string));
						break;
					case "TERRITORY":
						txtInfo.Lines = (string[])terrInfo.ToArray(typeof(string));
						break;
					case "UNIT":
						txtInfo.Lines = (string[])unitInfo.ToArray(typeof(string));
						break;
					case "VICTORY":
						txtInfo.Lines = (string[])vicInfo.ToArray(typeof(string));
						break;
					case "WAR_ENTRY":
						txtInfo.Lines = (string[])warInfo.ToArray(typeof(string));
						break;
				}
				
				// The raw-text box shows the lines built by currentScript.rawData for the newly
				// selected script.
				List<string> rawData = currentScript.rawData();
				
				txtRawData.Clear();
				
				txtRawData.Lines = rawData.ToArray();
				
				dataGridViewScript.Visible = true;
				
				// Clone and delete are enabled only here, because they need a selected script.
				newScriptToolStripMenuItem.Enabled = true;
				cloneSelectedToolStripMenuItem.Enabled = true;
				deleteSelectedToolStripMenuItem.Enabled = true;
				editToolStripMenuItem.Enabled = true;
			}
			
			// Runs for every selection depth, including top-level nodes, which get no other
			// handling.
			ClearScriptlineData();
		}
		
		/// <summary>
		/// Loads a campaign from the recent list using the clicked item's text as the folder path.
		/// It follows the same load sequence as openToolStripMenuItem_Click, but does not check
		/// again for a Scripts subfolder.
		/// </summary>
		void recentScriptsToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			bool canContinue = true;
			
			// Declining the prompt leaves the current campaign and its unsaved changes in place.
			if(scriptChanged == true)
			{
				if(MessageBox.Show("You have unsaved changes. If you continue, your changes will be lost.\n" + "Do you want to continue?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				{
					canContinue = false;
				}
			}
			
			if(canContinue)
			{
				// Clears every per-type change flag before the new campaign replaces the old one.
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
				
				// The menu text is the full folder path as the constructor added it.
				loadedCampaign = e.ClickedItem.Text;
				
				if(loadLocalizationFile)
				{
					Util.LoadLocalizationFile(loadedCampaign);
				}
				
				readAllScriptInfo();
				
				// Same order as in openToolStripMenuItem_Click. The tree nodes and colScripts must
				// both be rebuilt before ListScripts assigns the Tags.
				treeViewAllScripts.BeginUpdate();
				
				dataGridViewScript.Rows.Clear();
				
				colScripts = new List<Script>();

				Util.PopulateTreeView(this.treeViewAllScripts, loadedCampaign);
				colScripts = Util.readAllScriptFiles(loadedCampaign);
				
				ListScripts();
				
				treeViewAllScripts.EndUpdate();
				
				toolStripStatusLabelCampaign.Text = loadedCampaign;
				
				// Enable menu options
				saveToolStripMenuItem.Enabled = true;
				saveAsToolStripMenuItem.Enabled = true;
				saveToolStripMenuItem.Visible = true;
				saveAsToolStripMenuItem.Visible = true;
				toolStripMenuItem4.Visible = true;
				
				// Marks the newly loaded campaign as unchanged.
				scriptChanged = false;
			}
		}
#endregion
	}
}
