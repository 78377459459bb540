/*
 * Checks that scripts survive a trip through a file: readScriptFile fills Script's fields and
 * comment lists, rawData turns them back into lines, and PopulateDatagrid shows them as rows. Read
 * writes lines to a temporary file named after the script type and reads it back. Field reads a
 * public string field by name, and Rows flattens the grid into text so that two scripts can be
 * compared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SC2WW_Script_Editor.Tests
{
    public class ScriptTests
    {
        /// <summary>
        /// PURCHASE and RESEARCH share "#ANTI_TANK=", "#ARTILLERY=" and "#ROCKETS=": each row lists
        /// the type's own tags in rawData order and the fields the shared tags must fill or leave.
        /// </summary>
        [Theory]
        [InlineData("purchase", "HQ CORPS ARMY COMMANDO ENGINEERS PARATROOPS ANTI_TANK ANTI_AIR ARTILLERY ROCKETS TANK_GROUP AIR_FLEET TACTICAL_BOMBERS STRATEGIC_BOMBERS BATTLESHIP CARRIER CRUISER DESTROYER SUB",
            "antiTank artillery rockets", "at arty rocketsResearch")]
        [InlineData("research", "INFANTRY HEAVY_TANKS JETS HEAVY_BOMBERS GUN_LAYING_RADAR LONG_RANGE_AIRCRAFT ADVANCED_SUBS ARTILLERY ROCKETS ANTI_TANK MOTORIZATION ANTI_SUBMARINE ANTI_AIRCRAFT_RADAR AMPHIBIOUS_WARFARE INTELLIGENCE INFRASTRUCTURE PRODUCTION INDUSTRIAL",
            "at arty rocketsResearch", "antiTank artillery rockets")]
        public void ScriptFileReadsIntoFieldsAndWritesBackTheSameLines(string file, string tags, string filled, string left)
        {
            string[] own = tags.Split(' ');
            List<string> lines = new List<string> { ";script comment", "{", "#NAME= Sample", "#POPUP= Some text", "#FLAG= 1",
                "#TYPE= 2", "#COUNTRY_ID= 3", "#TRIGGER= 40", ";level comment", "#LEVEL= 4" };
            // Each own tag gets its index as its value, so a shared field shows which tag filled
            // it. In purchase, ANTI_TANK is index 6, so antiTank must read "6 [1]" while at stays
            // "".
            lines.AddRange(own.Select((tag, i) => "#" + tag + "= " + i + " [1]"));
            lines.AddRange(new[] { "#DATE= 1940/05/10", ";positions", ";second line", "#FRIENDLY_POSITION= 10,20",
                "#FRIENDLY_POSITION= 30,40", "}" });

            Script script = Read(file + ".txt", lines).Single();

            // rawData must give back every line in the order it was written, so the tag order in
            // each row follows the order in which rawData writes the tags.
            Assert.Equal(lines, script.rawData());
            Assert.Equal(new[] { "Sample", "4", "1940/05/10" }, new[] { script.name, script.level, script.date });
            Assert.Equal(new[] { "10,20", "30,40" }, script.friendlyPosition);
            Assert.Equal(new[] { ";positions", ";second line" }, script.friendlyPositionComment.Cast<string>());
            Assert.Equal(new[] { ";level comment" }, script.levelComment.Cast<string>());
            Assert.Equal(new[] { ";script comment" }, script.scriptInfo.Cast<string>());
            string[] shared = { "ANTI_TANK", "ARTILLERY", "ROCKETS" };
            Assert.Equal(shared.Select(tag => Array.IndexOf(own, tag) + " [1]"), filled.Split(' ').Select(field => Field(script, field)));
            // The other type's fields for the shared tags stay empty, so a PURCHASE file never
            // fills research fields, and the reverse.
            Assert.Equal(new[] { "", "", "" }, left.Split(' ').Select(field => Field(script, field)));
        }

        [Fact]
        public void BlankScriptOfEachTypeShowsNoErrorAndReadsBackToTheSameRows()
        {
            List<Script> blank = new List<Script>();
            Util.createBlankSet(blank);
            Assert.Equal(29, blank.Count);
            foreach (Script script in blank)
            {
                string[] rows = Rows(script);
                // The default values of a blank script must all pass the formatters, and the file
                // named after the lower-case type must read back into identical rows.
                Assert.DoesNotContain(rows, row => row.Contains("ERROR"));
                Script read = Read(script.scriptType.ToLower() + ".txt", script.rawData()).Single();
                Assert.Equal(rows, Rows(read));
            }
        }

        [Fact]
        public void CloneKeepsItsListsAndCommentsApartFromItsSource()
        {
            Script source = new Script("x", "OFFENSIVE");
            source.goalPositionComment.Add(";goal");
            Script clone = source.copy();
            Assert.Equal(source.rawData(), clone.rawData());

            // The writes go to the clone's list elements. The source keeps its default "0,0" and
            // its comment only if copy gives the clone new lists.
            clone.goalPosition[0] = "5,5";
            clone.goalPositionComment[0] = ";changed";
            Assert.Equal("0,0", source.goalPosition[0]);
            Assert.Equal(";goal", source.goalPositionComment[0]);

            // Every list and comment list, not only the ones the type shows.
            foreach (FieldInfo field in typeof(Script).GetFields().Where(f => typeof(IList).IsAssignableFrom(f.FieldType)))
            {
                ((IList)field.GetValue(clone)).Add(";added");
                // If copy shares a list with the source, the add raises both counts and this
                // assertion fails, with the field name as the message.
                Assert.True(((IList)field.GetValue(source)).Count < ((IList)field.GetValue(clone)).Count, field.Name);
            }
        }

        /// <summary>
        /// Writes the lines to a file of that name in a fresh temp folder and reads its scripts.
        /// </summary>
        private static List<Script> Read(string file, IEnumerable<string> lines)
        {
            // A fresh folder for each call keeps files of the same type name from different tests
            // apart.
            string folder = Path.Combine(Path.GetTempPath(), "scripts-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllLines(Path.Combine(folder, file), lines);
            List<Script> scripts = new List<Script>();
            Util.readScriptFile(Path.Combine(folder, file), scripts);
            return scripts;
        }

        private static string Field(Script script, string name)
        {
            // Only string fields can be read this way; the cast throws for any other field type.
            return (string)typeof(Script).GetField(name).GetValue(script);
        }

        /// <summary>
        /// The grid rows PopulateDatagrid gives the script, as "TYPE: label = value".
        /// </summary>
        private static string[] Rows(Script script)
        {
            using (DataGridView grid = new DataGridView { AllowUserToAddRows = false, ColumnCount = 2 })
            {
                Util.PopulateDatagrid(grid, script);
                // The type prefix makes a failed comparison in the blank-set test name the script
                // type.
                return grid.Rows.Cast<DataGridViewRow>()
                    .Select(row => script.scriptType + ": " + row.Cells[0].Value + " = " + row.Cells[1].Value).ToArray();
            }
        }
    }
}
