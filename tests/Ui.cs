using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Every test drives WinForms controls and shares resources\config.dat: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SC2WW_Script_Editor.Tests
{
    /// <summary>
    /// Drives the main window as a user does: its private handlers are reached by reflection.
    /// </summary>
    static class Ui
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, Private).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Private).GetValue(target);
        }

        /// <summary>
        /// A fresh copy of the sample campaign in a temp folder.
        /// </summary>
        public static string CopyCampaign()
        {
            string to = Path.Combine(Path.GetTempPath(), "campaign-" + Guid.NewGuid().ToString("N"));
            foreach (string file in Directory.GetFiles("campaign", "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(to, file.Substring("campaign/".Length));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            return to;
        }

        /// <summary>
        /// Opens a campaign as File > Recent does.
        /// </summary>
        public static void OpenRecent(Main main, string campaign)
        {
            Call(main, "recentScriptsToolStripMenuItem_DropDownItemClicked", null,
                new ToolStripItemClickedEventArgs(new ToolStripMenuItem(campaign)));
        }

        public static TreeNode TypeNode(Main main, string type)
        {
            return Get<TreeView>(main, "treeViewAllScripts").Nodes.Cast<TreeNode>()
                .SelectMany(root => root.Nodes.Cast<TreeNode>()).Single(node => node.Text == type);
        }

        /// <summary>
        /// Selects a script of the given type in the tree (the first one unless named).
        /// </summary>
        public static Script SelectScript(Main main, string type, int index = 0)
        {
            Get<TreeView>(main, "treeViewAllScripts").SelectedNode = TypeNode(main, type).Nodes[index];
            return Get<Script>(main, "currentScript");
        }

        public static DataGridView Grid(Main main)
        {
            return Get<DataGridView>(main, "dataGridViewScript");
        }

        public static int RowOf(Main main, string label, int occurrence = 0)
        {
            return Grid(main).Rows.Cast<DataGridViewRow>()
                .Where(row => row.Cells[0].Value.ToString() == label).ElementAt(occurrence).Index;
        }

        /// <summary>
        /// Clicks a grid row, with the left button unless told.
        /// </summary>
        public static void ClickRow(Main main, int row, MouseButtons button = MouseButtons.Left)
        {
            Call(main, "dataGridViewScript_CellMouseDown", Grid(main),
                new DataGridViewCellMouseEventArgs(1, row, 0, 0, new MouseEventArgs(button, 1, 0, 0, 0)));
        }

        /// <summary>
        /// Types into an editor field: enter, new text, leave, as focus moving through it does.
        /// </summary>
        public static void Type(Main main, string control, string text)
        {
            Control box = Get<Control>(main, control);
            string handler = control.StartsWith("cbo") ? control + "_" : "control";
            if (control == "txtTagComment") handler = "tagComment";
            if (control == "txtScriptComment") handler = "scriptComment";
            Call(main, handler + "Enter", box, EventArgs.Empty);
            box.Text = text;
            Call(main, handler + "Leave", box, EventArgs.Empty);
        }

        /// <summary>
        /// Clicks Update: focus moves to the button first, so the edited field is left.
        /// </summary>
        public static void Update(Main main)
        {
            Button update = Get<Button>(main, "cmdUpdate");
            update.Focus();
            update.PerformClick();
        }

        /// <summary>
        /// Answers the next folder picker with the given folder, then the message box that
        /// follows it with the given result.
        /// </summary>
        public static void PickFolder(Main main, string folder, DialogResult then)
        {
            Answer(DialogResult.OK, picker =>
            {
                Get<FolderBrowserDialog>(main, "folderBrowserDialog").SelectedPath = folder;
                Answer(then);
            });
        }

        static readonly System.Collections.Generic.HashSet<Form> answered = new System.Collections.Generic.HashSet<Form>();

        /// <summary>
        /// Answers the next modal window (a message box or dialog) the way a user would: act
        /// on it, then close it with the given result.
        /// </summary>
        public static void Answer(DialogResult result, Action<Form> act = null)
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal && !answered.Contains(form));
                if (modal == null) return;
                timer.Dispose();
                answered.Add(modal);
                if (act != null) act(modal);
                modal.DialogResult = result;
            };
            timer.Start();
        }
    }
}
