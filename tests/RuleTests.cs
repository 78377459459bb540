/*
 * Checks Util's static lookups and formatters, the grid colouring of error values, the comment
 * handling of readScriptFile and the loading of a localization file. Most methods are reached by
 * name through Lookup, so a renamed or removed method fails at run time instead of at compile
 * time. The localization test writes to Util's static name fields and puts them back in finally,
 * because every other test reads the same fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SC2WW_Script_Editor.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// Each text of the list an editor picks from is getX of its code, and getXNo turns it back
        /// into that code; the code after the last gives ERROR. The unused code has no list entry.
        /// </summary>
        [Theory]
        [InlineData("CountryName", "anyCountries", 0, 7)]
        [InlineData("Unit", "unit", 0)]
        [InlineData("Flag", "flag", 0)]
        [InlineData("Type", "type", 0)]
        [InlineData("Level", "level", 0)]
        [InlineData("Steal", "steal", 0)]
        [InlineData("Tactical", "tactical", 0)]
        [InlineData("Alignment", "alignment", 0)]
        [InlineData("Surrendered", "surrendered", 0)]
        [InlineData("Edge", "edge", 0)]
        [InlineData("PoliticalEvent", "politicalEvent", 0)]
        [InlineData("PartisanFlag", "partisans", 1)]
        [InlineData("PartisanAddUnit", "partisanAddUnit", 0)]
        [InlineData("SeasonFlag", "season", 0)]
        [InlineData("AI", "ai", 0)]
        [InlineData("DisplayOrder", "displayOrder", 0)]
        public void CodeTurnsIntoItsListTextAndBack(string kind, string list, int first, int unused = -1)
        {
            // Codes climb by one per list entry, starting at first: with PartisanFlag, first is 1,
            // so partisans[0] must be the text of code 1 and must map back to "1".
            int code = first;
            foreach (string text in (string[])typeof(Util).GetField(list).GetValue(null))
            {
                // The unused code has no entry, so it is only round-tripped through getX and
                // getXNo and then skipped: with CountryName, anyCountries[7] must be the text of
                // code 8. The default of -1 never matches, since codes start at 0 or 1.
                if (code == unused)
                {
                    Assert.Equal(code.ToString(), Lookup("get" + kind + "No", Lookup("get" + kind, code.ToString())));
                    code++;
                }
                Assert.Equal(text, Lookup("get" + kind, code.ToString()));
                Assert.Equal(code.ToString(), Lookup("get" + kind + "No", text));
                code++;
            }
            // After the loop, code is one past the last listed code. Its text only has to contain
            // ERROR, not equal it.
            Assert.Contains("ERROR", Lookup("get" + kind, code.ToString()));
        }

        /// <summary>
        /// Codes 0 ("Any country") and 20 ("Any unit") keep their names under any localization.
        /// </summary>
        [Theory]
        [InlineData("getVariableCondition", "[0,1,60,0]", "Any country is [Axis] [60] %, and has [not surrendered]")]
        [InlineData("getVariableCondition", "[0,1,60]", "ERROR")]
        [InlineData("getTacticalCondition", "[35,20] [1]", "35,20 [Land]")]
        [InlineData("getTacticalCondition", "10, 20 [1]", "ERROR")]
        [InlineData("getActivatePosition", "[10,20] [1,2] [30,40] [2]", "10,20 [1,2] [30,40] [Allied]")]
        [InlineData("getPurchase", "[25,2]", "25% chance of purchasing [2]")]
        [InlineData("getActivation", "[10,50] [1]", "10,50 [Axis]")]
        [InlineData("getActivation", "[10,50] [3]", "10,50 [ERROR!]")]
        [InlineData("getCondition", "5 [1] [2]", "5 [Declared war on] [Allied]")]
        [InlineData("getConditionPosition", "10,20 [1,2] [30,40] [2] [0]", "10,20 [1,2] [30,40] [Allied] [Any country]")]
        [InlineData("getStrengthMapPosition", "10,20 [1,2] [30,40] [0] [0]", "10,20 [1,2] [30,40] [Neutral] [Any country]")]
        [InlineData("getSourcePosition", "3,4 [20]", "3,4 [Any unit]")]
        [InlineData("getDestinationResource", "1,2 [3,4]", "1,2 [3,4]")]
        [InlineData("getUnitCreated", "20 [1] [2] [3]", "Any unit [1] [2] [3]")]
        [InlineData("getUnitCreated", "20 [1] [2]", "Any unit [1] [2]")]
        public void BracketedValueShowsItsFieldsAsText(string formatter, string value, string text)
        {
            // A malformed value, such as a variable condition of three fields or a position
            // without brackets, gives exactly ERROR. A code out of range inside one field, such as
            // alignment 3, gives [ERROR!] for that field only, while the rest is still formatted.
            Assert.Equal(text, Lookup(formatter, value));
        }

        [Fact]
        public void GridMarksRedExactlyTheValuesHoldingError()
        {
            Script script = new Script("x", "PURCHASE");
            script.level = "9";
            script.corps = "1";
            script.variableCondition.Add("0,1");
            // AllowUserToAddRows is off so the grid has no empty new row, whose null Value would
            // make the ToString calls below throw. Column 0 holds labels and column 1 holds
            // values.
            using (DataGridView grid = new DataGridView { AllowUserToAddRows = false, ColumnCount = 2 })
            {
                Util.PopulateDatagrid(grid, script);
                List<DataGridViewCell> values = grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[1]).ToList();
                Assert.Equal(new[] { "ERROR!", "ERROR unit(s).", "ERROR" },
                    values.Where(cell => cell.Style.ForeColor == Color.Red).Select(cell => cell.Value.ToString()));
                Assert.DoesNotContain(values, cell => cell.Style.ForeColor != Color.Red && cell.Value.ToString().Contains("ERROR"));
            }
        }

        [Fact]
        public void CommentsGoToTheTagBelowOrTheScriptAndABlankLineOutsideDropsThem()
        {
            string file = Path.Combine(Path.GetTempPath(), "rules-" + Guid.NewGuid().ToString("N"), "garrison.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // Blank lines outside the braces end a comment run, so only ";script info", directly
            // above "{", goes to the script and the earlier runs are dropped. Inside the block,
            // the blank line between the two goal comments does not split them, and both land in
            // the goal position comment list.
            File.WriteAllLines(file, new[] { ";header", "", ";dropped", "", ";script info", "{", ";name comment", "#NAME= One",
                ";goal comment 1", "", ";goal comment 2", "#GOAL_POSITION= 1,2", "#GOAL_POSITION= 3,4", "}" });
            List<Script> scripts = new List<Script>();

            Util.readScriptFile(file, scripts);

            Script script = scripts.Single();
            Assert.Equal(new[] { ";script info" }, script.scriptInfo.Cast<string>());
            Assert.Equal(new[] { ";name comment" }, script.nameComment.Cast<string>());
            Assert.Equal(new[] { ";goal comment 1", ";goal comment 2" }, script.goalPositionComment.Cast<string>());
            Assert.Equal(new[] { ";header", "", ";dropped", "" }, Util.readScriptInfo(file).Cast<string>());
        }

        [Fact]
        public void LocalizationFileRenamesACountryAndAUnit()
        {
            string campaign = Path.Combine(Path.GetTempPath(), "rules-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(campaign);
            File.WriteAllLines(Path.Combine(campaign, "localization.txt"), new[] { "; names", "#GERMANY= Testland", "#CORPS= Testcorps" });
            string germany = Util.germany, corps = Util.corps;
            try
            {
                Util.LoadLocalizationFile(campaign);

                // One #GERMANY line changes three copies. anyCountries and countries differ by one
                // index, since anyCountries[0] is "Any country", and getCountryNameNo finds the
                // new name as code 5.
                Assert.Equal(new[] { "Testland", "Testland", "Testland", "5" },
                    new[] { Util.getCountryName("5"), Util.anyCountries[5], Util.countries[4], Util.getCountryNameNo("Testland") });
                Assert.Equal(new[] { "Testcorps", "Testcorps", "Testcorps", "1" },
                    new[] { Util.getUnit("1"), Util.unit[1], Util.unitShort[1], Util.getUnitNo("Testcorps") });
            }
            finally
            {
                Util.germany = Util.anyCountries[5] = Util.countries[4] = germany;
                Util.corps = Util.unit[1] = Util.unitShort[1] = corps;
            }
        }

        private static string Lookup(string method, string value)
        {
            // IgnoreCase lets names built from a kind, such as getAINo, match the method however
            // it is capitalized. A missing method gives null here, and the Invoke call then throws
            // a NullReferenceException.
            return (string)typeof(Util).GetMethod(method, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase)
                .Invoke(null, new object[] { value });
        }
    }
}
