/*
 * Drives the editor window through the Ui helper on a campaign folder from Ui.CopyCampaign. Each
 * test opens the folder, selects a script by its type, clicks a grid row so the tag's value is
 * split into the editor boxes, then calls Update to write the boxes back into the Script object,
 * the grid and the raw text. The theory checks that an unchanged round trip works for each tag
 * layout. The facts check an edited value with its comments, and the error path through the raw
 * editor. Value reads the Script field by reflection, so one theory covers every tag.
 */
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SC2WW_Script_Editor.Tests
{
    public class EditorTests
    {
        /// <summary>
        /// One row per kind of tag layout: the script type holding the tag, the grid label and
        /// which of its rows, the Script field, the editor boxes as "box=text|...", and the value
        /// updateData writes back from the unchanged boxes.
        /// </summary>
        [Theory]
        // Plain single value
        [InlineData("AMPHIBIOUS", "Trigger percentage", 0, "trigger", "txtData1=100", "100")]
        // Combo value: a country, by its localized name
        [InlineData("AMPHIBIOUS", "Country", 0, "countryId", "cboData1=Nordmark", "5")]
        // Plain "x,y" position: the second of two map targets
        [InlineData("OFFENSIVE", "Map target", 1, "goalPosition", "txtData1=38|txtData2=21", "38,21")]
        // TwoVariable
        [InlineData("PURCHASE", "HQ", 0, "hq", "txtData1=25|txtData2=1", "25 [1]")]
        // Position
        [InlineData("AMPHIBIOUS", "Activate position", 0, "activatePosition",
            "txtData1=35|txtData2=20|txtData3=1|txtData4=4|txtData5=2|txtData6=6|cboData1=Allied", "35,20 [1,4] [2,6] [2]")]
        // PositionAlignmentCountry
        [InlineData("POPUP", "Condition position", 0, "conditionPosition",
            "txtData1=45|txtData2=25|txtData3=1|txtData4=3|txtData5=2|txtData6=6|cboData1=Axis|cboData2=Nordmark", "45,25 [1,3] [2,6] [1] [5]")]
        // Variable
        [InlineData("AMPHIBIOUS", "Variable condition", 0, "variableCondition",
            "cboData1=Nordmark|cboData2=Axis|txtData2=60|cboData3=not surrendered", "5 [1] [60] [0]")]
        // Tactical
        [InlineData("AMPHIBIOUS", "Tactical condition", 0, "tacticalCondition", "txtData1=35|txtData2=20|cboData1=Land", "35,20 [1]")]
        // Atp
        [InlineData("ACTIVATION_1", "Activation percentage change towards", 0, "activation",
            "txtData1=10|txtData2=50|cboData1=Axis", "[10,50] [1]")]
        // Reinforce
        [InlineData("CONVOY", "Source port", 0, "sourcePort", "txtData1=12|txtData2=30", "12,30")]
        // Unit
        [InlineData("SUPPLY", "Source position", 0, "sourcePosition", "txtData1=30|txtData2=20|cboData1=HQ", "30,20 [0]")]
        // UnitVariable: no name given
        [InlineData("UNIT", "Unit", 0, "unit", "cboData1=Division|txtData1=10|txtData2=0|txtData3=", "1 [10] [0] []")]
        // Condition
        [InlineData("ACTIVATION_1", "Condition", 0, "condition",
            "cboData1=USSR|cboData2=Declared war on|cboData3=Allied", "4 [1] [2]")]
        // Destination
        [InlineData("SUPPLY", "Destination resource", 0, "destinationResource", "txtData1=45|txtData2=25|txtData3=0|txtData4=5", "45,25 [0,5]")]
        public void RowFillsItsBoxesAndUpdateWritesTheSameValue(string type, string label, int occurrence, string field, string boxes, string written)
        {
            // The using block disposes the window after each case, so every case starts from a new
            // Main and its own campaign folder.
            using (Main main = new Main())
            {
                main.Show();
                Ui.OpenRecent(main, Ui.CopyCampaign());
                Script script = Ui.SelectScript(main, type);
                // The value is read before the row is clicked, so it holds the text as loaded,
                // which the last check compares with the written one.
                string sample = Value(script, field, occurrence);

                // The occurrence picks the nth grid row with that label, and Value uses the same
                // index into the list field, so row and entry must line up: occurrence 1 is the
                // second "Map target" and goalPosition[1].
                Ui.ClickRow(main, Ui.RowOf(main, label, occurrence));
                // Each pair splits into [name, text]; "txtData3=" gives an empty text, so that box
                // must be empty.
                foreach (string[] box in boxes.Split('|').Select(pair => pair.Split('=')))
                {
                    // Text is read through Control so text boxes and combo boxes share one check;
                    // a combo shows the localized name ("Nordmark") while the tag stores the code
                    // ("5").
                    Assert.Equal(box[1], Ui.Get<Control>(main, box[0]).Text);
                }

                Ui.Update(main);
                // The stored string need not match the loaded one: the second map target loads as
                // "[38,21]" and is written as "38,21", which is why the next check compares the
                // tag's parts.
                Assert.Equal(written, Value(script, field, occurrence));
                // Empty parts left out: an empty optional unit name is written as "[]".
                Assert.Equal(Util.getTagAsArray(sample).Where(part => part != ""), Util.getTagAsArray(written).Where(part => part != ""));
            }
        }

        [Fact]
        public void ChangedBoxIsStoredShownAndKeepsTheComments()
        {
            using (Main main = new Main())
            {
                main.Show();
                Ui.OpenRecent(main, Ui.CopyCampaign());
                Script script = Ui.SelectScript(main, "PURCHASE");

                // Util.corps holds the row's label, so the row is found by the same text the grid
                // shows.
                Ui.ClickRow(main, Ui.RowOf(main, Util.corps));
                // Only the count box changes; the chance of 50 comes unchanged from the loaded
                // value.
                Ui.Type(main, "txtData2", "7");
                Ui.Update(main);

                Assert.Equal("50 [7]", script.corps);
                // The grid's second column shows a sentence built from the new value, not the raw
                // tag.
                Assert.Equal("50% chance of purchasing [7] unit(s).", Ui.Grid(main).Rows[Ui.RowOf(main, Util.corps)].Cells[1].Value);
                string[] raw = Ui.Get<TextBox>(main, "txtRawData").Lines;
                // The comment kept with a tag is written on the line just above it, so after the
                // update the line before "#CORPS= 50 [7]" must still be that comment.
                int line = System.Array.IndexOf(raw, "#CORPS= 50 [7]");
                Assert.Equal("; [chance %,count]", raw[line - 1]);
                Assert.Equal(new[] { "; [chance %,count]" }, script.corpsComment.Cast<string>());
                // The script's header comment is kept apart from the tag comments and stays on the
                // first raw line.
                Assert.Equal(new[] { "; Sample purchase script" }, script.scriptInfo.Cast<string>());
                Assert.Equal("; Sample purchase script", raw[0]);
            }
        }

        [Fact]
        public void ErrorValueOpensTheRawEditorAndAValidCodeMendsIt()
        {
            using (Main main = new Main())
            {
                main.Show();
                string campaign = Ui.CopyCampaign();
                string annexation = Path.Combine(campaign, "Scripts", "Events", "annexation.txt");
                // Appending ERROR to the empty #IMAGE= tag in the copied file, before it is
                // opened, gives the annexation script a bad Image value for the second half of the
                // test.
                File.WriteAllText(annexation, File.ReadAllText(annexation).Replace("#IMAGE=", "#IMAGE= ERROR"));
                Ui.OpenRecent(main, campaign);
                Script script = Ui.SelectScript(main, "FLEET");

                Ui.ClickRow(main, Ui.RowOf(main, "Skill level"));
                // A tag flagged as an error puts this notice in the heading and its unparsed value
                // ("9") in the first box.
                Assert.Equal("This tag contains an error. You must edit the raw data below.", Ui.Get<Label>(main, "lblHeading1").Text);
                Assert.Equal("9", Ui.Get<TextBox>(main, "txtData1").Text);

                Ui.Type(main, "txtData1", "3");
                Ui.Update(main);

                // A valid code is stored as typed, the grid shows its name ("Intermediate"), and
                // the cell loses the red error color.
                Assert.Equal("3", script.level);
                DataGridViewCell cell = Ui.Grid(main).Rows[Ui.RowOf(main, "Skill level")].Cells[1];
                Assert.Equal("Intermediate", cell.Value);
                Assert.NotEqual(Color.Red, cell.Style.ForeColor);
                Assert.Contains("#LEVEL= 3", Ui.Get<TextBox>(main, "txtRawData").Lines);

                // An Image value: the raw editor shows it, and Update stores what is typed.
                script = Ui.SelectScript(main, "ANNEXATION");
                Ui.ClickRow(main, Ui.RowOf(main, "Image"));
                Assert.Equal("ERROR", Ui.Get<TextBox>(main, "txtData1").Text);
                Ui.Type(main, "txtData1", "sample.bmp");
                Ui.Update(main);
                Assert.Equal("sample.bmp", script.image);
            }
        }

        /// <summary>
        /// A Script field by name; for a repeatable tag, its entry at the given index.
        /// </summary>
        private static string Value(Script script, string field, int index)
        {
            // GetField finds a public field by name; a repeatable tag is held as an IList and
            // indexed, while a single tag is a plain string and the index is ignored.
            object value = typeof(Script).GetField(field).GetValue(script);
            return value is IList ? (string)((IList)value)[index] : (string)value;
        }
    }
}
