namespace SC2WW_Script_Editor
{
    #region Using Directives

    using System.Collections;
    using System.ComponentModel;
    using System.IO;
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
        private ToolStripMenuItem recentScriptsToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripStatusLabel toolStripStatusLabelCampaign;
        private Button cmdDeleteFile;
        private DirectoryInfo defaultCampaignsFolder;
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the form's controls, menus and components, places them and wires their events
        /// to the handlers in the Main partial class files.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mnuMainMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.recentScriptsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newScriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cloneSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadLocalizationFileAutomaticallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewAllScripts = new System.Windows.Forms.TreeView();
            this.tabControlScriptData = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dataGridViewScript = new System.Windows.Forms.DataGridView();
            this.columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mnuDataGridPopUp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newTagToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyTagToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteTagToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtRawData = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.txtInfo = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblHeading1 = new System.Windows.Forms.Label();
            this.lblHeading2 = new System.Windows.Forms.Label();
            this.lblHeading3 = new System.Windows.Forms.Label();
            this.lblHeading4 = new System.Windows.Forms.Label();
            this.lblHeading5 = new System.Windows.Forms.Label();
            this.lblHeading6 = new System.Windows.Forms.Label();
            this.lblHeading7 = new System.Windows.Forms.Label();
            this.lblTag = new System.Windows.Forms.Label();
            this.txtData1 = new System.Windows.Forms.TextBox();
            this.lblData1 = new System.Windows.Forms.Label();
            this.txtData2 = new System.Windows.Forms.TextBox();
            this.lblData2 = new System.Windows.Forms.Label();
            this.txtData3 = new System.Windows.Forms.TextBox();
            this.lblData3 = new System.Windows.Forms.Label();
            this.txtData4 = new System.Windows.Forms.TextBox();
            this.lblData4 = new System.Windows.Forms.Label();
            this.txtData5 = new System.Windows.Forms.TextBox();
            this.lblData5 = new System.Windows.Forms.Label();
            this.txtData6 = new System.Windows.Forms.TextBox();
            this.lblData6 = new System.Windows.Forms.Label();
            this.txtData7 = new System.Windows.Forms.TextBox();
            this.lblData7 = new System.Windows.Forms.Label();
            this.txtData8 = new System.Windows.Forms.TextBox();
            this.lblData8 = new System.Windows.Forms.Label();
            this.cboData1 = new System.Windows.Forms.ComboBox();
            this.cboData2 = new System.Windows.Forms.ComboBox();
            this.cboData3 = new System.Windows.Forms.ComboBox();
            this.cmdEditDate = new System.Windows.Forms.Button();
            this.cmdImageSound = new System.Windows.Forms.Button();
            this.cmdDeleteFile = new System.Windows.Forms.Button();
            this.lblTagComment = new System.Windows.Forms.Label();
            this.txtTagComment = new System.Windows.Forms.TextBox();
            this.lblScriptComment = new System.Windows.Forms.Label();
            this.txtScriptComment = new System.Windows.Forms.TextBox();
            this.cmdUpdate = new System.Windows.Forms.Button();
            this.statusStripBottom = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelCampaign = new System.Windows.Forms.ToolStripStatusLabel();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.mnuMainMenu.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControlScriptData.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewScript)).BeginInit();
            this.mnuDataGridPopUp.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.statusStripBottom.SuspendLayout();
            this.SuspendLayout();
            //
            // mnuMainMenu
            //
            this.mnuMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem1,
            this.editToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mnuMainMenu.Location = new System.Drawing.Point(0, 0);
            this.mnuMainMenu.Name = "mnuMainMenu";
            this.mnuMainMenu.Size = new System.Drawing.Size(1080, 24);
            this.mnuMainMenu.TabIndex = 0;
            //
            // fileToolStripMenuItem1
            //
            this.fileToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.toolStripMenuItem3,
            this.recentScriptsToolStripMenuItem,
            this.toolStripMenuItem4,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripMenuItem5,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
            this.fileToolStripMenuItem1.Text = "&File";
            //
            // newToolStripMenuItem
            //
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Text = "&New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            //
            // openToolStripMenuItem
            //
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            //
            // toolStripMenuItem3
            //
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            //
            // recentScriptsToolStripMenuItem
            //
            this.recentScriptsToolStripMenuItem.Name = "recentScriptsToolStripMenuItem";
            this.recentScriptsToolStripMenuItem.Text = "&Recent";
            this.recentScriptsToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.recentScriptsToolStripMenuItem_DropDownItemClicked);
            //
            // toolStripMenuItem4
            //
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Visible = false;
            //
            // saveToolStripMenuItem
            //
            this.saveToolStripMenuItem.Enabled = false;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Visible = false;
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            //
            // saveAsToolStripMenuItem
            //
            this.saveAsToolStripMenuItem.Enabled = false;
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Text = "Save &As...";
            this.saveAsToolStripMenuItem.Visible = false;
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            //
            // toolStripMenuItem5
            //
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            //
            // exitToolStripMenuItem
            //
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            //
            // editToolStripMenuItem
            //
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newScriptToolStripMenuItem,
            this.cloneSelectedToolStripMenuItem,
            this.deleteSelectedToolStripMenuItem});
            this.editToolStripMenuItem.Enabled = false;
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Text = "&Edit";
            //
            // newScriptToolStripMenuItem
            //
            this.newScriptToolStripMenuItem.Enabled = false;
            this.newScriptToolStripMenuItem.Name = "newScriptToolStripMenuItem";
            this.newScriptToolStripMenuItem.Text = "&New script";
            this.newScriptToolStripMenuItem.Click += new System.EventHandler(this.newScriptToolStripMenuItem_Click);
            //
            // cloneSelectedToolStripMenuItem
            //
            this.cloneSelectedToolStripMenuItem.Enabled = false;
            this.cloneSelectedToolStripMenuItem.Name = "cloneSelectedToolStripMenuItem";
            this.cloneSelectedToolStripMenuItem.Text = "&Clone selected";
            this.cloneSelectedToolStripMenuItem.Click += new System.EventHandler(this.cloneSelectedToolStripMenuItem_Click);
            //
            // deleteSelectedToolStripMenuItem
            //
            this.deleteSelectedToolStripMenuItem.Enabled = false;
            this.deleteSelectedToolStripMenuItem.Name = "deleteSelectedToolStripMenuItem";
            this.deleteSelectedToolStripMenuItem.Text = "&Delete selected";
            this.deleteSelectedToolStripMenuItem.Click += new System.EventHandler(this.deleteSelectedToolStripMenuItem_Click);
            //
            // toolsToolStripMenuItem
            //
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "&Tools";
            //
            // optionsToolStripMenuItem
            //
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadLocalizationFileAutomaticallyToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Text = "&Options";
            //
            // loadLocalizationFileAutomaticallyToolStripMenuItem
            //
            this.loadLocalizationFileAutomaticallyToolStripMenuItem.Checked = true;
            this.loadLocalizationFileAutomaticallyToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.loadLocalizationFileAutomaticallyToolStripMenuItem.Name = "loadLocalizationFileAutomaticallyToolStripMenuItem";
            this.loadLocalizationFileAutomaticallyToolStripMenuItem.Text = "&Load localization file automatically";
            this.loadLocalizationFileAutomaticallyToolStripMenuItem.Click += new System.EventHandler(this.loadLocalizationFileAutomaticallyToolStripMenuItem_Click);
            //
            // helpToolStripMenuItem
            //
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            //
            // aboutToolStripMenuItem
            //
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1080, 714);
            this.tableLayoutPanel1.TabIndex = 1;
            //
            // splitContainer1
            //
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            //
            // splitContainer1.Panel1
            //
            this.splitContainer1.Panel1.Controls.Add(this.treeViewAllScripts);
            //
            // splitContainer1.Panel2
            //
            this.splitContainer1.Panel2.Controls.Add(this.tabControlScriptData);
            this.splitContainer1.Size = new System.Drawing.Size(1074, 532);
            this.splitContainer1.SplitterDistance = 260;
            this.splitContainer1.TabIndex = 0;
            //
            // treeViewAllScripts
            //
            this.treeViewAllScripts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewAllScripts.Location = new System.Drawing.Point(0, 0);
            this.treeViewAllScripts.Name = "treeViewAllScripts";
            this.treeViewAllScripts.Size = new System.Drawing.Size(260, 532);
            this.treeViewAllScripts.TabIndex = 0;
            this.treeViewAllScripts.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewAllScripts_AfterSelect);
            //
            // tabControlScriptData
            //
            this.tabControlScriptData.Controls.Add(this.tabPage1);
            this.tabControlScriptData.Controls.Add(this.tabPage2);
            this.tabControlScriptData.Controls.Add(this.tabPage3);
            this.tabControlScriptData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlScriptData.Location = new System.Drawing.Point(0, 0);
            this.tabControlScriptData.Name = "tabControlScriptData";
            this.tabControlScriptData.SelectedIndex = 0;
            this.tabControlScriptData.Size = new System.Drawing.Size(810, 532);
            this.tabControlScriptData.TabIndex = 0;
            //
            // tabPage1
            //
            this.tabPage1.Controls.Add(this.dataGridViewScript);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(802, 506);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Script";
            this.tabPage1.UseVisualStyleBackColor = true;
            //
            // dataGridViewScript
            //
            this.dataGridViewScript.AllowUserToAddRows = false;
            this.dataGridViewScript.AllowUserToDeleteRows = false;
            this.dataGridViewScript.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewScript.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnName,
            this.cValue});
            this.dataGridViewScript.ContextMenuStrip = this.mnuDataGridPopUp;
            this.dataGridViewScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewScript.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewScript.Name = "dataGridViewScript";
            this.dataGridViewScript.ReadOnly = true;
            this.dataGridViewScript.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewScript.Size = new System.Drawing.Size(796, 500);
            this.dataGridViewScript.TabIndex = 0;
            this.dataGridViewScript.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewScript_CellMouseDown);
            //
            // columnName
            //
            this.columnName.HeaderText = "Tag";
            this.columnName.Name = "columnName";
            this.columnName.Width = 250;
            //
            // cValue
            //
            this.cValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cValue.HeaderText = "Value";
            this.cValue.Name = "cValue";
            //
            // mnuDataGridPopUp
            //
            this.mnuDataGridPopUp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newTagToolStripMenuItem,
            this.copyTagToolStripMenuItem,
            this.deleteTagToolStripMenuItem});
            this.mnuDataGridPopUp.Name = "mnuDataGridPopUp";
            this.mnuDataGridPopUp.Size = new System.Drawing.Size(130, 70);
            //
            // newTagToolStripMenuItem
            //
            this.newTagToolStripMenuItem.Name = "newTagToolStripMenuItem";
            this.newTagToolStripMenuItem.Text = "&New tag";
            this.newTagToolStripMenuItem.Click += new System.EventHandler(this.newTagToolStripMenuItem_Click);
            //
            // copyTagToolStripMenuItem
            //
            this.copyTagToolStripMenuItem.Name = "copyTagToolStripMenuItem";
            this.copyTagToolStripMenuItem.Text = "&Copy tag";
            this.copyTagToolStripMenuItem.Click += new System.EventHandler(this.copyTagToolStripMenuItem_Click);
            //
            // deleteTagToolStripMenuItem
            //
            this.deleteTagToolStripMenuItem.Name = "deleteTagToolStripMenuItem";
            this.deleteTagToolStripMenuItem.Text = "&Delete tag";
            this.deleteTagToolStripMenuItem.Click += new System.EventHandler(this.deleteTagToolStripMenuItem_Click);
            //
            // tabPage2
            //
            this.tabPage2.Controls.Add(this.txtRawData);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(802, 506);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Raw data";
            this.tabPage2.UseVisualStyleBackColor = true;
            //
            // txtRawData
            //
            this.txtRawData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRawData.Location = new System.Drawing.Point(3, 3);
            this.txtRawData.Multiline = true;
            this.txtRawData.Name = "txtRawData";
            this.txtRawData.ReadOnly = true;
            this.txtRawData.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtRawData.Size = new System.Drawing.Size(796, 500);
            this.txtRawData.TabIndex = 0;
            this.txtRawData.WordWrap = false;
            //
            // tabPage3
            //
            this.tabPage3.Controls.Add(this.txtInfo);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(802, 506);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Info";
            this.tabPage3.UseVisualStyleBackColor = true;
            //
            // txtInfo
            //
            this.txtInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInfo.Location = new System.Drawing.Point(3, 3);
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            this.txtInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInfo.Size = new System.Drawing.Size(796, 500);
            this.txtInfo.TabIndex = 0;
            //
            // panel1
            //
            this.panel1.Controls.Add(this.lblHeading1);
            this.panel1.Controls.Add(this.lblHeading2);
            this.panel1.Controls.Add(this.lblHeading3);
            this.panel1.Controls.Add(this.lblHeading4);
            this.panel1.Controls.Add(this.lblHeading5);
            this.panel1.Controls.Add(this.lblHeading6);
            this.panel1.Controls.Add(this.lblHeading7);
            this.panel1.Controls.Add(this.lblTag);
            this.panel1.Controls.Add(this.cboData1);
            this.panel1.Controls.Add(this.cboData2);
            this.panel1.Controls.Add(this.cboData3);
            this.panel1.Controls.Add(this.txtData1);
            this.panel1.Controls.Add(this.lblData1);
            this.panel1.Controls.Add(this.txtData2);
            this.panel1.Controls.Add(this.lblData2);
            this.panel1.Controls.Add(this.txtData3);
            this.panel1.Controls.Add(this.lblData3);
            this.panel1.Controls.Add(this.txtData4);
            this.panel1.Controls.Add(this.lblData4);
            this.panel1.Controls.Add(this.txtData5);
            this.panel1.Controls.Add(this.lblData5);
            this.panel1.Controls.Add(this.txtData6);
            this.panel1.Controls.Add(this.lblData6);
            this.panel1.Controls.Add(this.txtData7);
            this.panel1.Controls.Add(this.lblData7);
            this.panel1.Controls.Add(this.txtData8);
            this.panel1.Controls.Add(this.lblData8);
            this.panel1.Controls.Add(this.cmdEditDate);
            this.panel1.Controls.Add(this.cmdImageSound);
            this.panel1.Controls.Add(this.cmdDeleteFile);
            this.panel1.Controls.Add(this.lblTagComment);
            this.panel1.Controls.Add(this.txtTagComment);
            this.panel1.Controls.Add(this.lblScriptComment);
            this.panel1.Controls.Add(this.txtScriptComment);
            this.panel1.Controls.Add(this.cmdUpdate);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 541);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1074, 170);
            this.panel1.TabIndex = 1;
            //
            // lblHeading1
            //
            this.lblHeading1.AutoSize = true;
            this.lblHeading1.Location = new System.Drawing.Point(12, 8);
            this.lblHeading1.Name = "lblHeading1";
            this.lblHeading1.TabIndex = 27;
            this.lblHeading1.Visible = false;
            //
            // lblHeading2
            //
            this.lblHeading2.AutoSize = true;
            this.lblHeading2.Location = new System.Drawing.Point(90, 28);
            this.lblHeading2.Name = "lblHeading2";
            this.lblHeading2.TabIndex = 28;
            this.lblHeading2.Visible = false;
            //
            // lblHeading3
            //
            this.lblHeading3.AutoSize = true;
            this.lblHeading3.Location = new System.Drawing.Point(150, 28);
            this.lblHeading3.Name = "lblHeading3";
            this.lblHeading3.TabIndex = 29;
            this.lblHeading3.Visible = false;
            //
            // lblHeading4
            //
            this.lblHeading4.AutoSize = true;
            this.lblHeading4.Location = new System.Drawing.Point(210, 28);
            this.lblHeading4.Name = "lblHeading4";
            this.lblHeading4.TabIndex = 30;
            this.lblHeading4.Visible = false;
            //
            // lblHeading5
            //
            this.lblHeading5.AutoSize = true;
            this.lblHeading5.Location = new System.Drawing.Point(270, 28);
            this.lblHeading5.Name = "lblHeading5";
            this.lblHeading5.TabIndex = 31;
            this.lblHeading5.Visible = false;
            //
            // lblHeading6
            //
            this.lblHeading6.AutoSize = true;
            this.lblHeading6.Location = new System.Drawing.Point(330, 28);
            this.lblHeading6.Name = "lblHeading6";
            this.lblHeading6.TabIndex = 32;
            this.lblHeading6.Visible = false;
            //
            // lblHeading7
            //
            this.lblHeading7.AutoSize = true;
            this.lblHeading7.Location = new System.Drawing.Point(390, 28);
            this.lblHeading7.Name = "lblHeading7";
            this.lblHeading7.TabIndex = 33;
            this.lblHeading7.Visible = false;
            //
            // lblTag
            //
            this.lblTag.AutoSize = true;
            this.lblTag.Location = new System.Drawing.Point(12, 49);
            this.lblTag.Name = "lblTag";
            this.lblTag.TabIndex = 34;
            this.lblTag.Visible = false;
            //
            // txtData1
            //
            this.txtData1.Location = new System.Drawing.Point(90, 46);
            this.txtData1.Name = "txtData1";
            this.txtData1.Size = new System.Drawing.Size(27, 20);
            this.txtData1.TabIndex = 0;
            this.txtData1.Visible = false;
            this.txtData1.Enter += new System.EventHandler(this.controlEnter);
            this.txtData1.Leave += new System.EventHandler(this.controlLeave);
            //
            // lblData1
            //
            this.lblData1.AutoSize = true;
            this.lblData1.Location = new System.Drawing.Point(120, 49);
            this.lblData1.Name = "lblData1";
            this.lblData1.TabIndex = 1;
            this.lblData1.Visible = false;
            //
            // txtData2
            //
            this.txtData2.Location = new System.Drawing.Point(146, 46);
            this.txtData2.Name = "txtData2";
            this.txtData2.Size = new System.Drawing.Size(27, 20);
            this.txtData2.TabIndex = 2;
            this.txtData2.Visible = false;
            this.txtData2.Enter += new System.EventHandler(this.controlEnter);
            this.txtData2.Leave += new System.EventHandler(this.controlLeave);
            //
            // lblData2
            //
            this.lblData2.AutoSize = true;
            this.lblData2.Location = new System.Drawing.Point(176, 49);
            this.lblData2.Name = "lblData2";
            this.lblData2.TabIndex = 3;
            this.lblData2.Visible = false;
            //
            // txtData3
            //
            this.txtData3.Location = new System.Drawing.Point(202, 46);
            this.txtData3.Name = "txtData3";
            this.txtData3.Size = new System.Drawing.Size(27, 20);
            this.txtData3.TabIndex = 4;
            this.txtData3.Visible = false;
            this.txtData3.Enter += new System.EventHandler(this.controlEnter);
            this.txtData3.Leave += new System.EventHandler(this.controlLeave);
            //
            // lblData3
            //
            this.lblData3.AutoSize = true;
            this.lblData3.Location = new System.Drawing.Point(232, 49);
            this.lblData3.Name = "lblData3";
            this.lblData3.TabIndex = 5;
            this.lblData3.Visible = false;
            //
            // txtData4
            //
            this.txtData4.Location = new System.Drawing.Point(258, 46);
            this.txtData4.Name = "txtData4";
            this.txtData4.Size = new System.Drawing.Size(27, 20);
            this.txtData4.TabIndex = 6;
            this.txtData4.Visible = false;
            this.txtData4.Enter += new System.EventHandler(this.controlEnter);
            this.txtData4.Leave += new System.EventHandler(this.controlLeave);
            //
            // lblData4
            //
            this.lblData4.AutoSize = true;
            this.lblData4.Location = new System.Drawing.Point(288, 49);
            this.lblData4.Name = "lblData4";
            this.lblData4.TabIndex = 7;
            this.lblData4.Visible = false;
            //
            // txtData5
            //
            this.txtData5.Location = new System.Drawing.Point(314, 46);
            this.txtData5.Name = "txtData5";
            this.txtData5.Size = new System.Drawing.Size(27, 20);
            this.txtData5.TabIndex = 8;
            this.txtData5.Visible = false;
            this.txtData5.Enter += new System.EventHandler(this.controlEnter);
            this.txtData5.Leave += new System.EventHandler(this.controlLeave);
            //
            // lblData5
            //
            this.lblData5.AutoSize = true;
            this.lblData5.Location = new System.Drawing.Point(344, 49);
            this.lblData5.Name = "lblData5";
            this.lblData5.TabIndex = 9;
            this.lblData5.Visible = false;
            //
            // txtData6
            //
            this.txtData6.Location = new System.Drawing.Point(370, 46);
            this.txtData6.Name = "txtData6";
            this.txtData6.Size = new System.Drawing.Size(27, 20);
            this.txtData6.TabIndex = 10;
            this.txtData6.Visible = false;
            this.txtData6.Enter += new System.EventHandler(this.controlEnter);
            this.txtData6.Leave += new System.EventHandler(this.controlLeave);
            //
            // lblData6
            //
            this.lblData6.AutoSize = true;
            this.lblData6.Location = new System.Drawing.Point(400, 49);
            this.lblData6.Name = "lblData6";
            this.lblData6.TabIndex = 11;
            this.lblData6.Visible = false;
            //
            // txtData7
            //
            this.txtData7.Location = new System.Drawing.Point(426, 46);
            this.txtData7.Name = "txtData7";
            this.txtData7.Size = new System.Drawing.Size(27, 20);
            this.txtData7.TabIndex = 12;
            this.txtData7.Visible = false;
            this.txtData7.Enter += new System.EventHandler(this.controlEnter);
            this.txtData7.Leave += new System.EventHandler(this.controlLeave);
            //
            // lblData7
            //
            this.lblData7.AutoSize = true;
            this.lblData7.Location = new System.Drawing.Point(456, 49);
            this.lblData7.Name = "lblData7";
            this.lblData7.TabIndex = 13;
            this.lblData7.Visible = false;
            //
            // txtData8
            //
            this.txtData8.Location = new System.Drawing.Point(482, 46);
            this.txtData8.Name = "txtData8";
            this.txtData8.Size = new System.Drawing.Size(27, 20);
            this.txtData8.TabIndex = 14;
            this.txtData8.Visible = false;
            this.txtData8.Enter += new System.EventHandler(this.controlEnter);
            this.txtData8.Leave += new System.EventHandler(this.controlLeave);
            //
            // lblData8
            //
            this.lblData8.AutoSize = true;
            this.lblData8.Location = new System.Drawing.Point(512, 49);
            this.lblData8.Name = "lblData8";
            this.lblData8.TabIndex = 15;
            this.lblData8.Visible = false;
            //
            // cboData1
            //
            this.cboData1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboData1.Location = new System.Drawing.Point(560, 46);
            this.cboData1.Name = "cboData1";
            this.cboData1.Size = new System.Drawing.Size(110, 21);
            this.cboData1.TabIndex = 16;
            this.cboData1.Visible = false;
            this.cboData1.Enter += new System.EventHandler(this.cboData1_Enter);
            this.cboData1.Leave += new System.EventHandler(this.cboData1_Leave);
            //
            // cboData2
            //
            this.cboData2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboData2.Location = new System.Drawing.Point(676, 46);
            this.cboData2.Name = "cboData2";
            this.cboData2.Size = new System.Drawing.Size(60, 21);
            this.cboData2.TabIndex = 17;
            this.cboData2.Visible = false;
            this.cboData2.Enter += new System.EventHandler(this.cboData2_Enter);
            this.cboData2.Leave += new System.EventHandler(this.cboData2_Leave);
            //
            // cboData3
            //
            this.cboData3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboData3.Location = new System.Drawing.Point(742, 46);
            this.cboData3.Name = "cboData3";
            this.cboData3.Size = new System.Drawing.Size(100, 21);
            this.cboData3.TabIndex = 18;
            this.cboData3.Visible = false;
            this.cboData3.Enter += new System.EventHandler(this.cboData3_Enter);
            this.cboData3.Leave += new System.EventHandler(this.cboData3_Leave);
            //
            // cmdEditDate
            //
            this.cmdEditDate.Location = new System.Drawing.Point(848, 45);
            this.cmdEditDate.Name = "cmdEditDate";
            this.cmdEditDate.Size = new System.Drawing.Size(60, 23);
            this.cmdEditDate.TabIndex = 19;
            this.cmdEditDate.Text = "Edit date";
            this.cmdEditDate.UseVisualStyleBackColor = true;
            this.cmdEditDate.Visible = false;
            this.cmdEditDate.Click += new System.EventHandler(this.cmdEditDate_Click);
            //
            // cmdImageSound
            //
            this.cmdImageSound.Location = new System.Drawing.Point(914, 45);
            this.cmdImageSound.Name = "cmdImageSound";
            this.cmdImageSound.Size = new System.Drawing.Size(70, 23);
            this.cmdImageSound.TabIndex = 20;
            this.cmdImageSound.Text = "Add file";
            this.cmdImageSound.UseVisualStyleBackColor = true;
            this.cmdImageSound.Visible = false;
            this.cmdImageSound.Click += new System.EventHandler(this.cmdImageSound_Click);
            //
            // cmdDeleteFile
            //
            this.cmdDeleteFile.Location = new System.Drawing.Point(990, 45);
            this.cmdDeleteFile.Name = "cmdDeleteFile";
            this.cmdDeleteFile.Size = new System.Drawing.Size(60, 23);
            this.cmdDeleteFile.TabIndex = 21;
            this.cmdDeleteFile.Text = "Remove";
            this.cmdDeleteFile.UseVisualStyleBackColor = true;
            this.cmdDeleteFile.Visible = false;
            this.cmdDeleteFile.Click += new System.EventHandler(this.cmdDeleteFile_Click);
            //
            // lblTagComment
            //
            this.lblTagComment.AutoSize = true;
            this.lblTagComment.Location = new System.Drawing.Point(12, 80);
            this.lblTagComment.Name = "lblTagComment";
            this.lblTagComment.TabIndex = 22;
            this.lblTagComment.Text = "Tag comment";
            this.lblTagComment.Visible = false;
            //
            // txtTagComment
            //
            this.txtTagComment.Location = new System.Drawing.Point(12, 96);
            this.txtTagComment.Multiline = true;
            this.txtTagComment.Name = "txtTagComment";
            this.txtTagComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTagComment.Size = new System.Drawing.Size(470, 64);
            this.txtTagComment.TabIndex = 23;
            this.txtTagComment.Visible = false;
            this.txtTagComment.Enter += new System.EventHandler(this.tagCommentEnter);
            this.txtTagComment.Leave += new System.EventHandler(this.tagCommentLeave);
            //
            // lblScriptComment
            //
            this.lblScriptComment.AutoSize = true;
            this.lblScriptComment.Location = new System.Drawing.Point(496, 80);
            this.lblScriptComment.Name = "lblScriptComment";
            this.lblScriptComment.TabIndex = 24;
            this.lblScriptComment.Text = "Script comment";
            this.lblScriptComment.Visible = false;
            //
            // txtScriptComment
            //
            this.txtScriptComment.Location = new System.Drawing.Point(496, 96);
            this.txtScriptComment.Multiline = true;
            this.txtScriptComment.Name = "txtScriptComment";
            this.txtScriptComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtScriptComment.Size = new System.Drawing.Size(470, 64);
            this.txtScriptComment.TabIndex = 25;
            this.txtScriptComment.Visible = false;
            this.txtScriptComment.Enter += new System.EventHandler(this.scriptCommentEnter);
            this.txtScriptComment.Leave += new System.EventHandler(this.scriptCommentLeave);
            //
            // cmdUpdate
            //
            this.cmdUpdate.Location = new System.Drawing.Point(984, 137);
            this.cmdUpdate.Name = "cmdUpdate";
            this.cmdUpdate.Size = new System.Drawing.Size(75, 23);
            this.cmdUpdate.TabIndex = 26;
            this.cmdUpdate.Text = "Update";
            this.cmdUpdate.UseVisualStyleBackColor = true;
            this.cmdUpdate.Visible = false;
            this.cmdUpdate.Click += new System.EventHandler(this.cmdUpdate_Click);
            //
            // statusStripBottom
            //
            this.statusStripBottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelCampaign});
            this.statusStripBottom.Location = new System.Drawing.Point(0, 738);
            this.statusStripBottom.Name = "statusStripBottom";
            this.statusStripBottom.Size = new System.Drawing.Size(1080, 22);
            this.statusStripBottom.TabIndex = 2;
            //
            // toolStripStatusLabelCampaign
            //
            this.toolStripStatusLabelCampaign.Name = "toolStripStatusLabelCampaign";
            this.toolStripStatusLabelCampaign.Size = new System.Drawing.Size(0, 17);
            //
            // Main
            //
            this.ClientSize = new System.Drawing.Size(1080, 760);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.statusStripBottom);
            this.Controls.Add(this.mnuMainMenu);
            this.MainMenuStrip = this.mnuMainMenu;
            this.Name = "Main";
            this.Text = "Script Editor";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Main_FormClosed);
            this.mnuMainMenu.ResumeLayout(false);
            this.mnuMainMenu.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControlScriptData.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewScript)).EndInit();
            this.mnuDataGridPopUp.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusStripBottom.ResumeLayout(false);
            this.statusStripBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
