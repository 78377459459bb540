/*
 * Checks the Recent menu of the main window against the config file it reads, and checks that the
 * window still opens when that file is missing.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SC2WW_Script_Editor.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithRecentCampaigns()
        {
            string campaign = Ui.CopyCampaign();
            string saved = File.ReadAllText(@"resources/config.dat");
            // The campaign appears twice and a missing folder appears once, but the menu must list
            // the campaign only once.
            File.WriteAllLines(@"resources/config.dat", new[] { campaign, "/no/such/campaign", campaign });
            try
            {
                using (Main main = new Main())
                {
                    main.Show();
                    ToolStripMenuItem recent = Ui.Get<ToolStripMenuItem>(main, "recentScriptsToolStripMenuItem");
                    Assert.Equal(new[] { campaign }, recent.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text));
                }

                // A first start: no config file yet, and the Recent list is empty.
                File.Delete(@"resources/config.dat");
                using (Main main = new Main())
                {
                    main.Show();
                    Assert.Empty(Ui.Get<ToolStripMenuItem>(main, "recentScriptsToolStripMenuItem").DropDownItems);
                }
            }
            finally
            {
                // Even after the file has been deleted, this writes the saved content back, since
                // all tests share resources/config.dat.
                File.WriteAllText(@"resources/config.dat", saved);
            }
        }
    }
}
