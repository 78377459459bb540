/*
 * Runs one job of the main window per test: menu items, dialogs, tree edits, saving and the recent
 * list. Open shows a Main and loads a campaign folder; Click fires a menu item by its control
 * name; Children lists the script names under a type node. A dialog is answered by calling
 * Ui.Answer or Ui.PickFolder before the click that opens it, with an optional callback that fills
 * in the dialog. Some tests write outside the campaign folder: temporary folders, and
 * resources/config.dat, which is restored afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SC2_Script_Editor;
using Xunit;

namespace SC2WW_Script_Editor.Tests
{
    /// <summary>
    /// One test a job of the main window, on a copy of the sample campaign.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Returns a shown window with the campaign already loaded; the caller disposes it, and the
        /// out path lets the test read files and check the status bar.
        /// </summary>
        static Main Open(out string campaign)
        {
            Main main = new Main();
            main.Show();
            campaign = Ui.CopyCampaign();
            Ui.OpenRecent(main, campaign);
            return main;
        }

        static void Click(Main main, string menuItem)
        {
            Ui.Get<ToolStripMenuItem>(main, menuItem).PerformClick();
        }

        static string[] Children(Main main, string type)
        {
            // Lists only the direct children of the type node, that is the script names, in tree
            // order.
            return Ui.TypeNode(main, type).Nodes.Cast<TreeNode>().Select(node => node.Text).ToArray();
        }

        [Fact]
        public void NewGivesOneBlankScriptUnderEachType()
        {
            using (Main main = new Main())
            {
                main.Show();
                Click(main, "newToolStripMenuItem");
                TreeView tree = Ui.Get<TreeView>(main, "treeViewAllScripts");
                // The tree's roots are categories whose children are the script types; flattening
                // one level gives all 29 type nodes.
                TreeNode[] types = tree.Nodes.Cast<TreeNode>().SelectMany(root => root.Nodes.Cast<TreeNode>()).ToArray();
                Assert.Equal(29, types.Length);
                // After New, every type holds exactly one script named "(blank script)".
                Assert.All(types, type => Assert.Equal(new[] { "(blank script)" }, type.Nodes.Cast<TreeNode>().Select(node => node.Text)));
            }
        }

        [Fact]
        public void LocalizationFileIsReadOnlyWhenTheOptionIsChecked()
        {
            // Other tests may have loaded the sample's names already; loading them again below
            // refreshes every list from these fields.
            Util.germany = "Germany";
            // The grid labels read Util.corps, so it is reset with the country name before any
            // campaign is loaded here.
            Util.corps = "Corps";
            string campaign;
            using (Main main = new Main())
            {
                main.Show();
                // After this first toggle, loading keeps the default "Germany" set above; after
                // the second toggle, reloading reads the campaign's own names ("Nordmark").
                Click(main, "loadLocalizationFileAutomaticallyToolStripMenuItem");
                Ui.OpenRecent(main, campaign = Ui.CopyCampaign());
                Ui.SelectScript(main, "PURCHASE");
                Assert.Equal("Germany", Ui.Grid(main).Rows[Ui.RowOf(main, "Country")].Cells[1].Value);

                Click(main, "loadLocalizationFileAutomaticallyToolStripMenuItem");
                Ui.OpenRecent(main, campaign);
                Ui.SelectScript(main, "PURCHASE");
                Assert.Equal("Nordmark", Ui.Grid(main).Rows[Ui.RowOf(main, "Country")].Cells[1].Value);
                // Relabelling keeps the grid order: the Division row comes directly after the HQ
                // row.
                Assert.Equal(1, Ui.RowOf(main, "Division") - Ui.RowOf(main, "HQ"));
            }
        }

        [Fact]
        public void DateDialogChangesTheDateOnlyWhenAccepted()
        {
            string campaign;
            using (Main main = Open(out campaign))
            {
                Script script = Ui.SelectScript(main, "OFFENSIVE");
                Ui.ClickRow(main, Ui.RowOf(main, "Date"));
                // OK is queued with a callback that sets the date on the InputDate form; Update
                // then stores it as "1942/03/04", year first with two-digit month and day.
                Ui.Answer(DialogResult.OK, form => ((InputDate)form).SelectedDate = new DateTime(1942, 3, 4));
                Ui.Get<Button>(main, "cmdEditDate").PerformClick();
                Ui.Update(main);
                Assert.Equal("1942/03/04", script.date);

                Ui.ClickRow(main, Ui.RowOf(main, "Date"));
                // On Cancel, the date set in the dialog (1944-06-06) is dropped, and the script
                // keeps the date stored by the first half.
                Ui.Answer(DialogResult.Cancel, form => ((InputDate)form).SelectedDate = new DateTime(1944, 6, 6));
                Ui.Get<Button>(main, "cmdEditDate").PerformClick();
                Ui.Update(main);
                Assert.Equal("1942/03/04", script.date);
            }
        }

        [Fact]
        public void ImageIsAddedFromTheMediaFolderAndRemoved()
        {
            string campaign;
            using (Main main = Open(out campaign))
            {
                Script script = Ui.SelectScript(main, "ANNEXATION");
                Ui.ClickRow(main, Ui.RowOf(main, "Image"));
                // The file picker: type the file's name and press Open.
                Ui.Answer(DialogResult.OK, picker =>
                {
                    List<Control> controls = All(picker).ToList();
                    controls.OfType<ComboBox>().Single(box => box.Text == "").Text = "sample.bmp";
                    controls.OfType<Button>().Single(button => button.Text == "Open").PerformClick();
                });
                Ui.Get<Button>(main, "cmdImageSound").PerformClick();
                Ui.Update(main);
                Assert.Equal("sample.bmp", script.image);

                Ui.ClickRow(main, Ui.RowOf(main, "Image"));
                // Deleting the file reference stores an empty string, not null.
                Ui.Get<Button>(main, "cmdDeleteFile").PerformClick();
                Ui.Update(main);
                Assert.Equal("", script.image);
            }
        }

        /// <summary>
        /// Walks the control tree depth first, yielding each control before its descendants.
        /// </summary>
        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child)) yield return grandChild;
            }
        }

        [Fact]
        public void EditMenuAddsClonesAndDeletesScripts()
        {
            string campaign;
            using (Main main = Open(out campaign))
            {
                // With a type node selected, New script appends "(new script)" after that type's
                // scripts.
                Ui.Get<TreeView>(main, "treeViewAllScripts").SelectedNode = Ui.TypeNode(main, "OFFENSIVE");
                Click(main, "newScriptToolStripMenuItem");
                Assert.Equal(new[] { "Sample offensive", "(new script)" }, Children(main, "OFFENSIVE"));

                Ui.SelectScript(main, "OFFENSIVE");
                // Clone appends a copy of the selected script, with the same name, at the end of
                // the list.
                Click(main, "cloneSelectedToolStripMenuItem");
                Assert.Equal(new[] { "Sample offensive", "(new script)", "Sample offensive" }, Children(main, "OFFENSIVE"));

                // Index 1 is the "(new script)" added above; the queued Yes confirms the delete
                // prompt.
                Ui.SelectScript(main, "OFFENSIVE", 1);
                Ui.Answer(DialogResult.Yes);
                Click(main, "deleteSelectedToolStripMenuItem");
                Assert.Equal(new[] { "Sample offensive", "Sample offensive" }, Children(main, "OFFENSIVE"));
            }
        }

        [Fact]
        public void ContextMenuAddsCopiesAndDeletesARepeatableTag()
        {
            string campaign;
            using (Main main = Open(out campaign))
            {
                Script script = Ui.SelectScript(main, "OFFENSIVE");
                // A right click on a repeatable tag's row enables New tag in the context menu.
                Ui.ClickRow(main, Ui.RowOf(main, "Map target", 1), MouseButtons.Right);
                Assert.True(Ui.Get<ToolStripMenuItem>(main, "newTagToolStripMenuItem").Enabled);
                Click(main, "newTagToolStripMenuItem");
                // The new entry goes at the end as "0,0", without the brackets the loaded entries
                // keep.
                Assert.Equal(new[] { "[35,20]", "[38,21]", "0,0" }, script.goalPosition);

                Ui.ClickRow(main, Ui.RowOf(main, "Map target", 1), MouseButtons.Right);
                // Copy appends the clicked entry ("[38,21]") at the end of the list, not next to
                // it.
                Click(main, "copyTagToolStripMenuItem");
                Assert.Equal(new[] { "[35,20]", "[38,21]", "0,0", "[38,21]" }, script.goalPosition);

                Ui.ClickRow(main, Ui.RowOf(main, "Map target", 2), MouseButtons.Right);
                Click(main, "deleteTagToolStripMenuItem");
                // Deleting index 2 removes the "0,0" entry; the grid then shows one "Map target"
                // row per remaining entry, and the raw text has one line per entry.
                Assert.Equal(new[] { "[35,20]", "[38,21]", "[38,21]" }, script.goalPosition);
                Assert.Equal(3, Ui.Grid(main).Rows.Cast<DataGridViewRow>().Count(row => (string)row.Cells[0].Value == "Map target"));
                Assert.Contains("#GOAL_POSITION= [38,21]", Ui.Get<TextBox>(main, "txtRawData").Lines);
            }
        }

        [Fact]
        public void SaveRewritesTheChangedTypesFile()
        {
            string campaign;
            using (Main main = Open(out campaign))
            {
                Script script = Ui.SelectScript(main, "OFFENSIVE");
                Ui.ClickRow(main, Ui.RowOf(main, "Name"));
                Ui.Type(main, "txtData1", "Renamed offensive");
                Ui.Update(main);
                // A write error (a folder stands where the file goes) is shown; once it is gone,
                // saving again writes the file.
                string file = Path.Combine(campaign, "Scripts", "Ai", "offensive.txt");
                File.Delete(file);
                // A folder with the file's name makes the first save fail; the queued OK closes
                // the error box, and the rename is still unsaved for the second save.
                Directory.CreateDirectory(file);
                Ui.Answer(DialogResult.OK);
                Click(main, "saveToolStripMenuItem");
                Directory.Delete(file);
                Click(main, "saveToolStripMenuItem");

                string[] saved = File.ReadAllLines(file);
                // The file is expected to hold the lines of resources/offensive.txt, then the
                // script's raw lines, then one empty line.
                Assert.Equal(File.ReadAllLines(@"resources/offensive.txt").Concat(script.rawData()).Concat(new[] { "" }), saved);
                Ui.OpenRecent(main, campaign);
                // Reopening reads the folder from disk, so the new name shows the rename was
                // written.
                Assert.Equal(new[] { "Renamed offensive" }, Children(main, "OFFENSIVE"));
            }
        }

        [Fact]
        public void SaveAsWritesABlankSetThatReopens()
        {
            // A new folder name per run keeps earlier runs' files out of the test.
            string folder = Path.Combine(Path.GetTempPath(), "blank-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            using (Main main = new Main())
            {
                main.Show();
                Click(main, "newToolStripMenuItem");
                // Exit, Yes to saving, then No to saving where no Scripts is: the set stays new.
                Ui.Answer(DialogResult.Yes, box => Ui.PickFolder(main, folder, DialogResult.No));
                Click(main, "exitToolStripMenuItem");
                Assert.Equal("(new blank script set)", Ui.Get<string>(main, "loadedCampaign"));
                // The folder picker: the chosen folder, then Yes to saving where no Scripts is.
                Ui.PickFolder(main, folder, DialogResult.Yes);
                Click(main, "saveAsToolStripMenuItem");
                // The new folder has no localization file: the warning is acknowledged.
                Ui.Answer(DialogResult.OK);
                // Listing one level below the type nodes gives every script in the reopened
                // folder.
                Ui.OpenRecent(main, folder);
                TreeView tree = Ui.Get<TreeView>(main, "treeViewAllScripts");
                TreeNode[] scripts = tree.Nodes.Cast<TreeNode>().SelectMany(root => root.Nodes.Cast<TreeNode>())
                    .SelectMany(type => type.Nodes.Cast<TreeNode>()).ToArray();
                // Each of the 29 types is written and read back as one blank script.
                Assert.Equal(29, scripts.Length);
                Assert.All(scripts, script => Assert.Equal("(blank script)", script.Text));
                // The loaded scripts cover 29 different script types, one per type node.
                Assert.Equal(29, Ui.Get<List<Script>>(main, "colScripts").Select(script => script.scriptType).Distinct().Count());
            }
        }

        [Fact]
        public void SaveAsWritesTheWholeCampaignOnlyIntoAnAcceptedFolder()
        {
            string campaign;
            using (Main main = Open(out campaign))
            {
                Ui.SelectScript(main, "OFFENSIVE");
                Ui.ClickRow(main, Ui.RowOf(main, "Name"));
                Ui.Type(main, "txtData1", "Renamed offensive");
                Ui.Update(main);

                // No to saving where no Scripts is: plain Save still writes the loaded campaign.
                string refused = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "refused-" + Guid.NewGuid().ToString("N"))).FullName;
                Ui.PickFolder(main, refused, DialogResult.No);
                Click(main, "saveAsToolStripMenuItem");
                Click(main, "saveToolStripMenuItem");
                // Refusing the folder writes nothing there, and the later plain Save goes to the
                // loaded campaign.
                Assert.False(Directory.Exists(Path.Combine(refused, "Scripts")));
                Assert.Contains("#NAME= Renamed offensive", File.ReadAllLines(Path.Combine(campaign, "Scripts", "Ai", "offensive.txt")));

                // An accepted folder gets every type's file, not only the edited one.
                string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "copy-" + Guid.NewGuid().ToString("N"))).FullName;
                Ui.PickFolder(main, folder, DialogResult.Yes);
                Click(main, "saveAsToolStripMenuItem");
                // The new folder has no localization file: the warning is acknowledged.
                Ui.Answer(DialogResult.OK);
                Ui.OpenRecent(main, folder);
                // FLEET was never edited, yet it is in the new folder with the edited OFFENSIVE
                // script.
                Assert.Equal(new[] { "Sample fleet" }, Children(main, "FLEET"));
                Assert.Equal(new[] { "Renamed offensive" }, Children(main, "OFFENSIVE"));
            }
        }

        [Fact]
        public void UnsavedChangesAreAskedAbout()
        {
            string campaign;
            using (Main main = Open(out campaign))
            {
                // Leaving an edited tag: Yes keeps the edit.
                Script script = Ui.SelectScript(main, "OFFENSIVE");
                Ui.ClickRow(main, Ui.RowOf(main, "Name"));
                Ui.Type(main, "txtData1", "Edited offensive");
                // Yes is queued for the prompt raised when leaving an edited tag, so clicking the
                // Date row stores the typed name.
                Ui.Answer(DialogResult.Yes);
                Ui.ClickRow(main, Ui.RowOf(main, "Date"));
                Assert.Equal("Edited offensive", script.name);

                // New and Exit with unsaved scripts: No and Cancel keep the campaign open.
                Click(main, "newScriptToolStripMenuItem");
                // No answers the prompt raised by New, and Cancel answers the one raised by Exit;
                // afterwards the status bar still shows the loaded folder and the window stays
                // visible.
                Ui.Answer(DialogResult.No);
                Click(main, "newToolStripMenuItem");
                Ui.Answer(DialogResult.Cancel);
                Click(main, "exitToolStripMenuItem");
                Assert.Equal(campaign, Ui.Get<ToolStripStatusLabel>(main, "toolStripStatusLabelCampaign").Text);
                Assert.True(main.Visible);
            }
        }

        [Fact]
        public void ClosingPutsTheCampaignOnTopOfTheRecentList()
        {
            // config.dat holds the recent list, one folder per line; it is saved here and written
            // back in finally, so other tests see it unchanged.
            string saved = File.ReadAllText(@"resources/config.dat");
            string older = Ui.CopyCampaign();
            File.WriteAllLines(@"resources/config.dat", new[] { older });
            try
            {
                string campaign;
                // No using block, because Exit closes the window itself.
                Main main = Open(out campaign);
                Click(main, "exitToolStripMenuItem");
                // The closed campaign goes first, ahead of the folder that was already on the
                // list.
                Assert.Equal(new[] { campaign, older }, File.ReadAllLines(@"resources/config.dat"));
            }
            finally
            {
                File.WriteAllText(@"resources/config.dat", saved);
            }
        }

        [Fact]
        public void AboutBoxOpens()
        {
            using (Main main = new Main())
            {
                main.Show();
                Form shown = null;
                // The callback receives the dialog form before it is answered; capturing it lets
                // the test check which dialog opened.
                Ui.Answer(DialogResult.OK, form => shown = form);
                Click(main, "aboutToolStripMenuItem");
                Assert.IsType<AboutBox>(shown);
            }
        }
    }
}
