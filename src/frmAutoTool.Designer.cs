namespace zalromex
{
    partial class frmAutoTool
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabsMain = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.tabPublisher = new System.Windows.Forms.TabPage();
            this.tabTools1 = new System.Windows.Forms.TabPage();
            this.tabAbout = new System.Windows.Forms.TabPage();
            this.tree = new System.Windows.Forms.TreeView();
            this.lblCheckedCount = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnOpenWorkFolder = new System.Windows.Forms.Button();
            this.btnBuild = new System.Windows.Forms.Button();
            this.btnBuildChecked = new System.Windows.Forms.Button();
            this.btnViewArchive = new System.Windows.Forms.Button();
            this.pb = new System.Windows.Forms.ProgressBar();
            this.lblBackgroundWorkerPrompt = new System.Windows.Forms.Label();
            this.tabsGeneral = new System.Windows.Forms.TabControl();
            this.tabPreview = new System.Windows.Forms.TabPage();
            this.tabConfig = new System.Windows.Forms.TabPage();
            this.tabBuild = new System.Windows.Forms.TabPage();
            this.tabLog = new System.Windows.Forms.TabPage();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.lblOriginalImageSize = new System.Windows.Forms.Label();
            this.lblImageInfo = new System.Windows.Forms.Label();
            this.lblSelInfo = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.radHD = new System.Windows.Forms.RadioButton();
            this.lblSaveHD = new System.Windows.Forms.Label();
            this.radMid = new System.Windows.Forms.RadioButton();
            this.lblSaveMid = new System.Windows.Forms.Label();
            this.btnSaveHD = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lblPadColor = new System.Windows.Forms.Label();
            this.chkEyeDropperMode = new System.Windows.Forms.CheckBox();
            this.chkSwitchSelectionRectangleColor = new System.Windows.Forms.CheckBox();
            this.chkPopPreview = new System.Windows.Forms.CheckBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtAppName = new System.Windows.Forms.TextBox();
            this.lblNameLength = new System.Windows.Forms.Label();
            this.btnSaveSettings = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.cmbXmlTemplates = new System.Windows.Forms.ComboBox();
            this.btnTemplateMenu = new System.Windows.Forms.Button();
            this.tabConfigTabs = new System.Windows.Forms.TabControl();
            this.tabItems = new System.Windows.Forms.TabPage();
            this.tabSpeeds = new System.Windows.Forms.TabPage();
            this.tabFonts = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.treeItemFolders = new System.Windows.Forms.TreeView();
            this.label13 = new System.Windows.Forms.Label();
            this.panelFallingImages = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.lblpanelFallingCount = new System.Windows.Forms.Label();
            this.panelFalling = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.lblpanelPoppingCount = new System.Windows.Forms.Label();
            this.panelPopping = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.panelActionStyle = new System.Windows.Forms.Panel();
            this.radPop_Text = new System.Windows.Forms.RadioButton();
            this.radPop_Image = new System.Windows.Forms.RadioButton();
            this.radPop_Both = new System.Windows.Forms.RadioButton();
            this.radPop_None = new System.Windows.Forms.RadioButton();
            this.chkDisableAction = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panelDirection = new System.Windows.Forms.Panel();
            this.radDirDown = new System.Windows.Forms.RadioButton();
            this.radDirUp = new System.Windows.Forms.RadioButton();
            this.radDirLeft = new System.Windows.Forms.RadioButton();
            this.radDirRight = new System.Windows.Forms.RadioButton();
            this.label19 = new System.Windows.Forms.Label();
            this.txtNumOfItems = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtStreakDisplay = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txtTextItems = new System.Windows.Forms.RichTextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtSpeed_Slow = new System.Windows.Forms.RichTextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtSpeed_Standard = new System.Windows.Forms.RichTextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtSpeed_Fast = new System.Windows.Forms.RichTextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbPopTextFont = new System.Windows.Forms.ComboBox();
            this.txtPopTextFontSize = new System.Windows.Forms.NumericUpDown();
            this.lblPopTextFontColor = new System.Windows.Forms.Label();
            this.txtPopTextFontOpacity = new System.Windows.Forms.NumericUpDown();
            this.pbFontPreview_Action = new System.Windows.Forms.PictureBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cmbPopStreakFont = new System.Windows.Forms.ComboBox();
            this.txtPopStreakFontSize = new System.Windows.Forms.NumericUpDown();
            this.lblPopStreakFontColor = new System.Windows.Forms.Label();
            this.txtPopStreakFontOpacity = new System.Windows.Forms.NumericUpDown();
            this.pbFontPreview_Streak = new System.Windows.Forms.PictureBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cmbCounterFont = new System.Windows.Forms.ComboBox();
            this.txtCounterFontSize = new System.Windows.Forms.NumericUpDown();
            this.lblCounterFontColor = new System.Windows.Forms.Label();
            this.txtCounterFontOpacity = new System.Windows.Forms.NumericUpDown();
            this.pbFontPreview_Counter = new System.Windows.Forms.PictureBox();
            this.btnRefreshFonts = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbBuildCompany = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtVersionCode = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtVersionName1 = new System.Windows.Forms.TextBox();
            this.txtVersionName2 = new System.Windows.Forms.TextBox();
            this.chkDebug = new System.Windows.Forms.CheckBox();
            this.txtLog = new System.Windows.Forms.RichTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cmbPublish = new System.Windows.Forms.ComboBox();
            this.btnRefreshPublishTree = new System.Windows.Forms.Button();
            this.treePublish = new System.Windows.Forms.TreeView();
            this.btnNavigate = new System.Windows.Forms.Button();
            this.btnSaveUpload = new System.Windows.Forms.Button();
            this.btnPublish = new System.Windows.Forms.Button();
            this.wb = new System.Windows.Forms.WebBrowser();
            this.tabMain_Tools = new System.Windows.Forms.TabControl();
            this.tab_Settings = new System.Windows.Forms.TabPage();
            this.tabCompanyOptions = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnJavaDir = new System.Windows.Forms.Button();
            this.lblJavaDir = new System.Windows.Forms.Label();
            this.btnSdkDir = new System.Windows.Forms.Button();
            this.lblSdkDir = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnChangeWorkFolder = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnOpen_Root = new System.Windows.Forms.Button();
            this.btnOpen_Fonts = new System.Windows.Forms.Button();
            this.btnOpen_Working = new System.Windows.Forms.Button();
            this.btnOpen_Items = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnRun_SdkManager = new System.Windows.Forms.Button();
            this.btnRun_DDMS = new System.Windows.Forms.Button();
            this.label40 = new System.Windows.Forms.Label();
            this.lstCompanies = new System.Windows.Forms.ListBox();
            this.btnAddCompany = new System.Windows.Forms.Button();
            this.btnEditCompany = new System.Windows.Forms.Button();
            this.btnRemoveCompany = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtSalesPitch = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radCreateKey_New = new System.Windows.Forms.RadioButton();
            this.radCreateKey_Import = new System.Windows.Forms.RadioButton();
            this.panelImportKey = new System.Windows.Forms.Panel();
            this.btnOpenImportKeyDialog = new System.Windows.Forms.Button();
            this.lblImportKeyFilename = new System.Windows.Forms.Label();
            this.panelNewKey = new System.Windows.Forms.Panel();
            this.label41 = new System.Windows.Forms.Label();
            this.txtKey_Filename = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.txtKey_Alias = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtKey_Password = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.txtKey_Name = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.txtKey_Org = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.txtKey_OrgType = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.txtKey_City = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.txtKey_State = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtKey_Country = new System.Windows.Forms.TextBox();
            this.btnCreateCompany = new System.Windows.Forms.Button();
            this.btnCancelEditingCompany = new System.Windows.Forms.Button();
            this.label36 = new System.Windows.Forms.Label();
            this.lblWebsite = new System.Windows.Forms.LinkLabel();
            this.clrDialog = new System.Windows.Forms.ColorDialog();
            this.clrDialogFont = new System.Windows.Forms.ColorDialog();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.templateMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetAsDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLoadDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.menuInstall = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuInstallFull = new System.Windows.Forms.ToolStripMenuItem();
            this.menuInstallFree = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_Build = new System.Windows.Forms.ToolStripMenuItem();
            this.workerInstallApp = new System.ComponentModel.BackgroundWorker();
            this.workerBuildApp = new System.ComponentModel.BackgroundWorker();
            this.tabsMain.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabPublisher.SuspendLayout();
            this.tabTools1.SuspendLayout();
            this.tabAbout.SuspendLayout();
            this.tabsGeneral.SuspendLayout();
            this.tabPreview.SuspendLayout();
            this.tabConfig.SuspendLayout();
            this.tabBuild.SuspendLayout();
            this.tabLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tabConfigTabs.SuspendLayout();
            this.tabItems.SuspendLayout();
            this.tabSpeeds.SuspendLayout();
            this.tabFonts.SuspendLayout();
            this.panelActionStyle.SuspendLayout();
            this.panelDirection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopTextFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopTextFontOpacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFontPreview_Action)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopStreakFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopStreakFontOpacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFontPreview_Streak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCounterFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCounterFontOpacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFontPreview_Counter)).BeginInit();
            this.tabMain_Tools.SuspendLayout();
            this.tab_Settings.SuspendLayout();
            this.tabCompanyOptions.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelImportKey.SuspendLayout();
            this.panelNewKey.SuspendLayout();
            this.templateMenu.SuspendLayout();
            this.menuInstall.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabsMain
            // 
            this.tabsMain.Controls.Add(this.tabGeneral);
            this.tabsMain.Controls.Add(this.tabPublisher);
            this.tabsMain.Controls.Add(this.tabTools1);
            this.tabsMain.Controls.Add(this.tabAbout);
            this.tabsMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabsMain.Location = new System.Drawing.Point(0, 0);
            this.tabsMain.Name = "tabsMain";
            this.tabsMain.SelectedIndex = 0;
            this.tabsMain.Size = new System.Drawing.Size(1100, 700);
            this.tabsMain.TabIndex = 0;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.tabsGeneral);
            this.tabGeneral.Controls.Add(this.lblBackgroundWorkerPrompt);
            this.tabGeneral.Controls.Add(this.pb);
            this.tabGeneral.Controls.Add(this.btnViewArchive);
            this.tabGeneral.Controls.Add(this.btnBuildChecked);
            this.tabGeneral.Controls.Add(this.btnBuild);
            this.tabGeneral.Controls.Add(this.btnOpenWorkFolder);
            this.tabGeneral.Controls.Add(this.btnRefresh);
            this.tabGeneral.Controls.Add(this.lblCheckedCount);
            this.tabGeneral.Controls.Add(this.tree);
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            this.tabGeneral.Click += new System.EventHandler(this.tabGeneral_Click);
            // 
            // tabPublisher
            // 
            this.tabPublisher.Controls.Add(this.wb);
            this.tabPublisher.Controls.Add(this.btnPublish);
            this.tabPublisher.Controls.Add(this.btnSaveUpload);
            this.tabPublisher.Controls.Add(this.btnNavigate);
            this.tabPublisher.Controls.Add(this.treePublish);
            this.tabPublisher.Controls.Add(this.btnRefreshPublishTree);
            this.tabPublisher.Controls.Add(this.cmbPublish);
            this.tabPublisher.Controls.Add(this.label17);
            this.tabPublisher.Location = new System.Drawing.Point(4, 22);
            this.tabPublisher.Name = "tabPublisher";
            this.tabPublisher.Padding = new System.Windows.Forms.Padding(3);
            this.tabPublisher.Text = "Publish";
            this.tabPublisher.UseVisualStyleBackColor = true;
            // 
            // tabTools1
            // 
            this.tabTools1.Controls.Add(this.tabMain_Tools);
            this.tabTools1.Location = new System.Drawing.Point(4, 22);
            this.tabTools1.Name = "tabTools1";
            this.tabTools1.Padding = new System.Windows.Forms.Padding(3);
            this.tabTools1.Text = "Tools & Settings";
            this.tabTools1.UseVisualStyleBackColor = true;
            // 
            // tabAbout
            // 
            this.tabAbout.Controls.Add(this.lblWebsite);
            this.tabAbout.Controls.Add(this.label36);
            this.tabAbout.Location = new System.Drawing.Point(4, 22);
            this.tabAbout.Name = "tabAbout";
            this.tabAbout.Padding = new System.Windows.Forms.Padding(3);
            this.tabAbout.Text = "About";
            this.tabAbout.UseVisualStyleBackColor = true;
            // 
            // tree
            // 
            this.tree.CheckBoxes = true;
            this.tree.HideSelection = false;
            this.tree.Location = new System.Drawing.Point(6, 6);
            this.tree.Name = "tree";
            this.tree.Size = new System.Drawing.Size(240, 520);
            this.tree.TabIndex = 0;
            this.tree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterCheck);
            this.tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterSelect);
            this.tree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tree_MouseDown);
            // 
            // lblCheckedCount
            // 
            this.lblCheckedCount.AutoSize = true;
            this.lblCheckedCount.Location = new System.Drawing.Point(6, 530);
            this.lblCheckedCount.Name = "lblCheckedCount";
            this.lblCheckedCount.TabIndex = 1;
            this.lblCheckedCount.Text = "Checked: 0";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(6, 550);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(117, 23);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnOpenWorkFolder
            // 
            this.btnOpenWorkFolder.Location = new System.Drawing.Point(129, 550);
            this.btnOpenWorkFolder.Name = "btnOpenWorkFolder";
            this.btnOpenWorkFolder.Size = new System.Drawing.Size(117, 23);
            this.btnOpenWorkFolder.TabIndex = 3;
            this.btnOpenWorkFolder.Text = "Work Folder";
            this.btnOpenWorkFolder.UseVisualStyleBackColor = true;
            this.btnOpenWorkFolder.Click += new System.EventHandler(this.btnOpenWorkFolder_Click);
            // 
            // btnBuild
            // 
            this.btnBuild.Location = new System.Drawing.Point(6, 579);
            this.btnBuild.Name = "btnBuild";
            this.btnBuild.Size = new System.Drawing.Size(117, 23);
            this.btnBuild.TabIndex = 4;
            this.btnBuild.Text = "Build All";
            this.btnBuild.UseVisualStyleBackColor = true;
            this.btnBuild.Click += new System.EventHandler(this.btnBuild_Click);
            // 
            // btnBuildChecked
            // 
            this.btnBuildChecked.Location = new System.Drawing.Point(129, 579);
            this.btnBuildChecked.Name = "btnBuildChecked";
            this.btnBuildChecked.Size = new System.Drawing.Size(117, 23);
            this.btnBuildChecked.TabIndex = 5;
            this.btnBuildChecked.Text = "Build Checked";
            this.btnBuildChecked.UseVisualStyleBackColor = true;
            this.btnBuildChecked.Click += new System.EventHandler(this.btnBuildChecked_Click);
            // 
            // btnViewArchive
            // 
            this.btnViewArchive.Location = new System.Drawing.Point(6, 608);
            this.btnViewArchive.Name = "btnViewArchive";
            this.btnViewArchive.Size = new System.Drawing.Size(117, 23);
            this.btnViewArchive.TabIndex = 6;
            this.btnViewArchive.Text = "View Archive";
            this.btnViewArchive.UseVisualStyleBackColor = true;
            this.btnViewArchive.Click += new System.EventHandler(this.btnViewArchive_Click);
            // 
            // pb
            // 
            this.pb.Location = new System.Drawing.Point(129, 608);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(117, 23);
            this.pb.TabIndex = 7;
            // 
            // lblBackgroundWorkerPrompt
            // 
            this.lblBackgroundWorkerPrompt.BackColor = System.Drawing.Color.White;
            this.lblBackgroundWorkerPrompt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBackgroundWorkerPrompt.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBackgroundWorkerPrompt.Location = new System.Drawing.Point(400, 250);
            this.lblBackgroundWorkerPrompt.Name = "lblBackgroundWorkerPrompt";
            this.lblBackgroundWorkerPrompt.Size = new System.Drawing.Size(560, 90);
            this.lblBackgroundWorkerPrompt.TabIndex = 8;
            this.lblBackgroundWorkerPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBackgroundWorkerPrompt.Visible = false;
            // 
            // tabsGeneral
            // 
            this.tabsGeneral.Controls.Add(this.tabPreview);
            this.tabsGeneral.Controls.Add(this.tabConfig);
            this.tabsGeneral.Controls.Add(this.tabBuild);
            this.tabsGeneral.Controls.Add(this.tabLog);
            this.tabsGeneral.Location = new System.Drawing.Point(252, 6);
            this.tabsGeneral.Name = "tabsGeneral";
            this.tabsGeneral.SelectedIndex = 0;
            this.tabsGeneral.Size = new System.Drawing.Size(838, 662);
            this.tabsGeneral.TabIndex = 9;
            this.tabsGeneral.SelectedIndexChanged += new System.EventHandler(this.tabsGeneral_SelectedIndexChanged);
            // 
            // tabPreview
            // 
            this.tabPreview.Controls.Add(this.groupBox9);
            this.tabPreview.Controls.Add(this.groupBox8);
            this.tabPreview.Controls.Add(this.groupBox7);
            this.tabPreview.Controls.Add(this.lblSelInfo);
            this.tabPreview.Controls.Add(this.lblImageInfo);
            this.tabPreview.Controls.Add(this.lblOriginalImageSize);
            this.tabPreview.Controls.Add(this.picBox);
            this.tabPreview.Location = new System.Drawing.Point(4, 22);
            this.tabPreview.Name = "tabPreview";
            this.tabPreview.Padding = new System.Windows.Forms.Padding(3);
            this.tabPreview.Text = "Preview";
            this.tabPreview.UseVisualStyleBackColor = true;
            this.tabPreview.Click += new System.EventHandler(this.tabPreview_Click);
            // 
            // tabConfig
            // 
            this.tabConfig.Controls.Add(this.tabConfigTabs);
            this.tabConfig.Controls.Add(this.btnTemplateMenu);
            this.tabConfig.Controls.Add(this.cmbXmlTemplates);
            this.tabConfig.Controls.Add(this.label35);
            this.tabConfig.Location = new System.Drawing.Point(4, 22);
            this.tabConfig.Name = "tabConfig";
            this.tabConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabConfig.Text = "Config";
            this.tabConfig.UseVisualStyleBackColor = true;
            // 
            // tabBuild
            // 
            this.tabBuild.Controls.Add(this.chkDebug);
            this.tabBuild.Controls.Add(this.txtVersionName2);
            this.tabBuild.Controls.Add(this.txtVersionName1);
            this.tabBuild.Controls.Add(this.label10);
            this.tabBuild.Controls.Add(this.txtVersionCode);
            this.tabBuild.Controls.Add(this.label7);
            this.tabBuild.Controls.Add(this.cmbBuildCompany);
            this.tabBuild.Controls.Add(this.label11);
            this.tabBuild.Location = new System.Drawing.Point(4, 22);
            this.tabBuild.Name = "tabBuild";
            this.tabBuild.Padding = new System.Windows.Forms.Padding(3);
            this.tabBuild.Text = "Build";
            this.tabBuild.UseVisualStyleBackColor = true;
            // 
            // tabLog
            // 
            this.tabLog.Controls.Add(this.txtLog);
            this.tabLog.Location = new System.Drawing.Point(4, 22);
            this.tabLog.Name = "tabLog";
            this.tabLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabLog.Text = "Build Log";
            this.tabLog.UseVisualStyleBackColor = true;
            // 
            // picBox
            // 
            this.picBox.Location = new System.Drawing.Point(6, 6);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(589, 516);
            this.picBox.TabIndex = 0;
            this.picBox.TabStop = false;
            this.picBox.Click += new System.EventHandler(this.picBox_Click);
            this.picBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBox_MouseDown);
            this.picBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picBox_MouseMove);
            this.picBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picBox_MouseUp);
            // 
            // lblOriginalImageSize
            // 
            this.lblOriginalImageSize.AutoSize = true;
            this.lblOriginalImageSize.Location = new System.Drawing.Point(6, 530);
            this.lblOriginalImageSize.Name = "lblOriginalImageSize";
            this.lblOriginalImageSize.TabIndex = 1;
            this.lblOriginalImageSize.Text = "Original Image:";
            // 
            // lblImageInfo
            // 
            this.lblImageInfo.AutoSize = true;
            this.lblImageInfo.Location = new System.Drawing.Point(206, 530);
            this.lblImageInfo.Name = "lblImageInfo";
            this.lblImageInfo.TabIndex = 2;
            this.lblImageInfo.Text = "Padded Image:";
            // 
            // lblSelInfo
            // 
            this.lblSelInfo.AutoSize = true;
            this.lblSelInfo.Location = new System.Drawing.Point(406, 530);
            this.lblSelInfo.Name = "lblSelInfo";
            this.lblSelInfo.TabIndex = 3;
            this.lblSelInfo.Text = "Selection:";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btnSaveHD);
            this.groupBox7.Controls.Add(this.lblSaveMid);
            this.groupBox7.Controls.Add(this.radMid);
            this.groupBox7.Controls.Add(this.lblSaveHD);
            this.groupBox7.Controls.Add(this.radHD);
            this.groupBox7.Location = new System.Drawing.Point(601, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(222, 110);
            this.groupBox7.TabIndex = 4;
            this.groupBox7.Text = "Crop Area";
            // 
            // radHD
            // 
            this.radHD.AutoSize = true;
            this.radHD.Checked = true;
            this.radHD.Location = new System.Drawing.Point(10, 20);
            this.radHD.Name = "radHD";
            this.radHD.TabIndex = 0;
            this.radHD.TabStop = true;
            this.radHD.Text = "High (1080x960)";
            this.radHD.UseVisualStyleBackColor = true;
            this.radHD.CheckedChanged += new System.EventHandler(this.radHD_CheckedChanged);
            // 
            // lblSaveHD
            // 
            this.lblSaveHD.AutoSize = true;
            this.lblSaveHD.ForeColor = System.Drawing.Color.Red;
            this.lblSaveHD.Location = new System.Drawing.Point(140, 22);
            this.lblSaveHD.Name = "lblSaveHD";
            this.lblSaveHD.TabIndex = 1;
            this.lblSaveHD.Text = "(not set)";
            // 
            // radMid
            // 
            this.radMid.AutoSize = true;
            this.radMid.Location = new System.Drawing.Point(10, 45);
            this.radMid.Name = "radMid";
            this.radMid.TabIndex = 2;
            this.radMid.Text = "Medium (640x480)";
            this.radMid.UseVisualStyleBackColor = true;
            this.radMid.CheckedChanged += new System.EventHandler(this.radMid_CheckedChanged);
            // 
            // lblSaveMid
            // 
            this.lblSaveMid.AutoSize = true;
            this.lblSaveMid.ForeColor = System.Drawing.Color.Red;
            this.lblSaveMid.Location = new System.Drawing.Point(140, 47);
            this.lblSaveMid.Name = "lblSaveMid";
            this.lblSaveMid.TabIndex = 3;
            this.lblSaveMid.Text = "(not set)";
            // 
            // btnSaveHD
            // 
            this.btnSaveHD.Location = new System.Drawing.Point(10, 74);
            this.btnSaveHD.Name = "btnSaveHD";
            this.btnSaveHD.Size = new System.Drawing.Size(202, 23);
            this.btnSaveHD.TabIndex = 4;
            this.btnSaveHD.Text = "Save Crop Area";
            this.btnSaveHD.UseVisualStyleBackColor = true;
            this.btnSaveHD.Click += new System.EventHandler(this.btnSaveHD_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.chkPopPreview);
            this.groupBox8.Controls.Add(this.chkSwitchSelectionRectangleColor);
            this.groupBox8.Controls.Add(this.chkEyeDropperMode);
            this.groupBox8.Controls.Add(this.lblPadColor);
            this.groupBox8.Controls.Add(this.label8);
            this.groupBox8.Location = new System.Drawing.Point(601, 122);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(222, 125);
            this.groupBox8.TabIndex = 5;
            this.groupBox8.Text = "Preview";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 22);
            this.label8.Name = "label8";
            this.label8.TabIndex = 0;
            this.label8.Text = "Pad color:";
            // 
            // lblPadColor
            // 
            this.lblPadColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPadColor.Location = new System.Drawing.Point(80, 20);
            this.lblPadColor.Name = "lblPadColor";
            this.lblPadColor.Size = new System.Drawing.Size(40, 18);
            this.lblPadColor.TabIndex = 1;
            this.lblPadColor.Click += new System.EventHandler(this.lblPadColor_Click);
            // 
            // chkEyeDropperMode
            // 
            this.chkEyeDropperMode.AutoSize = true;
            this.chkEyeDropperMode.Location = new System.Drawing.Point(10, 46);
            this.chkEyeDropperMode.Name = "chkEyeDropperMode";
            this.chkEyeDropperMode.TabIndex = 2;
            this.chkEyeDropperMode.Text = "Pick pad color from picture";
            this.chkEyeDropperMode.UseVisualStyleBackColor = true;
            // 
            // chkSwitchSelectionRectangleColor
            // 
            this.chkSwitchSelectionRectangleColor.AutoSize = true;
            this.chkSwitchSelectionRectangleColor.Location = new System.Drawing.Point(10, 70);
            this.chkSwitchSelectionRectangleColor.Name = "chkSwitchSelectionRectangleColor";
            this.chkSwitchSelectionRectangleColor.TabIndex = 3;
            this.chkSwitchSelectionRectangleColor.Text = "Blue selection rectangle";
            this.chkSwitchSelectionRectangleColor.UseVisualStyleBackColor = true;
            this.chkSwitchSelectionRectangleColor.CheckedChanged += new System.EventHandler(this.chkSwitchSelectionRectangleColor_CheckedChanged);
            // 
            // chkPopPreview
            // 
            this.chkPopPreview.AutoSize = true;
            this.chkPopPreview.Location = new System.Drawing.Point(10, 94);
            this.chkPopPreview.Name = "chkPopPreview";
            this.chkPopPreview.TabIndex = 4;
            this.chkPopPreview.Text = "Show action items";
            this.chkPopPreview.UseVisualStyleBackColor = true;
            this.chkPopPreview.CheckedChanged += new System.EventHandler(this.chkPopPreview_CheckedChanged);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.btnSaveSettings);
            this.groupBox9.Controls.Add(this.lblNameLength);
            this.groupBox9.Controls.Add(this.txtAppName);
            this.groupBox9.Controls.Add(this.label37);
            this.groupBox9.Location = new System.Drawing.Point(601, 253);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(222, 125);
            this.groupBox9.TabIndex = 6;
            this.groupBox9.Text = "Project";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(10, 22);
            this.label37.Name = "label37";
            this.label37.TabIndex = 0;
            this.label37.Text = "Application name:";
            // 
            // txtAppName
            // 
            this.txtAppName.Location = new System.Drawing.Point(10, 40);
            this.txtAppName.Name = "txtAppName";
            this.txtAppName.Size = new System.Drawing.Size(202, 20);
            this.txtAppName.TabIndex = 1;
            this.txtAppName.TextChanged += new System.EventHandler(this.txtAppName_TextChanged);
            // 
            // lblNameLength
            // 
            this.lblNameLength.AutoSize = true;
            this.lblNameLength.Location = new System.Drawing.Point(10, 66);
            this.lblNameLength.Name = "lblNameLength";
            this.lblNameLength.TabIndex = 2;
            this.lblNameLength.Text = "0 character(s)";
            // 
            // btnSaveSettings
            // 
            this.btnSaveSettings.Location = new System.Drawing.Point(10, 90);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Size = new System.Drawing.Size(202, 23);
            this.btnSaveSettings.TabIndex = 3;
            this.btnSaveSettings.Text = "Save Project";
            this.btnSaveSettings.UseVisualStyleBackColor = true;
            this.btnSaveSettings.Click += new System.EventHandler(this.btnSaveSettings_Click);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(6, 10);
            this.label35.Name = "label35";
            this.label35.TabIndex = 0;
            this.label35.Text = "Config template:";
            // 
            // cmbXmlTemplates
            // 
            this.cmbXmlTemplates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXmlTemplates.FormattingEnabled = true;
            this.cmbXmlTemplates.Location = new System.Drawing.Point(100, 6);
            this.cmbXmlTemplates.Name = "cmbXmlTemplates";
            this.cmbXmlTemplates.Size = new System.Drawing.Size(250, 21);
            this.cmbXmlTemplates.TabIndex = 1;
            this.cmbXmlTemplates.SelectedIndexChanged += new System.EventHandler(this.cmbXmlTemplates_SelectedIndexChanged);
            // 
            // btnTemplateMenu
            // 
            this.btnTemplateMenu.Location = new System.Drawing.Point(356, 5);
            this.btnTemplateMenu.Name = "btnTemplateMenu";
            this.btnTemplateMenu.Size = new System.Drawing.Size(100, 23);
            this.btnTemplateMenu.TabIndex = 2;
            this.btnTemplateMenu.Text = "Template...";
            this.btnTemplateMenu.UseVisualStyleBackColor = true;
            this.btnTemplateMenu.Click += new System.EventHandler(this.btnTemplateMenu_Click);
            // 
            // tabConfigTabs
            // 
            this.tabConfigTabs.Controls.Add(this.tabItems);
            this.tabConfigTabs.Controls.Add(this.tabSpeeds);
            this.tabConfigTabs.Controls.Add(this.tabFonts);
            this.tabConfigTabs.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabConfigTabs.Location = new System.Drawing.Point(6, 36);
            this.tabConfigTabs.Name = "tabConfigTabs";
            this.tabConfigTabs.SelectedIndex = 0;
            this.tabConfigTabs.Size = new System.Drawing.Size(818, 594);
            this.tabConfigTabs.TabIndex = 3;
            this.tabConfigTabs.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabConfigTabs_DrawItem);
            this.tabConfigTabs.SelectedIndexChanged += new System.EventHandler(this.tabConfigTabs_SelectedIndexChanged);
            // 
            // tabItems
            // 
            this.tabItems.Controls.Add(this.txtTextItems);
            this.tabItems.Controls.Add(this.label38);
            this.tabItems.Controls.Add(this.txtStreakDisplay);
            this.tabItems.Controls.Add(this.label6);
            this.tabItems.Controls.Add(this.txtNumOfItems);
            this.tabItems.Controls.Add(this.label19);
            this.tabItems.Controls.Add(this.panelDirection);
            this.tabItems.Controls.Add(this.label3);
            this.tabItems.Controls.Add(this.chkDisableAction);
            this.tabItems.Controls.Add(this.panelActionStyle);
            this.tabItems.Controls.Add(this.label21);
            this.tabItems.Controls.Add(this.panelPopping);
            this.tabItems.Controls.Add(this.lblpanelPoppingCount);
            this.tabItems.Controls.Add(this.label20);
            this.tabItems.Controls.Add(this.panelFalling);
            this.tabItems.Controls.Add(this.lblpanelFallingCount);
            this.tabItems.Controls.Add(this.label16);
            this.tabItems.Controls.Add(this.panelFallingImages);
            this.tabItems.Controls.Add(this.label13);
            this.tabItems.Controls.Add(this.treeItemFolders);
            this.tabItems.Controls.Add(this.label2);
            this.tabItems.Location = new System.Drawing.Point(4, 22);
            this.tabItems.Name = "tabItems";
            this.tabItems.Padding = new System.Windows.Forms.Padding(3);
            this.tabItems.Text = "Items";
            this.tabItems.UseVisualStyleBackColor = true;
            // 
            // tabSpeeds
            // 
            this.tabSpeeds.Controls.Add(this.txtSpeed_Fast);
            this.tabSpeeds.Controls.Add(this.label28);
            this.tabSpeeds.Controls.Add(this.txtSpeed_Standard);
            this.tabSpeeds.Controls.Add(this.label27);
            this.tabSpeeds.Controls.Add(this.txtSpeed_Slow);
            this.tabSpeeds.Controls.Add(this.label25);
            this.tabSpeeds.Controls.Add(this.label23);
            this.tabSpeeds.Location = new System.Drawing.Point(4, 22);
            this.tabSpeeds.Name = "tabSpeeds";
            this.tabSpeeds.Padding = new System.Windows.Forms.Padding(3);
            this.tabSpeeds.Text = "Speeds";
            this.tabSpeeds.UseVisualStyleBackColor = true;
            // 
            // tabFonts
            // 
            this.tabFonts.Controls.Add(this.btnRefreshFonts);
            this.tabFonts.Controls.Add(this.pbFontPreview_Counter);
            this.tabFonts.Controls.Add(this.txtCounterFontOpacity);
            this.tabFonts.Controls.Add(this.lblCounterFontColor);
            this.tabFonts.Controls.Add(this.txtCounterFontSize);
            this.tabFonts.Controls.Add(this.cmbCounterFont);
            this.tabFonts.Controls.Add(this.label26);
            this.tabFonts.Controls.Add(this.pbFontPreview_Streak);
            this.tabFonts.Controls.Add(this.txtPopStreakFontOpacity);
            this.tabFonts.Controls.Add(this.lblPopStreakFontColor);
            this.tabFonts.Controls.Add(this.txtPopStreakFontSize);
            this.tabFonts.Controls.Add(this.cmbPopStreakFont);
            this.tabFonts.Controls.Add(this.label24);
            this.tabFonts.Controls.Add(this.pbFontPreview_Action);
            this.tabFonts.Controls.Add(this.txtPopTextFontOpacity);
            this.tabFonts.Controls.Add(this.lblPopTextFontColor);
            this.tabFonts.Controls.Add(this.txtPopTextFontSize);
            this.tabFonts.Controls.Add(this.cmbPopTextFont);
            this.tabFonts.Controls.Add(this.label22);
            this.tabFonts.Controls.Add(this.label33);
            this.tabFonts.Controls.Add(this.label32);
            this.tabFonts.Controls.Add(this.label31);
            this.tabFonts.Controls.Add(this.label30);
            this.tabFonts.Controls.Add(this.label29);
            this.tabFonts.Location = new System.Drawing.Point(4, 22);
            this.tabFonts.Name = "tabFonts";
            this.tabFonts.Padding = new System.Windows.Forms.Padding(3);
            this.tabFonts.Text = "Fonts";
            this.tabFonts.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 6);
            this.label2.Name = "label2";
            this.label2.TabIndex = 0;
            this.label2.Text = "Item folders:";
            // 
            // treeItemFolders
            // 
            this.treeItemFolders.HideSelection = false;
            this.treeItemFolders.Location = new System.Drawing.Point(6, 24);
            this.treeItemFolders.Name = "treeItemFolders";
            this.treeItemFolders.Size = new System.Drawing.Size(180, 300);
            this.treeItemFolders.TabIndex = 1;
            this.treeItemFolders.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeItemFolders_AfterSelect);
            this.treeItemFolders.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeItemFolders_BeforeSelect);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(192, 6);
            this.label13.Name = "label13";
            this.label13.TabIndex = 2;
            this.label13.Text = "Left click: falling item, right click: action item";
            // 
            // panelFallingImages
            // 
            this.panelFallingImages.AutoScroll = true;
            this.panelFallingImages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFallingImages.Location = new System.Drawing.Point(192, 24);
            this.panelFallingImages.Name = "panelFallingImages";
            this.panelFallingImages.Size = new System.Drawing.Size(400, 300);
            this.panelFallingImages.TabIndex = 3;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 332);
            this.label16.Name = "label16";
            this.label16.TabIndex = 4;
            this.label16.Text = "Falling items:";
            // 
            // lblpanelFallingCount
            // 
            this.lblpanelFallingCount.AutoSize = true;
            this.lblpanelFallingCount.Location = new System.Drawing.Point(90, 332);
            this.lblpanelFallingCount.Name = "lblpanelFallingCount";
            this.lblpanelFallingCount.TabIndex = 5;
            this.lblpanelFallingCount.Text = "0";
            this.lblpanelFallingCount.Click += new System.EventHandler(this.lblpanelFallingCount_Click);
            // 
            // panelFalling
            // 
            this.panelFalling.AutoScroll = true;
            this.panelFalling.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelFalling.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFalling.Location = new System.Drawing.Point(6, 350);
            this.panelFalling.Name = "panelFalling";
            this.panelFalling.Size = new System.Drawing.Size(798, 92);
            this.panelFalling.TabIndex = 6;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 450);
            this.label20.Name = "label20";
            this.label20.TabIndex = 7;
            this.label20.Text = "Action items:";
            // 
            // lblpanelPoppingCount
            // 
            this.lblpanelPoppingCount.AutoSize = true;
            this.lblpanelPoppingCount.Location = new System.Drawing.Point(90, 450);
            this.lblpanelPoppingCount.Name = "lblpanelPoppingCount";
            this.lblpanelPoppingCount.TabIndex = 8;
            this.lblpanelPoppingCount.Text = "0";
            // 
            // panelPopping
            // 
            this.panelPopping.AutoScroll = true;
            this.panelPopping.BackColor = System.Drawing.Color.DarkGray;
            this.panelPopping.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPopping.Location = new System.Drawing.Point(6, 468);
            this.panelPopping.Name = "panelPopping";
            this.panelPopping.Size = new System.Drawing.Size(798, 92);
            this.panelPopping.TabIndex = 9;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(600, 6);
            this.label21.Name = "label21";
            this.label21.TabIndex = 10;
            this.label21.Text = "Action style:";
            // 
            // panelActionStyle
            // 
            this.panelActionStyle.Controls.Add(this.radPop_None);
            this.panelActionStyle.Controls.Add(this.radPop_Both);
            this.panelActionStyle.Controls.Add(this.radPop_Image);
            this.panelActionStyle.Controls.Add(this.radPop_Text);
            this.panelActionStyle.Location = new System.Drawing.Point(600, 24);
            this.panelActionStyle.Name = "panelActionStyle";
            this.panelActionStyle.Size = new System.Drawing.Size(200, 50);
            this.panelActionStyle.TabIndex = 11;
            // 
            // radPop_Text
            // 
            this.radPop_Text.AutoSize = true;
            this.radPop_Text.Checked = true;
            this.radPop_Text.Location = new System.Drawing.Point(3, 3);
            this.radPop_Text.Name = "radPop_Text";
            this.radPop_Text.TabIndex = 0;
            this.radPop_Text.TabStop = true;
            this.radPop_Text.Text = "Text";
            this.radPop_Text.UseVisualStyleBackColor = true;
            this.radPop_Text.CheckedChanged += new System.EventHandler(this.radPop_Text_CheckedChanged);
            // 
            // radPop_Image
            // 
            this.radPop_Image.AutoSize = true;
            this.radPop_Image.Location = new System.Drawing.Point(80, 3);
            this.radPop_Image.Name = "radPop_Image";
            this.radPop_Image.TabIndex = 1;
            this.radPop_Image.Text = "Image";
            this.radPop_Image.UseVisualStyleBackColor = true;
            this.radPop_Image.CheckedChanged += new System.EventHandler(this.radPop_Image_CheckedChanged);
            // 
            // radPop_Both
            // 
            this.radPop_Both.AutoSize = true;
            this.radPop_Both.Location = new System.Drawing.Point(3, 26);
            this.radPop_Both.Name = "radPop_Both";
            this.radPop_Both.TabIndex = 2;
            this.radPop_Both.Text = "Both";
            this.radPop_Both.UseVisualStyleBackColor = true;
            this.radPop_Both.CheckedChanged += new System.EventHandler(this.radPop_Both_CheckedChanged);
            // 
            // radPop_None
            // 
            this.radPop_None.AutoSize = true;
            this.radPop_None.Location = new System.Drawing.Point(80, 26);
            this.radPop_None.Name = "radPop_None";
            this.radPop_None.TabIndex = 3;
            this.radPop_None.Text = "None";
            this.radPop_None.UseVisualStyleBackColor = true;
            this.radPop_None.CheckedChanged += new System.EventHandler(this.radPop_None_CheckedChanged);
            // 
            // chkDisableAction
            // 
            this.chkDisableAction.AutoSize = true;
            this.chkDisableAction.Location = new System.Drawing.Point(603, 78);
            this.chkDisableAction.Name = "chkDisableAction";
            this.chkDisableAction.TabIndex = 12;
            this.chkDisableAction.Text = "Disable action";
            this.chkDisableAction.UseVisualStyleBackColor = true;
            this.chkDisableAction.CheckedChanged += new System.EventHandler(this.chkDisableAction_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(600, 104);
            this.label3.Name = "label3";
            this.label3.TabIndex = 13;
            this.label3.Text = "Direction:";
            // 
            // panelDirection
            // 
            this.panelDirection.Controls.Add(this.radDirRight);
            this.panelDirection.Controls.Add(this.radDirLeft);
            this.panelDirection.Controls.Add(this.radDirUp);
            this.panelDirection.Controls.Add(this.radDirDown);
            this.panelDirection.Location = new System.Drawing.Point(600, 122);
            this.panelDirection.Name = "panelDirection";
            this.panelDirection.Size = new System.Drawing.Size(200, 50);
            this.panelDirection.TabIndex = 14;
            // 
            // radDirDown
            // 
            this.radDirDown.AutoSize = true;
            this.radDirDown.Checked = true;
            this.radDirDown.Location = new System.Drawing.Point(3, 3);
            this.radDirDown.Name = "radDirDown";
            this.radDirDown.TabIndex = 0;
            this.radDirDown.TabStop = true;
            this.radDirDown.Text = "Down";
            this.radDirDown.UseVisualStyleBackColor = true;
            // 
            // radDirUp
            // 
            this.radDirUp.AutoSize = true;
            this.radDirUp.Location = new System.Drawing.Point(80, 3);
            this.radDirUp.Name = "radDirUp";
            this.radDirUp.TabIndex = 1;
            this.radDirUp.Text = "Up";
            this.radDirUp.UseVisualStyleBackColor = true;
            // 
            // radDirLeft
            // 
            this.radDirLeft.AutoSize = true;
            this.radDirLeft.Location = new System.Drawing.Point(3, 26);
            this.radDirLeft.Name = "radDirLeft";
            this.radDirLeft.TabIndex = 2;
            this.radDirLeft.Text = "Left";
            this.radDirLeft.UseVisualStyleBackColor = true;
            // 
            // radDirRight
            // 
            this.radDirRight.AutoSize = true;
            this.radDirRight.Location = new System.Drawing.Point(80, 26);
            this.radDirRight.Name = "radDirRight";
            this.radDirRight.TabIndex = 3;
            this.radDirRight.Text = "Right";
            this.radDirRight.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(600, 180);
            this.label19.Name = "label19";
            this.label19.TabIndex = 15;
            this.label19.Text = "Number of items:";
            // 
            // txtNumOfItems
            // 
            this.txtNumOfItems.Location = new System.Drawing.Point(710, 177);
            this.txtNumOfItems.Name = "txtNumOfItems";
            this.txtNumOfItems.Size = new System.Drawing.Size(60, 20);
            this.txtNumOfItems.TabIndex = 16;
            this.txtNumOfItems.Text = "10";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(600, 206);
            this.label6.Name = "label6";
            this.label6.TabIndex = 17;
            this.label6.Text = "Show streak every:";
            // 
            // txtStreakDisplay
            // 
            this.txtStreakDisplay.Location = new System.Drawing.Point(710, 203);
            this.txtStreakDisplay.Name = "txtStreakDisplay";
            this.txtStreakDisplay.Size = new System.Drawing.Size(60, 20);
            this.txtStreakDisplay.TabIndex = 18;
            this.txtStreakDisplay.Text = "10";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(600, 232);
            this.label38.Name = "label38";
            this.label38.TabIndex = 19;
            this.label38.Text = "Action text (comma separated):";
            // 
            // txtTextItems
            // 
            this.txtTextItems.Location = new System.Drawing.Point(600, 250);
            this.txtTextItems.Name = "txtTextItems";
            this.txtTextItems.Size = new System.Drawing.Size(200, 74);
            this.txtTextItems.TabIndex = 20;
            this.txtTextItems.Text = "";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 6);
            this.label23.Name = "label23";
            this.label23.TabIndex = 0;
            this.label23.Text = "Speeds (comma separated integers):";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 30);
            this.label25.Name = "label25";
            this.label25.TabIndex = 1;
            this.label25.Text = "Slow:";
            // 
            // txtSpeed_Slow
            // 
            this.txtSpeed_Slow.Location = new System.Drawing.Point(90, 30);
            this.txtSpeed_Slow.Name = "txtSpeed_Slow";
            this.txtSpeed_Slow.Size = new System.Drawing.Size(400, 40);
            this.txtSpeed_Slow.TabIndex = 2;
            this.txtSpeed_Slow.Text = "1,2,3";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 80);
            this.label27.Name = "label27";
            this.label27.TabIndex = 3;
            this.label27.Text = "Standard:";
            // 
            // txtSpeed_Standard
            // 
            this.txtSpeed_Standard.Location = new System.Drawing.Point(90, 80);
            this.txtSpeed_Standard.Name = "txtSpeed_Standard";
            this.txtSpeed_Standard.Size = new System.Drawing.Size(400, 40);
            this.txtSpeed_Standard.TabIndex = 4;
            this.txtSpeed_Standard.Text = "2,3,4";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 130);
            this.label28.Name = "label28";
            this.label28.TabIndex = 5;
            this.label28.Text = "Fast:";
            // 
            // txtSpeed_Fast
            // 
            this.txtSpeed_Fast.Location = new System.Drawing.Point(90, 130);
            this.txtSpeed_Fast.Name = "txtSpeed_Fast";
            this.txtSpeed_Fast.Size = new System.Drawing.Size(400, 40);
            this.txtSpeed_Fast.TabIndex = 6;
            this.txtSpeed_Fast.Text = "3,4,5";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(90, 6);
            this.label29.Name = "label29";
            this.label29.TabIndex = 0;
            this.label29.Text = "Font";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(276, 6);
            this.label30.Name = "label30";
            this.label30.TabIndex = 1;
            this.label30.Text = "Size (%)";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(342, 6);
            this.label31.Name = "label31";
            this.label31.TabIndex = 2;
            this.label31.Text = "Color";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(388, 6);
            this.label32.Name = "label32";
            this.label32.TabIndex = 3;
            this.label32.Text = "Opacity (%)";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(454, 6);
            this.label33.Name = "label33";
            this.label33.TabIndex = 4;
            this.label33.Text = "Preview";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 33);
            this.label22.Name = "label22";
            this.label22.TabIndex = 5;
            this.label22.Text = "Action text:";
            // 
            // cmbPopTextFont
            // 
            this.cmbPopTextFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPopTextFont.FormattingEnabled = true;
            this.cmbPopTextFont.Location = new System.Drawing.Point(90, 30);
            this.cmbPopTextFont.Name = "cmbPopTextFont";
            this.cmbPopTextFont.Size = new System.Drawing.Size(180, 21);
            this.cmbPopTextFont.TabIndex = 6;
            this.cmbPopTextFont.SelectedIndexChanged += new System.EventHandler(this.cmbPopTextFont_SelectedIndexChanged);
            // 
            // txtPopTextFontSize
            // 
            this.txtPopTextFontSize.Location = new System.Drawing.Point(276, 30);
            this.txtPopTextFontSize.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.txtPopTextFontSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtPopTextFontSize.Name = "txtPopTextFontSize";
            this.txtPopTextFontSize.Size = new System.Drawing.Size(60, 20);
            this.txtPopTextFontSize.TabIndex = 7;
            this.txtPopTextFontSize.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtPopTextFontSize.ValueChanged += new System.EventHandler(this.txtPopTextFontSize_ValueChanged);
            // 
            // lblPopTextFontColor
            // 
            this.lblPopTextFontColor.BackColor = System.Drawing.Color.Black;
            this.lblPopTextFontColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPopTextFontColor.Location = new System.Drawing.Point(342, 30);
            this.lblPopTextFontColor.Name = "lblPopTextFontColor";
            this.lblPopTextFontColor.Size = new System.Drawing.Size(40, 20);
            this.lblPopTextFontColor.TabIndex = 8;
            this.lblPopTextFontColor.Click += new System.EventHandler(this.lblPopTextFontColor_Click);
            // 
            // txtPopTextFontOpacity
            // 
            this.txtPopTextFontOpacity.Location = new System.Drawing.Point(388, 30);
            this.txtPopTextFontOpacity.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtPopTextFontOpacity.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPopTextFontOpacity.Name = "txtPopTextFontOpacity";
            this.txtPopTextFontOpacity.Size = new System.Drawing.Size(60, 20);
            this.txtPopTextFontOpacity.TabIndex = 9;
            this.txtPopTextFontOpacity.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // pbFontPreview_Action
            // 
            this.pbFontPreview_Action.BackColor = System.Drawing.Color.White;
            this.pbFontPreview_Action.Location = new System.Drawing.Point(454, 30);
            this.pbFontPreview_Action.Name = "pbFontPreview_Action";
            this.pbFontPreview_Action.Size = new System.Drawing.Size(340, 44);
            this.pbFontPreview_Action.TabIndex = 10;
            this.pbFontPreview_Action.TabStop = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 83);
            this.label24.Name = "label24";
            this.label24.TabIndex = 11;
            this.label24.Text = "Streak:";
            // 
            // cmbPopStreakFont
            // 
            this.cmbPopStreakFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPopStreakFont.FormattingEnabled = true;
            this.cmbPopStreakFont.Location = new System.Drawing.Point(90, 80);
            this.cmbPopStreakFont.Name = "cmbPopStreakFont";
            this.cmbPopStreakFont.Size = new System.Drawing.Size(180, 21);
            this.cmbPopStreakFont.TabIndex = 12;
            this.cmbPopStreakFont.SelectedIndexChanged += new System.EventHandler(this.cmbPopStreakFont_SelectedIndexChanged);
            // 
            // txtPopStreakFontSize
            // 
            this.txtPopStreakFontSize.Location = new System.Drawing.Point(276, 80);
            this.txtPopStreakFontSize.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.txtPopStreakFontSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtPopStreakFontSize.Name = "txtPopStreakFontSize";
            this.txtPopStreakFontSize.Size = new System.Drawing.Size(60, 20);
            this.txtPopStreakFontSize.TabIndex = 13;
            this.txtPopStreakFontSize.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtPopStreakFontSize.ValueChanged += new System.EventHandler(this.txtPopStreakFontSize_ValueChanged);
            // 
            // lblPopStreakFontColor
            // 
            this.lblPopStreakFontColor.BackColor = System.Drawing.Color.Black;
            this.lblPopStreakFontColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPopStreakFontColor.Location = new System.Drawing.Point(342, 80);
            this.lblPopStreakFontColor.Name = "lblPopStreakFontColor";
            this.lblPopStreakFontColor.Size = new System.Drawing.Size(40, 20);
            this.lblPopStreakFontColor.TabIndex = 14;
            this.lblPopStreakFontColor.Click += new System.EventHandler(this.lblPopStreakFontColor_Click);
            // 
            // txtPopStreakFontOpacity
            // 
            this.txtPopStreakFontOpacity.Location = new System.Drawing.Point(388, 80);
            this.txtPopStreakFontOpacity.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtPopStreakFontOpacity.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPopStreakFontOpacity.Name = "txtPopStreakFontOpacity";
            this.txtPopStreakFontOpacity.Size = new System.Drawing.Size(60, 20);
            this.txtPopStreakFontOpacity.TabIndex = 15;
            this.txtPopStreakFontOpacity.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // pbFontPreview_Streak
            // 
            this.pbFontPreview_Streak.BackColor = System.Drawing.Color.White;
            this.pbFontPreview_Streak.Location = new System.Drawing.Point(454, 80);
            this.pbFontPreview_Streak.Name = "pbFontPreview_Streak";
            this.pbFontPreview_Streak.Size = new System.Drawing.Size(340, 44);
            this.pbFontPreview_Streak.TabIndex = 16;
            this.pbFontPreview_Streak.TabStop = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 133);
            this.label26.Name = "label26";
            this.label26.TabIndex = 17;
            this.label26.Text = "Counter:";
            // 
            // cmbCounterFont
            // 
            this.cmbCounterFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCounterFont.FormattingEnabled = true;
            this.cmbCounterFont.Location = new System.Drawing.Point(90, 130);
            this.cmbCounterFont.Name = "cmbCounterFont";
            this.cmbCounterFont.Size = new System.Drawing.Size(180, 21);
            this.cmbCounterFont.TabIndex = 18;
            this.cmbCounterFont.SelectedIndexChanged += new System.EventHandler(this.cmbCounterFont_SelectedIndexChanged);
            // 
            // txtCounterFontSize
            // 
            this.txtCounterFontSize.Location = new System.Drawing.Point(276, 130);
            this.txtCounterFontSize.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.txtCounterFontSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtCounterFontSize.Name = "txtCounterFontSize";
            this.txtCounterFontSize.Size = new System.Drawing.Size(60, 20);
            this.txtCounterFontSize.TabIndex = 19;
            this.txtCounterFontSize.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtCounterFontSize.ValueChanged += new System.EventHandler(this.txtCounterFontSize_ValueChanged);
            // 
            // lblCounterFontColor
            // 
            this.lblCounterFontColor.BackColor = System.Drawing.Color.Black;
            this.lblCounterFontColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCounterFontColor.Location = new System.Drawing.Point(342, 130);
            this.lblCounterFontColor.Name = "lblCounterFontColor";
            this.lblCounterFontColor.Size = new System.Drawing.Size(40, 20);
            this.lblCounterFontColor.TabIndex = 20;
            this.lblCounterFontColor.Click += new System.EventHandler(this.lblCounterFontColor_Click);
            // 
            // txtCounterFontOpacity
            // 
            this.txtCounterFontOpacity.Location = new System.Drawing.Point(388, 130);
            this.txtCounterFontOpacity.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtCounterFontOpacity.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtCounterFontOpacity.Name = "txtCounterFontOpacity";
            this.txtCounterFontOpacity.Size = new System.Drawing.Size(60, 20);
            this.txtCounterFontOpacity.TabIndex = 21;
            this.txtCounterFontOpacity.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // pbFontPreview_Counter
            // 
            this.pbFontPreview_Counter.BackColor = System.Drawing.Color.White;
            this.pbFontPreview_Counter.Location = new System.Drawing.Point(454, 130);
            this.pbFontPreview_Counter.Name = "pbFontPreview_Counter";
            this.pbFontPreview_Counter.Size = new System.Drawing.Size(340, 44);
            this.pbFontPreview_Counter.TabIndex = 22;
            this.pbFontPreview_Counter.TabStop = false;
            // 
            // btnRefreshFonts
            // 
            this.btnRefreshFonts.Location = new System.Drawing.Point(90, 185);
            this.btnRefreshFonts.Name = "btnRefreshFonts";
            this.btnRefreshFonts.Size = new System.Drawing.Size(180, 23);
            this.btnRefreshFonts.TabIndex = 23;
            this.btnRefreshFonts.Text = "Refresh Fonts";
            this.btnRefreshFonts.UseVisualStyleBackColor = true;
            this.btnRefreshFonts.Click += new System.EventHandler(this.btnRefreshFonts_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 10);
            this.label11.Name = "label11";
            this.label11.TabIndex = 0;
            this.label11.Text = "Company:";
            // 
            // cmbBuildCompany
            // 
            this.cmbBuildCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBuildCompany.FormattingEnabled = true;
            this.cmbBuildCompany.Location = new System.Drawing.Point(100, 6);
            this.cmbBuildCompany.Name = "cmbBuildCompany";
            this.cmbBuildCompany.Size = new System.Drawing.Size(250, 21);
            this.cmbBuildCompany.TabIndex = 1;
            this.cmbBuildCompany.SelectedIndexChanged += new System.EventHandler(this.cmbBuildCompany_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 38);
            this.label7.Name = "label7";
            this.label7.TabIndex = 2;
            this.label7.Text = "Version code:";
            // 
            // txtVersionCode
            // 
            this.txtVersionCode.Location = new System.Drawing.Point(100, 35);
            this.txtVersionCode.Name = "txtVersionCode";
            this.txtVersionCode.Size = new System.Drawing.Size(40, 20);
            this.txtVersionCode.TabIndex = 3;
            this.txtVersionCode.Text = "1";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 64);
            this.label10.Name = "label10";
            this.label10.TabIndex = 4;
            this.label10.Text = "Version name:";
            // 
            // txtVersionName1
            // 
            this.txtVersionName1.Location = new System.Drawing.Point(100, 61);
            this.txtVersionName1.Name = "txtVersionName1";
            this.txtVersionName1.Size = new System.Drawing.Size(30, 20);
            this.txtVersionName1.TabIndex = 5;
            this.txtVersionName1.Text = "1";
            // 
            // txtVersionName2
            // 
            this.txtVersionName2.Location = new System.Drawing.Point(136, 61);
            this.txtVersionName2.Name = "txtVersionName2";
            this.txtVersionName2.Size = new System.Drawing.Size(30, 20);
            this.txtVersionName2.TabIndex = 6;
            this.txtVersionName2.Text = "0";
            // 
            // chkDebug
            // 
            this.chkDebug.AutoSize = true;
            this.chkDebug.Location = new System.Drawing.Point(100, 90);
            this.chkDebug.Name = "chkDebug";
            this.chkDebug.TabIndex = 7;
            this.chkDebug.Text = "Debug";
            this.chkDebug.UseVisualStyleBackColor = true;
            // 
            // txtLog
            // 
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Location = new System.Drawing.Point(3, 3);
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.Size = new System.Drawing.Size(824, 630);
            this.txtLog.TabIndex = 0;
            this.txtLog.Text = "";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 10);
            this.label17.Name = "label17";
            this.label17.TabIndex = 0;
            this.label17.Text = "Company:";
            // 
            // cmbPublish
            // 
            this.cmbPublish.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPublish.FormattingEnabled = true;
            this.cmbPublish.Location = new System.Drawing.Point(70, 6);
            this.cmbPublish.Name = "cmbPublish";
            this.cmbPublish.Size = new System.Drawing.Size(200, 21);
            this.cmbPublish.TabIndex = 1;
            this.cmbPublish.SelectedIndexChanged += new System.EventHandler(this.cmbPublish_SelectedIndexChanged);
            // 
            // btnRefreshPublishTree
            // 
            this.btnRefreshPublishTree.Location = new System.Drawing.Point(276, 5);
            this.btnRefreshPublishTree.Name = "btnRefreshPublishTree";
            this.btnRefreshPublishTree.Size = new System.Drawing.Size(80, 23);
            this.btnRefreshPublishTree.TabIndex = 2;
            this.btnRefreshPublishTree.Text = "Refresh";
            this.btnRefreshPublishTree.UseVisualStyleBackColor = true;
            this.btnRefreshPublishTree.Click += new System.EventHandler(this.btnRefreshPublishTree_Click);
            // 
            // treePublish
            // 
            this.treePublish.HideSelection = false;
            this.treePublish.Location = new System.Drawing.Point(6, 36);
            this.treePublish.Name = "treePublish";
            this.treePublish.Size = new System.Drawing.Size(350, 630);
            this.treePublish.TabIndex = 3;
            this.treePublish.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treePublish_AfterSelect);
            // 
            // btnNavigate
            // 
            this.btnNavigate.Location = new System.Drawing.Point(362, 5);
            this.btnNavigate.Name = "btnNavigate";
            this.btnNavigate.Size = new System.Drawing.Size(100, 23);
            this.btnNavigate.TabIndex = 4;
            this.btnNavigate.Text = "Upload Page";
            this.btnNavigate.UseVisualStyleBackColor = true;
            this.btnNavigate.Click += new System.EventHandler(this.btnNavigate_Click);
            // 
            // btnSaveUpload
            // 
            this.btnSaveUpload.Location = new System.Drawing.Point(468, 5);
            this.btnSaveUpload.Name = "btnSaveUpload";
            this.btnSaveUpload.Size = new System.Drawing.Size(100, 23);
            this.btnSaveUpload.TabIndex = 5;
            this.btnSaveUpload.Text = "Save";
            this.btnSaveUpload.UseVisualStyleBackColor = true;
            this.btnSaveUpload.Click += new System.EventHandler(this.btnSaveUpload_Click);
            // 
            // btnPublish
            // 
            this.btnPublish.Location = new System.Drawing.Point(574, 5);
            this.btnPublish.Name = "btnPublish";
            this.btnPublish.Size = new System.Drawing.Size(100, 23);
            this.btnPublish.TabIndex = 6;
            this.btnPublish.Text = "Publish";
            this.btnPublish.UseVisualStyleBackColor = true;
            this.btnPublish.Click += new System.EventHandler(this.btnPublish_Click);
            // 
            // wb
            // 
            this.wb.Location = new System.Drawing.Point(362, 36);
            this.wb.MinimumSize = new System.Drawing.Size(20, 20);
            this.wb.Name = "wb";
            this.wb.Size = new System.Drawing.Size(724, 630);
            this.wb.TabIndex = 7;
            this.wb.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.wb_DocumentCompleted);
            // 
            // tabMain_Tools
            // 
            this.tabMain_Tools.Controls.Add(this.tab_Settings);
            this.tabMain_Tools.Controls.Add(this.tabCompanyOptions);
            this.tabMain_Tools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain_Tools.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabMain_Tools.Location = new System.Drawing.Point(3, 3);
            this.tabMain_Tools.Name = "tabMain_Tools";
            this.tabMain_Tools.SelectedIndex = 0;
            this.tabMain_Tools.Size = new System.Drawing.Size(1086, 668);
            this.tabMain_Tools.TabIndex = 0;
            this.tabMain_Tools.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabMainTools_DrawItem);
            // 
            // tab_Settings
            // 
            this.tab_Settings.Controls.Add(this.groupBox4);
            this.tab_Settings.Controls.Add(this.groupBox5);
            this.tab_Settings.Controls.Add(this.groupBox2);
            this.tab_Settings.Location = new System.Drawing.Point(4, 22);
            this.tab_Settings.Name = "tab_Settings";
            this.tab_Settings.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Settings.Text = "Settings";
            this.tab_Settings.UseVisualStyleBackColor = true;
            // 
            // tabCompanyOptions
            // 
            this.tabCompanyOptions.Controls.Add(this.btnCancelEditingCompany);
            this.tabCompanyOptions.Controls.Add(this.btnCreateCompany);
            this.tabCompanyOptions.Controls.Add(this.panelNewKey);
            this.tabCompanyOptions.Controls.Add(this.panelImportKey);
            this.tabCompanyOptions.Controls.Add(this.panel1);
            this.tabCompanyOptions.Controls.Add(this.label4);
            this.tabCompanyOptions.Controls.Add(this.txtSalesPitch);
            this.tabCompanyOptions.Controls.Add(this.label12);
            this.tabCompanyOptions.Controls.Add(this.txtCompanyName);
            this.tabCompanyOptions.Controls.Add(this.label5);
            this.tabCompanyOptions.Controls.Add(this.btnRemoveCompany);
            this.tabCompanyOptions.Controls.Add(this.btnEditCompany);
            this.tabCompanyOptions.Controls.Add(this.btnAddCompany);
            this.tabCompanyOptions.Controls.Add(this.lstCompanies);
            this.tabCompanyOptions.Controls.Add(this.label40);
            this.tabCompanyOptions.Location = new System.Drawing.Point(4, 22);
            this.tabCompanyOptions.Name = "tabCompanyOptions";
            this.tabCompanyOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tabCompanyOptions.Text = "Companies";
            this.tabCompanyOptions.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnSave);
            this.groupBox2.Controls.Add(this.btnChangeWorkFolder);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.lblSdkDir);
            this.groupBox2.Controls.Add(this.btnSdkDir);
            this.groupBox2.Controls.Add(this.lblJavaDir);
            this.groupBox2.Controls.Add(this.btnJavaDir);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(640, 150);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.Text = "Configuration";
            // 
            // btnJavaDir
            // 
            this.btnJavaDir.Location = new System.Drawing.Point(10, 20);
            this.btnJavaDir.Name = "btnJavaDir";
            this.btnJavaDir.Size = new System.Drawing.Size(150, 23);
            this.btnJavaDir.TabIndex = 0;
            this.btnJavaDir.Text = "Java JDK Folder...";
            this.btnJavaDir.UseVisualStyleBackColor = true;
            this.btnJavaDir.Click += new System.EventHandler(this.btnJavaDir_Click);
            // 
            // lblJavaDir
            // 
            this.lblJavaDir.AutoSize = true;
            this.lblJavaDir.Location = new System.Drawing.Point(166, 25);
            this.lblJavaDir.Name = "lblJavaDir";
            this.lblJavaDir.TabIndex = 1;
            this.lblJavaDir.Text = "";
            // 
            // btnSdkDir
            // 
            this.btnSdkDir.Location = new System.Drawing.Point(10, 49);
            this.btnSdkDir.Name = "btnSdkDir";
            this.btnSdkDir.Size = new System.Drawing.Size(150, 23);
            this.btnSdkDir.TabIndex = 2;
            this.btnSdkDir.Text = "Android SDK Folder...";
            this.btnSdkDir.UseVisualStyleBackColor = true;
            this.btnSdkDir.Click += new System.EventHandler(this.btnSdkDir_Click);
            // 
            // lblSdkDir
            // 
            this.lblSdkDir.AutoSize = true;
            this.lblSdkDir.Location = new System.Drawing.Point(166, 54);
            this.lblSdkDir.Name = "lblSdkDir";
            this.lblSdkDir.TabIndex = 3;
            this.lblSdkDir.Text = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 83);
            this.label1.Name = "label1";
            this.label1.TabIndex = 4;
            this.label1.Text = "Work folder:";
            // 
            // btnChangeWorkFolder
            // 
            this.btnChangeWorkFolder.Location = new System.Drawing.Point(166, 78);
            this.btnChangeWorkFolder.Name = "btnChangeWorkFolder";
            this.btnChangeWorkFolder.Size = new System.Drawing.Size(464, 23);
            this.btnChangeWorkFolder.TabIndex = 5;
            this.btnChangeWorkFolder.Text = "";
            this.btnChangeWorkFolder.UseVisualStyleBackColor = true;
            this.btnChangeWorkFolder.Click += new System.EventHandler(this.btnChangeWorkFolder_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(10, 115);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(150, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btnOpen_Items);
            this.groupBox5.Controls.Add(this.btnOpen_Working);
            this.groupBox5.Controls.Add(this.btnOpen_Fonts);
            this.groupBox5.Controls.Add(this.btnOpen_Root);
            this.groupBox5.Location = new System.Drawing.Point(6, 162);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(640, 55);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.Text = "Open Folder";
            // 
            // btnOpen_Root
            // 
            this.btnOpen_Root.Location = new System.Drawing.Point(10, 20);
            this.btnOpen_Root.Name = "btnOpen_Root";
            this.btnOpen_Root.Size = new System.Drawing.Size(100, 23);
            this.btnOpen_Root.TabIndex = 0;
            this.btnOpen_Root.Text = "Program";
            this.btnOpen_Root.UseVisualStyleBackColor = true;
            this.btnOpen_Root.Click += new System.EventHandler(this.btnOpen_Root_Click);
            // 
            // btnOpen_Fonts
            // 
            this.btnOpen_Fonts.Location = new System.Drawing.Point(116, 20);
            this.btnOpen_Fonts.Name = "btnOpen_Fonts";
            this.btnOpen_Fonts.Size = new System.Drawing.Size(100, 23);
            this.btnOpen_Fonts.TabIndex = 1;
            this.btnOpen_Fonts.Text = "Fonts";
            this.btnOpen_Fonts.UseVisualStyleBackColor = true;
            this.btnOpen_Fonts.Click += new System.EventHandler(this.btnOpen_Fonts_Click);
            // 
            // btnOpen_Working
            // 
            this.btnOpen_Working.Location = new System.Drawing.Point(222, 20);
            this.btnOpen_Working.Name = "btnOpen_Working";
            this.btnOpen_Working.Size = new System.Drawing.Size(100, 23);
            this.btnOpen_Working.TabIndex = 2;
            this.btnOpen_Working.Text = "Work";
            this.btnOpen_Working.UseVisualStyleBackColor = true;
            this.btnOpen_Working.Click += new System.EventHandler(this.btnOpen_Working_Click);
            // 
            // btnOpen_Items
            // 
            this.btnOpen_Items.Location = new System.Drawing.Point(328, 20);
            this.btnOpen_Items.Name = "btnOpen_Items";
            this.btnOpen_Items.Size = new System.Drawing.Size(100, 23);
            this.btnOpen_Items.TabIndex = 3;
            this.btnOpen_Items.Text = "Items";
            this.btnOpen_Items.UseVisualStyleBackColor = true;
            this.btnOpen_Items.Click += new System.EventHandler(this.btnOpen_Items_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnRun_DDMS);
            this.groupBox4.Controls.Add(this.btnRun_SdkManager);
            this.groupBox4.Location = new System.Drawing.Point(6, 223);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(640, 55);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.Text = "Android SDK Tools";
            // 
            // btnRun_SdkManager
            // 
            this.btnRun_SdkManager.Location = new System.Drawing.Point(10, 20);
            this.btnRun_SdkManager.Name = "btnRun_SdkManager";
            this.btnRun_SdkManager.Size = new System.Drawing.Size(150, 23);
            this.btnRun_SdkManager.TabIndex = 0;
            this.btnRun_SdkManager.Text = "AVD Manager";
            this.btnRun_SdkManager.UseVisualStyleBackColor = true;
            this.btnRun_SdkManager.Click += new System.EventHandler(this.btnRun_SdkManager_Click);
            // 
            // btnRun_DDMS
            // 
            this.btnRun_DDMS.Location = new System.Drawing.Point(166, 20);
            this.btnRun_DDMS.Name = "btnRun_DDMS";
            this.btnRun_DDMS.Size = new System.Drawing.Size(150, 23);
            this.btnRun_DDMS.TabIndex = 1;
            this.btnRun_DDMS.Text = "DDMS";
            this.btnRun_DDMS.UseVisualStyleBackColor = true;
            this.btnRun_DDMS.Click += new System.EventHandler(this.btnRun_DDMS_Click);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(6, 6);
            this.label40.Name = "label40";
            this.label40.TabIndex = 0;
            this.label40.Text = "Companies:";
            // 
            // lstCompanies
            // 
            this.lstCompanies.FormattingEnabled = true;
            this.lstCompanies.Location = new System.Drawing.Point(6, 24);
            this.lstCompanies.Name = "lstCompanies";
            this.lstCompanies.Size = new System.Drawing.Size(200, 303);
            this.lstCompanies.TabIndex = 1;
            this.lstCompanies.SelectedIndexChanged += new System.EventHandler(this.lstCompanies_SelectedIndexChanged);
            // 
            // btnAddCompany
            // 
            this.btnAddCompany.Location = new System.Drawing.Point(6, 333);
            this.btnAddCompany.Name = "btnAddCompany";
            this.btnAddCompany.Size = new System.Drawing.Size(64, 23);
            this.btnAddCompany.TabIndex = 2;
            this.btnAddCompany.Text = "Add";
            this.btnAddCompany.UseVisualStyleBackColor = true;
            this.btnAddCompany.Click += new System.EventHandler(this.btnAddCompany_Click);
            // 
            // btnEditCompany
            // 
            this.btnEditCompany.Location = new System.Drawing.Point(74, 333);
            this.btnEditCompany.Name = "btnEditCompany";
            this.btnEditCompany.Size = new System.Drawing.Size(64, 23);
            this.btnEditCompany.TabIndex = 3;
            this.btnEditCompany.Text = "Edit";
            this.btnEditCompany.UseVisualStyleBackColor = true;
            this.btnEditCompany.Click += new System.EventHandler(this.btnEditCompany_Click);
            // 
            // btnRemoveCompany
            // 
            this.btnRemoveCompany.Location = new System.Drawing.Point(142, 333);
            this.btnRemoveCompany.Name = "btnRemoveCompany";
            this.btnRemoveCompany.Size = new System.Drawing.Size(64, 23);
            this.btnRemoveCompany.TabIndex = 4;
            this.btnRemoveCompany.Text = "Remove";
            this.btnRemoveCompany.UseVisualStyleBackColor = true;
            this.btnRemoveCompany.Click += new System.EventHandler(this.btnRemoveCompany_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(220, 6);
            this.label5.Name = "label5";
            this.label5.TabIndex = 5;
            this.label5.Text = "Company name:";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Location = new System.Drawing.Point(220, 24);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(300, 20);
            this.txtCompanyName.TabIndex = 6;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(220, 52);
            this.label12.Name = "label12";
            this.label12.TabIndex = 7;
            this.label12.Text = "Sales pitch (%APPNAME% stands for the application's name):";
            // 
            // txtSalesPitch
            // 
            this.txtSalesPitch.Location = new System.Drawing.Point(220, 70);
            this.txtSalesPitch.Multiline = true;
            this.txtSalesPitch.Name = "txtSalesPitch";
            this.txtSalesPitch.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSalesPitch.Size = new System.Drawing.Size(500, 120);
            this.txtSalesPitch.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(220, 202);
            this.label4.Name = "label4";
            this.label4.TabIndex = 9;
            this.label4.Text = "Signing key:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radCreateKey_Import);
            this.panel1.Controls.Add(this.radCreateKey_New);
            this.panel1.Location = new System.Drawing.Point(300, 196);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(250, 26);
            this.panel1.TabIndex = 10;
            // 
            // radCreateKey_New
            // 
            this.radCreateKey_New.AutoSize = true;
            this.radCreateKey_New.Checked = true;
            this.radCreateKey_New.Location = new System.Drawing.Point(3, 3);
            this.radCreateKey_New.Name = "radCreateKey_New";
            this.radCreateKey_New.TabIndex = 0;
            this.radCreateKey_New.TabStop = true;
            this.radCreateKey_New.Text = "New key";
            this.radCreateKey_New.UseVisualStyleBackColor = true;
            this.radCreateKey_New.CheckedChanged += new System.EventHandler(this.radCreateKey_New_CheckedChanged);
            // 
            // radCreateKey_Import
            // 
            this.radCreateKey_Import.AutoSize = true;
            this.radCreateKey_Import.Location = new System.Drawing.Point(100, 3);
            this.radCreateKey_Import.Name = "radCreateKey_Import";
            this.radCreateKey_Import.TabIndex = 1;
            this.radCreateKey_Import.Text = "Import key";
            this.radCreateKey_Import.UseVisualStyleBackColor = true;
            this.radCreateKey_Import.CheckedChanged += new System.EventHandler(this.radCreateKey_Import_CheckedChanged);
            // 
            // panelImportKey
            // 
            this.panelImportKey.Controls.Add(this.lblImportKeyFilename);
            this.panelImportKey.Controls.Add(this.btnOpenImportKeyDialog);
            this.panelImportKey.Location = new System.Drawing.Point(220, 226);
            this.panelImportKey.Name = "panelImportKey";
            this.panelImportKey.Size = new System.Drawing.Size(560, 30);
            this.panelImportKey.TabIndex = 11;
            // 
            // btnOpenImportKeyDialog
            // 
            this.btnOpenImportKeyDialog.Location = new System.Drawing.Point(0, 3);
            this.btnOpenImportKeyDialog.Name = "btnOpenImportKeyDialog";
            this.btnOpenImportKeyDialog.Size = new System.Drawing.Size(130, 23);
            this.btnOpenImportKeyDialog.TabIndex = 0;
            this.btnOpenImportKeyDialog.Text = "Choose Keystore...";
            this.btnOpenImportKeyDialog.UseVisualStyleBackColor = true;
            this.btnOpenImportKeyDialog.Click += new System.EventHandler(this.btnOpenImportKeyDialog_Click);
            // 
            // lblImportKeyFilename
            // 
            this.lblImportKeyFilename.AutoSize = true;
            this.lblImportKeyFilename.Location = new System.Drawing.Point(136, 8);
            this.lblImportKeyFilename.Name = "lblImportKeyFilename";
            this.lblImportKeyFilename.TabIndex = 1;
            this.lblImportKeyFilename.Text = "";
            // 
            // panelNewKey
            // 
            this.panelNewKey.Controls.Add(this.txtKey_Country);
            this.panelNewKey.Controls.Add(this.label18);
            this.panelNewKey.Controls.Add(this.txtKey_State);
            this.panelNewKey.Controls.Add(this.label48);
            this.panelNewKey.Controls.Add(this.txtKey_City);
            this.panelNewKey.Controls.Add(this.label47);
            this.panelNewKey.Controls.Add(this.txtKey_OrgType);
            this.panelNewKey.Controls.Add(this.label46);
            this.panelNewKey.Controls.Add(this.txtKey_Org);
            this.panelNewKey.Controls.Add(this.label45);
            this.panelNewKey.Controls.Add(this.txtKey_Name);
            this.panelNewKey.Controls.Add(this.label44);
            this.panelNewKey.Controls.Add(this.txtKey_Password);
            this.panelNewKey.Controls.Add(this.label43);
            this.panelNewKey.Controls.Add(this.txtKey_Alias);
            this.panelNewKey.Controls.Add(this.label42);
            this.panelNewKey.Controls.Add(this.txtKey_Filename);
            this.panelNewKey.Controls.Add(this.label41);
            this.panelNewKey.Location = new System.Drawing.Point(220, 262);
            this.panelNewKey.Name = "panelNewKey";
            this.panelNewKey.Size = new System.Drawing.Size(560, 240);
            this.panelNewKey.TabIndex = 12;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(0, 3);
            this.label41.Name = "label41";
            this.label41.TabIndex = 0;
            this.label41.Text = "Keystore file:";
            // 
            // txtKey_Filename
            // 
            this.txtKey_Filename.Location = new System.Drawing.Point(120, 0);
            this.txtKey_Filename.Name = "txtKey_Filename";
            this.txtKey_Filename.ReadOnly = true;
            this.txtKey_Filename.Size = new System.Drawing.Size(300, 20);
            this.txtKey_Filename.TabIndex = 1;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(0, 29);
            this.label42.Name = "label42";
            this.label42.TabIndex = 2;
            this.label42.Text = "Key alias:";
            // 
            // txtKey_Alias
            // 
            this.txtKey_Alias.Location = new System.Drawing.Point(120, 26);
            this.txtKey_Alias.Name = "txtKey_Alias";
            this.txtKey_Alias.Size = new System.Drawing.Size(300, 20);
            this.txtKey_Alias.TabIndex = 3;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(0, 55);
            this.label43.Name = "label43";
            this.label43.TabIndex = 4;
            this.label43.Text = "Password:";
            // 
            // txtKey_Password
            // 
            this.txtKey_Password.Location = new System.Drawing.Point(120, 52);
            this.txtKey_Password.Name = "txtKey_Password";
            this.txtKey_Password.PasswordChar = '*';
            this.txtKey_Password.Size = new System.Drawing.Size(300, 20);
            this.txtKey_Password.TabIndex = 5;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(0, 81);
            this.label44.Name = "label44";
            this.label44.TabIndex = 6;
            this.label44.Text = "Your name:";
            // 
            // txtKey_Name
            // 
            this.txtKey_Name.Location = new System.Drawing.Point(120, 78);
            this.txtKey_Name.Name = "txtKey_Name";
            this.txtKey_Name.Size = new System.Drawing.Size(300, 20);
            this.txtKey_Name.TabIndex = 7;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(0, 107);
            this.label45.Name = "label45";
            this.label45.TabIndex = 8;
            this.label45.Text = "Organizational unit:";
            // 
            // txtKey_Org
            // 
            this.txtKey_Org.Location = new System.Drawing.Point(120, 104);
            this.txtKey_Org.Name = "txtKey_Org";
            this.txtKey_Org.Size = new System.Drawing.Size(300, 20);
            this.txtKey_Org.TabIndex = 9;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(0, 133);
            this.label46.Name = "label46";
            this.label46.TabIndex = 10;
            this.label46.Text = "Organization:";
            // 
            // txtKey_OrgType
            // 
            this.txtKey_OrgType.Location = new System.Drawing.Point(120, 130);
            this.txtKey_OrgType.Name = "txtKey_OrgType";
            this.txtKey_OrgType.Size = new System.Drawing.Size(300, 20);
            this.txtKey_OrgType.TabIndex = 11;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(0, 159);
            this.label47.Name = "label47";
            this.label47.TabIndex = 12;
            this.label47.Text = "City:";
            // 
            // txtKey_City
            // 
            this.txtKey_City.Location = new System.Drawing.Point(120, 156);
            this.txtKey_City.Name = "txtKey_City";
            this.txtKey_City.Size = new System.Drawing.Size(300, 20);
            this.txtKey_City.TabIndex = 13;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(0, 185);
            this.label48.Name = "label48";
            this.label48.TabIndex = 14;
            this.label48.Text = "State:";
            // 
            // txtKey_State
            // 
            this.txtKey_State.Location = new System.Drawing.Point(120, 182);
            this.txtKey_State.Name = "txtKey_State";
            this.txtKey_State.Size = new System.Drawing.Size(300, 20);
            this.txtKey_State.TabIndex = 15;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(0, 211);
            this.label18.Name = "label18";
            this.label18.TabIndex = 16;
            this.label18.Text = "Country code:";
            // 
            // txtKey_Country
            // 
            this.txtKey_Country.Location = new System.Drawing.Point(120, 208);
            this.txtKey_Country.Name = "txtKey_Country";
            this.txtKey_Country.Size = new System.Drawing.Size(300, 20);
            this.txtKey_Country.TabIndex = 17;
            // 
            // btnCreateCompany
            // 
            this.btnCreateCompany.Location = new System.Drawing.Point(220, 508);
            this.btnCreateCompany.Name = "btnCreateCompany";
            this.btnCreateCompany.Size = new System.Drawing.Size(120, 23);
            this.btnCreateCompany.TabIndex = 13;
            this.btnCreateCompany.Text = "Add Company";
            this.btnCreateCompany.UseVisualStyleBackColor = true;
            this.btnCreateCompany.Click += new System.EventHandler(this.btnCreateCompany_Click);
            // 
            // btnCancelEditingCompany
            // 
            this.btnCancelEditingCompany.Location = new System.Drawing.Point(346, 508);
            this.btnCancelEditingCompany.Name = "btnCancelEditingCompany";
            this.btnCancelEditingCompany.Size = new System.Drawing.Size(120, 23);
            this.btnCancelEditingCompany.TabIndex = 14;
            this.btnCancelEditingCompany.Text = "Cancel";
            this.btnCancelEditingCompany.UseVisualStyleBackColor = true;
            this.btnCancelEditingCompany.Click += new System.EventHandler(this.btnCancelEditingCompany_Click);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(20, 20);
            this.label36.Name = "label36";
            this.label36.TabIndex = 0;
            this.label36.Text = "Live Wallpaper Creator";
            // 
            // lblWebsite
            // 
            this.lblWebsite.AutoSize = true;
            this.lblWebsite.Location = new System.Drawing.Point(22, 56);
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.TabIndex = 1;
            this.lblWebsite.Text = "";
            this.lblWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblWebsite_LinkClicked);
            // 
            // clrDialog
            // 
            // 
            // clrDialogFont
            // 
            // 
            // folderBrowser
            // 
            // 
            // openFile
            // 
            this.openFile.Filter = "Keystore files (*.keystore)|*.keystore|All files (*.*)|*.*";
            // 
            // templateMenu
            // 
            this.templateMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSaveAs,
            this.menuSave,
            this.menuSetAsDefault,
            this.menuLoadDefault});
            this.templateMenu.Name = "templateMenu";
            this.templateMenu.Size = new System.Drawing.Size(155, 92);
            // 
            // menuSaveAs
            // 
            this.menuSaveAs.Name = "menuSaveAs";
            this.menuSaveAs.Size = new System.Drawing.Size(154, 22);
            this.menuSaveAs.Text = "Save As...";
            this.menuSaveAs.Click += new System.EventHandler(this.menuSaveAs_Click);
            // 
            // menuSave
            // 
            this.menuSave.Name = "menuSave";
            this.menuSave.Size = new System.Drawing.Size(154, 22);
            this.menuSave.Text = "Save";
            this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
            // 
            // menuSetAsDefault
            // 
            this.menuSetAsDefault.Name = "menuSetAsDefault";
            this.menuSetAsDefault.Size = new System.Drawing.Size(154, 22);
            this.menuSetAsDefault.Text = "Set As Default";
            this.menuSetAsDefault.Click += new System.EventHandler(this.menuSetAsDefault_Click);
            // 
            // menuLoadDefault
            // 
            this.menuLoadDefault.Name = "menuLoadDefault";
            this.menuLoadDefault.Size = new System.Drawing.Size(154, 22);
            this.menuLoadDefault.Text = "Load Default";
            this.menuLoadDefault.Click += new System.EventHandler(this.menuLoadDefault_Click);
            // 
            // menuInstall
            // 
            this.menuInstall.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuInstallFull,
            this.menuInstallFree,
            this.menuItem_Build});
            this.menuInstall.Name = "menuInstall";
            this.menuInstall.Size = new System.Drawing.Size(140, 70);
            // 
            // menuInstallFull
            // 
            this.menuInstallFull.Name = "menuInstallFull";
            this.menuInstallFull.Size = new System.Drawing.Size(139, 22);
            this.menuInstallFull.Text = "Install Full";
            this.menuInstallFull.Click += new System.EventHandler(this.menuInstallFull_Click);
            // 
            // menuInstallFree
            // 
            this.menuInstallFree.Name = "menuInstallFree";
            this.menuInstallFree.Size = new System.Drawing.Size(139, 22);
            this.menuInstallFree.Text = "Install Free";
            this.menuInstallFree.Click += new System.EventHandler(this.menuInstallFree_Click);
            // 
            // menuItem_Build
            // 
            this.menuItem_Build.Name = "menuItem_Build";
            this.menuItem_Build.Size = new System.Drawing.Size(139, 22);
            this.menuItem_Build.Text = "Build";
            this.menuItem_Build.Click += new System.EventHandler(this.menuItem_Build_Click);
            // 
            // workerInstallApp
            // 
            this.workerInstallApp.DoWork += new System.ComponentModel.DoWorkEventHandler(this.workerInstallApp_DoWork);
            this.workerInstallApp.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.workerInstallApp_RunWorkerCompleted);
            // 
            // workerBuildApp
            // 
            this.workerBuildApp.DoWork += new System.ComponentModel.DoWorkEventHandler(this.workerBuildApp_DoWork);
            this.workerBuildApp.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.workerBuildApp_RunWorkerCompleted);
            // 
            // frmAutoTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.tabsMain);
            this.Name = "frmAutoTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AutoTool";
            this.Load += new System.EventHandler(this.frmAutoTool_Load);
            this.menuInstall.ResumeLayout(false);
            this.templateMenu.ResumeLayout(false);
            this.panelNewKey.ResumeLayout(false);
            this.panelNewKey.PerformLayout();
            this.panelImportKey.ResumeLayout(false);
            this.panelImportKey.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabCompanyOptions.ResumeLayout(false);
            this.tabCompanyOptions.PerformLayout();
            this.tab_Settings.ResumeLayout(false);
            this.tab_Settings.PerformLayout();
            this.tabMain_Tools.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbFontPreview_Counter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCounterFontOpacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCounterFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFontPreview_Streak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopStreakFontOpacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopStreakFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFontPreview_Action)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopTextFontOpacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPopTextFontSize)).EndInit();
            this.panelDirection.ResumeLayout(false);
            this.panelDirection.PerformLayout();
            this.panelActionStyle.ResumeLayout(false);
            this.panelActionStyle.PerformLayout();
            this.tabFonts.ResumeLayout(false);
            this.tabFonts.PerformLayout();
            this.tabSpeeds.ResumeLayout(false);
            this.tabSpeeds.PerformLayout();
            this.tabItems.ResumeLayout(false);
            this.tabItems.PerformLayout();
            this.tabConfigTabs.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.tabLog.ResumeLayout(false);
            this.tabLog.PerformLayout();
            this.tabBuild.ResumeLayout(false);
            this.tabBuild.PerformLayout();
            this.tabConfig.ResumeLayout(false);
            this.tabConfig.PerformLayout();
            this.tabPreview.ResumeLayout(false);
            this.tabPreview.PerformLayout();
            this.tabsGeneral.ResumeLayout(false);
            this.tabAbout.ResumeLayout(false);
            this.tabAbout.PerformLayout();
            this.tabTools1.ResumeLayout(false);
            this.tabTools1.PerformLayout();
            this.tabPublisher.ResumeLayout(false);
            this.tabPublisher.PerformLayout();
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tabsMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
