namespace SC2WW_Script_Editor
{
    #region Using Directives

    using System.Collections;
    using System.ComponentModel;
    using System.IO;
    using System.Media;
    using System.Resources;
    using System.Windows.Forms;

    #endregion

    public partial class Main : Form
    {
        #region Declarations

        /// <summary>
        /// Components added to this container are disposed together in Dispose below. Controls
        /// placed on the form are released through the base call instead.
        /// </summary>
        private IContainer components;
        private MenuStrip mnuMainMenu;
        private TableLayoutPanel tableLayoutPanel1;
        private SplitContainer splitContainer1;
        private TreeView treeViewAllScripts;
        private TabControl tabControlScriptData;
        private TabPage tabPage1;
        private DataGridView dataGridViewScript;
        private DataGridViewTextBoxColumn columnName;
        private DataGridViewTextBoxColumn cValue;
        private TabPage tabPage3;
        private TextBox txtInfo;
        private Panel panel1;
        private Label lblTagComment;
        private TextBox txtTagComment;
        private ComboBox cboData3;
        private ComboBox cboData2;
        private Button cmdUpdate;
        private Label lblHeading5;
        private Label lblHeading4;
        private TextBox txtData7;
        private Label lblData6;
        private TextBox txtData6;
        private Label lblData7;
        private Label lblHeading3;
        private TextBox txtData5;
        private Label lblData4;
        private TextBox txtData4;
        private Label lblData5;
        private Label lblData3;
        private TextBox txtData3;
        private Label lblData2;
        private TextBox txtData2;
        private Label lblHeading2;
        private ComboBox cboData1;
        private TextBox txtData1;
        private Label lblHeading1;
        private StatusStrip statusStripBottom;
        private TabPage tabPage2;
        private TextBox txtRawData;
        private Label lblData1;
        private Label lblTag;
        private Label lblHeading6;
        private Label lblScriptComment;
        private TextBox txtScriptComment;
        private Button cmdEditDate;
        private FolderBrowserDialog folderBrowserDialog;
        private OpenFileDialog openFileDialog;
        private TextBox txtData8;
        private Label lblData8;
        private Label lblHeading7;
        private Button cmdImageSound;
        private ToolStripMenuItem fileToolStripMenuItem1;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem newScriptToolStripMenuItem;
        private ToolStripMenuItem cloneSelectedToolStripMenuItem;
        private ToolStripMenuItem deleteSelectedToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem recentScriptsToolStripsMenuItem;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabelCampaign;
        private Button cmdDeleteFile;
        private DirectoryInfo di;
        private bool valueChanged;
        private bool editRawData;
        private bool scriptChanged;
        private bool ampChanged;
        private bool ampMinorChanged;
        private bool diploChanged;
        private bool fleetChanged;
        private bool fortChanged;
        private bool garChanged;
        private bool offChanged;
        private bool purChanged;
        private bool resChanged;
        private bool tranChanged;
        private bool tranMinorChanged;
        private bool act1Changed;
        private bool act2Changed;
        private bool act3Changed;
        private bool annChanged;
        private bool convChanged;
        private bool freeChanged;
        private bool navalChanged;
        private bool partChanged;
        private bool popChanged;
        private bool resoChanged;
        private bool strChanged;
        private bool suplChanged;
        private bool surr1Changed;
        private bool surr2Changed;
        private bool terrChanged;
        private bool unitChanged;
        private bool vicChanged;
        private bool warChanged;
        /// <summary>
        /// ArrayList stores elements as object, so items read from these lists need a cast, and a
        /// wrongly typed item fails only at that cast.
        /// </summary>
        private ArrayList ampInfo;
        private ArrayList ampMinorInfo;
        private ArrayList diploInfo;
        private ArrayList fleetInfo;
        private ArrayList fortInfo;
        private ArrayList garInfo;
        private ArrayList offInfo;
        private ArrayList purInfo;
        private ArrayList resInfo;
        private ArrayList tranInfo;
        private ArrayList tranMinorInfo;
        private ArrayList act1Info;
        private ArrayList act2Info;
        private ArrayList act3Info;
        private ArrayList annInfo;
        private ArrayList convInfo;
        private ArrayList freeInfo;
        private ArrayList navalInfo;
        private ArrayList partInfo;
        private ArrayList popInfo;
        private ArrayList resoInfo;
        private ArrayList strInfo;
        private ArrayList suplInfo;
        private ArrayList surr1Info;
        private ArrayList surr2Info;
        private ArrayList terrInfo;
        private ArrayList unitInfo;
        private ArrayList vicInfo;
        private ArrayList warInfo;
        private int AI;
        private int AMPHIBIOUS;
        private int ACTIVATION_1;
        private ContextMenuStrip mnuDataGridPopUp;
        private ToolStripMenuItem newTagToolStripMenuItem;
        private ToolStripMenuItem copyTagToolStripMenuItem;
        private ToolStripMenuItem deleteTagToolStripMenuItem;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem loadLocalizationFileAutomaticallyToolStripMenuItem;
        #endregion

        #region Protected Members

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if disposing.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed objects are released only on the explicit Dispose path. When a finalizer
            // calls this with false, other managed objects may already be finalized and must not
            // be touched.
            if (disposing)
            {
                // The container stays null when the form has no components that need it, so the
                // check keeps Dispose from throwing in that case.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            // The base call runs on both the disposing and the finalizer path, so the form always
            // releases its window handle and child controls even when the container is null.
            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
        }
    }
}
