/*
 * Sets up the main window: it builds folder and file paths under the executable's folder, checks
 * that a settings file exists and validates it, and stops early with controls disabled if either
 * check fails. When both checks pass, it loads company rows from a delimited file, fills the
 * company combos and trees, styles buttons, and reads the blank XML template. The mCompanies rows
 * are shared state: setBuildOptions reads the row whose index matches the cmbBuildCompany
 * selection and caches its package and build values. InitializeComponent must run before any step
 * that touches a control.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using System.Collections;
using System.Windows.Forms;
using System.Media;

namespace zalromex
{
    using screen_size;
	using upload;
    public partial class frmAutoTool : Form
    {
		#region CONSTANTS  -----------------------
		/// <summary>
		/// There are exactly five setting-name constants below, matching this count.
		/// </summary>
		private const int NUM_OF_CONFIG_SETTINGS = 5;
		
		private const string JDK_DIR 			= "JDK_DIR";
		private const string ANDROID_SDK_DIR 	= "ANDROID_SDK_DIR";
		private const string WORKING_DIR 		= "WORKING_DIR";
		private const string DEFAULT_XML_TEMPLATE_NAME = "DEFAULT_XML_TEMPLATE_NAME";
		private const string DEFAULT_COMPANY 	= "DEFAULT_COMPANY";


		/// <summary>
		/// DO NOT MODIFY THIS KEY
		/// </summary>
		private const string XML_KEY_STRING 	= "<RSAKeyValue><Modulus>1apx3TUM5OO1rDXOnD+vyo/f6Ly/8jlRlejbcb2dH7g/Kq6miBa1sZQcRHUKs18h34l8HoPaovR7MZfZquLH8AO//4Ix7KmuV2v7Z2wsIOhD6Qw6WlNG/xslSEphrCQRsT5shfI3+eHCKrLGwVH/rszssYy17CX2R9YMzQEe5C8=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";


		// The dimension (width and height) of the pictureboxes that
		// represent the selected images the user has chosen to
		// include with his app.
		//
		private const int PICBOX_SIZE = 70;
		/// <summary>
		/// Limits for scaled item sizes; the range 15 to 120 brackets PICBOX_SIZE of 70.
		/// </summary>
		private const int MAX_SCALED_ITEM_SIZE = 120;
		private const int MIN_SCALED_ITEM_SIZE = 15;

		// prefix to use to dynamically recognize screen item
		private const string SCREEN_ITEM_PREFIX = "screen_item";
		/// <summary>
		/// Companion to SCREEN_ITEM_PREFIX; the two prefixes differ, so a name tells the two kinds
		/// of item apart.
		/// </summary>
		private const string ACTION_ITEM_PREFIX = "action_item";


		// RATIOS USED TO SCALE THUMBNAIL SIZES MAINTAINING SAME
		// RELATIVE PROPORTION TO THE SELECTED RESOLUTION
		//
		private const float mRATIO_HD = 1.125f;
		/// <summary>
		/// A float keeps only about seven significant digits, so the extra digits written here are
		/// dropped and the stored value is 4/3 to float precision.
		/// </summary>
		private const float mRATIO_MD = 1.333333334f; // 640/480


		/// <summary>
		/// Half the width of each target resolution, in whole pixels. Field
		/// initializers run before the constructor body, so these are set before
		/// InitializeComponent.
		/// </summary>
		private int mSCREEN_WIDTH_HD = mRESOLUTION_HD.Width / 2;
		/// <summary>
		/// Integer division truncates, so an odd width loses half a pixel: a width of 801 gives
		/// 400.
		/// </summary>
		private int mSCREEN_WIDTH_MD = mRESOLUTION_MD.Width / 2;


		/// <summary>
		/// Same folder name that the constructor appends to PATH_ROOT to build PATH_FONTS, though
		/// that path is written out separately.
		/// </summary>
		private const string FONTS_FOLDER = "fonts";
		
		#endregion
		
		#region FIELDS ---------------------------
		/// <summary>
		/// All path fields are null during InitializeComponent and are filled right after it, each
		/// hanging off the executable's folder.
		/// </summary>
		string PATH_ROOT;
		string PATH_SETTINGS;
		string PATH_ARCHIVE;
		string PATH_FONTS;
		string PATH_ITEMS;
		string PATH_WORK;
		/// <summary>
		/// App templates sit under the settings folder, and saved ones one level further down in
		/// "saved".
		/// </summary>
		string PATH_APP_TEMPLATES;
		string PATH_APP_TEMPLATES_SAVED;
		string PATH_BUILD_TEMPLATES;
		string PATH_COMPANIES;

		/// <summary>
		/// FILE_COMPANIES has no extension, unlike FILE_SETTINGS, which ends in .txt.
		/// </summary>
		string FILE_COMPANIES;
		string FILE_SETTINGS;
		string FILE_BLANK_APP_TEMPLATE;
		/// <summary>
		/// Log file kept in the settings folder next to settings.txt.
		/// </summary>
		string FILE_PUBLISH_LOG;


		/// <summary>
		/// All three start null; the constructor itself sets only mWorking_Dir, and does so before
		/// the configuration checks, so it is set even when the form stops loading early.
		/// </summary>
		DirectoryInfo mJDK_Dir = null;
		DirectoryInfo mAndroid_SDK_Dir = null;
		DirectoryInfo mWorking_Dir = null;

		/// <summary>
		/// Both start empty; nothing in the constructor assigns them directly.
		/// </summary>
		string mDefault_Xml_Template_Name = "";
		string mDefault_Company = "";


		/// <summary>
		/// doesConfigExist comes from File.Exists on FILE_SETTINGS; isConfigValid stays false when
		/// that file is missing, because the early return skips validation.
		/// </summary>
		bool doesConfigExist = false;
		bool isConfigValid = false;

		/// <summary>
		/// License Validation
		/// </summary>
		LicenseValidation licval;
		
		 /// <summary>
		 /// Company rows read from FILE_COMPANIES. They are created only after both configuration
		 /// checks pass, so the field stays null on either early return. Column 0 and column 2 fill
		 /// the combos, and setBuildOptions reads columns 2, 3 and 5 by row index.
		 /// </summary>
		 DelimitReader mCompanies;
		
		/// <summary>
		/// Cached values for the company selected in cmbBuildCompany, filled by setBuildOptions. They
		/// keep their old values when the selection is cleared, so check mIsCompanySelected before
		/// using them.
		/// </summary>
		string mCompany_PackageName;
		/// <summary>
		/// The package name with every dot turned into a backslash, for use as a folder path.
		/// </summary>
		string mCompany_PackagePath;
		string mBuild_TemplateDir;
		string mBuild_Keyname;

        ImageList mImageList;
        Image   mImage;
        Image   mRelImg;
        Image   mPaddedImage;

		/// <summary>
		/// Fore color that applyButtonStyles gives to every leaf Button on the form.
		/// </summary>
		Color COLOR_BLUE = Color.FromArgb(35,134,234);
		Color COLOR_GRAY = Color.FromArgb(75,75,75);
		Color COLOR_SELECTED_NODE_BG = Color.FromArgb(51,153,255);
		/// <summary>
		/// Starts as Transparent until a node color is stored.
		/// </summary>
		Color mSelectedNodeForecolor = Color.Transparent;

        TreeNode mCurNode;
        float m_hdpiRatio;
        float m_mdpiRatio;


        /// <summary>
        /// Both flags start false; the constructor calls cancelEditingCompany right after loading
        /// the company list.
        /// </summary>
        bool isEditingCompanyData = false;
        bool isAddingCompanyData = false;
        /// <summary>
        /// Set true or false by setBuildOptions according to whether cmbBuildCompany has a
        /// selection.
        /// </summary>
        bool mIsCompanySelected = false;
        string mSelectedProjectName = "";

        Selection   mSel = null;
        SelRect     m_Selection = null;
        Rectangle2  m_redSelectionRectangle;
        ArrayList   mCropSettings = new ArrayList();
        string      mFilename = "";
        Color       DEFAULT_PAD_COLOR = Color.Black;
        ArrayList   mDirArray = new ArrayList();
        Point       m_ClickCoord;
        /// <summary>
        /// Defaults to "hdpi". The constructor overwrites it from radHD only on a full load, so it
        /// keeps this default on either early return.
        /// </summary>
        string      m_ScreenSize = "hdpi";
        /// <summary>
        /// Created only on a full load, so it stays null when configuration is missing or invalid.
        /// </summary>
        SplashScreen m_splashScreen;
        string      mPass = "";
        string      mAlias = "";		

        int         m_offset = 15;
        bool        m_isMoving = false;
        bool        m_isResizing = false;
        bool        m_isMovingXonly = false;
        bool        m_isDown = false;
        Size2       m_Distance = new Size2();
        InputBox    m_inputBox = new InputBox();
        bool        m_CancelSelection = false;
        Color       m_fontColor = Color.Black;
        ArrayList   arFallingImagesPath = new ArrayList();
        ArrayList   arPopImagesPath = new ArrayList();
        /// <summary>
        /// Holds the text of the blank app settings template, or an empty string when that file is
        /// absent.
        /// </summary>
        string      mXmlTemplateText = "";
        string      m_curXmlTemplateName = "";
        /// <summary>
        /// Two slots, both starting as empty strings.
        /// </summary>
        string[]    m_InstallApkPaths = new string[] { "", "" };
        private System.ComponentModel.IContainer components = null;

        private frmAutoTool.TARGET path;
        private DialogResult diagResult;
        private ColorDialog clrDialog;
        private TabControl tabsMain;
        private TabPage tabGeneral;
        private TreeView tree;
        private Button btnBuild;
        private ProgressBar pb;
        private FolderBrowserDialog folderBrowser;
        private OpenFileDialog openFile;
        private PictureBox picBox;
        private TabControl tabsGeneral;
        private TabPage tabPreview;
        private TabPage tabLog;
        private Label lblImageInfo;
        private Button btnViewArchive;
        private RichTextBox txtLog;
        private Label lblProgress;
        private Button btnOpenWorkFolder;
        private Button btnRefresh;
        private CheckBox chkDebug;
        private ContextMenuStrip menu;
        private ToolStripMenuItem menuItem_NewFolder;
        private ContextMenuStrip menu2;
        private ToolStripMenuItem menuItem_Delete;
        private Label lblSelInfo;
        private TabPage tabBuild;
        private TextBox txtVersionCode;
        private Label label7;
        private Label label11;
        private TextBox txtVersionName2;
        private TextBox txtVersionName1;
        private Label label10;
        private ComboBox cmbBuildCompany;
        private Label lblOriginalImageSize;
        private WebBrowser wb;
        private Label lblCheckedCount;
        private Button btnBuildChecked;
        private TabPage tabPublisher;
        private Button btnNavigate;
        private Button btnSaveUpload;
        private TreeView treePublish;
        private Button btnPublish;
        private ComboBox cmbPublish;
        private Label label17;
        private Button btnRefreshPublishTree;
        private CheckBox chkPopPreview;
        private ColorDialog clrDialogFont;
        private ContextMenuStrip templateMenu;
        private ToolStripMenuItem menuSaveAs;
        private ToolStripMenuItem menuLoadDefault;
        private ToolStripMenuItem menuSetAsDefault;
        private ToolStripMenuItem menuSave;
        private ContextMenuStrip menuInstall;
        private ToolStripMenuItem menuInstallFull;
        private ToolStripMenuItem menuInstallFree;
        private ToolStripMenuItem menuItem_Build;
        private TabPage tabConfig;
		private Label lblSaveMid;
        private Label lblPadColor;
        private RadioButton radHD;
        private Label lblSaveHD;
        private RadioButton radMid;
        private CheckBox chkEyeDropperMode;
        private Button btnSaveHD;
        private Label label35;
        private Button btnTemplateMenu;
        private ComboBox cmbXmlTemplates;
        private TabControl tabConfigTabs;
        private TabPage tabItems;
        private Label label19;
        private Label label6;
        private TextBox txtStreakDisplay;
        private Panel panelFallingImages;
        private Label label21;
        private Panel panelActionStyle;
        private RadioButton radPop_Both;
        private RadioButton radPop_Image;
        private RadioButton radPop_Text;
        private TextBox txtNumOfItems;
        private Panel panelFalling;
        private Label label16;
        private Panel panelPopping;
        private Label label20;
        private Label lblpanelPoppingCount;
        private RichTextBox txtTextItems;
        private Label lblpanelFallingCount;
        private TabPage tabFonts;
        private NumericUpDown txtCounterFontOpacity;
        private NumericUpDown txtPopStreakFontOpacity;
        private NumericUpDown txtPopTextFontOpacity;        
		private Label label34;
        private Label label33;
        private Label label32;
        private Label label31;
        private Label label30;
        private Label label13;
        private Label label29;
        private Label lblCounterFontColor;
        private NumericUpDown txtCounterFontSize;
        private ComboBox cmbCounterFont;
        private Label label26;
        private Label lblPopStreakFontColor;
        private NumericUpDown txtPopStreakFontSize;
        private ComboBox cmbPopStreakFont;
        private Label label24;
        private Label lblPopTextFontColor;
        private NumericUpDown txtPopTextFontSize;
        private ComboBox cmbPopTextFont;
        private Label label22;
        private TabPage tabSpeeds;
        private Label label28;
        private RichTextBox txtSpeed_Fast;
        private Label label27;
        private RichTextBox txtSpeed_Standard;
        private Label label25;
        private RichTextBox txtSpeed_Slow;
        private Label label23;
        private Label label38;
        private RadioButton radPop_None;
        private Label label39;
        private Label label37;
        private Label lblEnding;
        private TextBox txtAppName;
        private Label lblNameLength;
        
        private Button btnSaveSettings;
        private Label label8;
        private GroupBox groupBox8;
        private GroupBox groupBox7;
        private GroupBox groupBox9;
        private TabPage tabAbout;
        private LinkLabel lblWebsite;
        private Label label36;
        private TabPage tabTools1;
        private TreeView treeItemFolders;
        private Label label2;
        private TabControl tabMain_Tools;
        private TabPage tab_Settings;
        private TabPage tabCompanyOptions;
        private GroupBox groupBox5;
        private Button btnOpen_Root;
        private Button btnOpen_Fonts;
        private Button btnOpen_Working;
        private Button btnOpen_Items;
        private GroupBox groupBox4;
        private Button btnRun_SdkManager;
        private Button btnRun_DDMS;
        private Label label9;
        private Button btnCreateKey;
        private TextBox txtKey_Country;
        private TextBox txtKey_State;
        private TextBox txtKey_City;
        private TextBox txtKey_OrgType;
        private TextBox txtKey_Org;
        private TextBox txtKey_Name;
        private TextBox txtKey_Password;
        private TextBox txtKey_Alias;
        private TextBox txtKey_Filename;
        private Label label48;
        private Label label47;
        private Label label46;
        private Label label45;
        private Label label44;
        private Label label43;
        private Label label42;
        private Label label41;
        private Label label18;
        private Label label12;
        private Label label5;
        private TextBox txtSalesPitch;
        private TextBox txtCompanyName;
        private Label label40;
        private ListBox lstCompanies;
        private Button btnRemoveCompany;
        private Button btnAddCompany;
        private Button btnCreateCompany;
        private Button btnCancelEditingCompany;
        private Button btnEditCompany;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Label label49;
        private Button button1;
        private Button button2;
        private Button button4;
        private TabControl tabControl3;
        private TabPage tabPage2;
        private CheckBox checkBox1;
        private GroupBox groupBox3;
        private Label label50;
        private Label label51;
        private Label label52;
        private GroupBox groupBox10;
        private Label label53;
        private CheckBox checkBox2;
        private GroupBox groupBox11;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private Button button5;
        private Label label54;
        private Label label55;
        private Label label56;
        private Panel panel3;
        private RadioButton radioButton3;
        private RadioButton radioButton4;
        private ComboBox comboBox1;
        private RichTextBox richTextBox1;
        private PictureBox pictureBox1;
        private TabPage tabPage3;
        private Button button6;
        private Label label57;
        private Label label58;
        private TextBox textBox1;
        private Label label59;
        private Label label60;
        private Button button7;
        private ComboBox comboBox2;
        private TabControl tabControl4;
        private TabPage tabPage4;
        private TreeView treeView1;
        private Label label61;
        private Label label62;
        private Label label63;
        private Label label64;
        private TextBox textBox2;
        private Label label65;
        private Panel panel4;
        private RadioButton radioButton5;
        private RadioButton radioButton6;
        private RadioButton radioButton7;
        private RadioButton radioButton8;
        private TextBox textBox3;
        private Panel panel5;
        private Label label66;
        private Panel panel6;
        private Label label67;
        private Label label68;
        private RichTextBox richTextBox2;
        private Label label69;
        private Panel panel7;
        private TabPage tabPage5;
        private Label label70;
        private NumericUpDown numericUpDown1;
        private Label label71;
        private NumericUpDown numericUpDown2;
        private Label label72;
        private NumericUpDown numericUpDown3;
        private Label label73;
        private Label label74;
        private Label label75;
        private Label label76;
        private Label label77;
        private NumericUpDown numericUpDown4;
        private ComboBox comboBox3;
        private Label label78;
        private Label label79;
        private NumericUpDown numericUpDown5;
        private ComboBox comboBox4;
        private Label label80;
        private Label label81;
        private NumericUpDown numericUpDown6;
        private ComboBox comboBox5;
        private Label label82;
        private TabPage tabPage6;
        private Label label83;
        private RichTextBox richTextBox3;
        private Label label84;
        private RichTextBox richTextBox4;
        private Label label85;
        private RichTextBox richTextBox5;
        private Label label86;
        private TabPage tabPage7;
        private GroupBox groupBox12;
        private Label label87;
        private Label label88;
        private Label label89;
        private TextBox textBox4;
        private ComboBox comboBox6;
        private Label label90;
        private TextBox textBox5;
        private Label label91;
        private TextBox textBox6;
        private Button button8;
        private Button button9;
        private GroupBox groupBox13;
        private TextBox textBox7;
        private Label label92;
        private Label label93;
        private TextBox textBox8;
        private TextBox textBox9;
        private Label label94;
        private Label label95;
        private Button button10;
        private Button button11;
        private Label label96;
        private Label label97;
        private Button button12;
        private TabPage tabPage8;
        private CheckBox checkBox3;
        private Label label98;
        private RichTextBox richTextBox6;
        private ProgressBar progressBar1;
        private TreeView treeView2;
        private TabPage tabPage9;
        private Button button13;
        private Button button14;
        private Label label99;
        private Button button15;
        private ComboBox comboBox7;
        private TreeView treeView3;
        private Button button16;
        private Button button17;
        private WebBrowser webBrowser1;
        private TabPage tabPage10;
        private TabControl tabControl5;
        private TabPage tabPage11;
        private GroupBox groupBox14;
        private Button button18;
        private Button button19;
        private Button button20;
        private Button button21;
        private Button button22;
        private GroupBox groupBox15;
        private Button button23;
        private Button button24;
        private TabPage tabPage12;
        private Button button25;
        private Button button26;
        private Button button27;
        private Label label100;
        private TextBox textBox10;
        private Button button28;
        private TextBox textBox11;
        private Button button29;
        private TextBox textBox12;
        private Button button30;
        private TextBox textBox13;
        private TextBox textBox14;
        private Label label101;
        private TextBox textBox15;
        private ListBox listBox1;
        private TextBox textBox16;
        private Label label102;
        private TextBox textBox17;
        private Label label103;
        private TextBox textBox18;
        private TextBox textBox19;
        private Label label104;
        private TextBox textBox20;
        private Label label105;
        private Label label106;
        private Label label107;
        private Label label108;
        private Label label109;
        private Label label110;
        private Label label111;
        private Label label112;
        private TabPage tabPage13;
        private GroupBox groupBox16;
        private Label label113;
        private Label label114;
        private Button button31;
        private Button button32;
        private Label label115;
        private Label label116;
        private Button button33;
        private Button button34;
        private Label label117;
        private Button button35;
        private Label label118;
        private Label label119;
        private Button button36;
        private TabPage tabPage14;
        private LinkLabel linkLabel1;
        private Label label120;
        private TabPage tabPage15;
        private GroupBox groupBox2;
		private Button btnJavaDir;
		private Label lblJavaDir;
		private Button btnSdkDir;
		private Label lblSdkDir;
		private Button btnSave;
		private PictureBox picLogo;
		private Label label1;
		private Button btnChangeWorkFolder;
		private CheckBox chkSwitchSelectionRectangleColor;
		private System.ComponentModel.BackgroundWorker workerInstallApp;
		private System.Windows.Forms.Label lblBackgroundWorkerPrompt;
		private System.ComponentModel.BackgroundWorker workerBuildApp;
        private System.Windows.Forms.ToolTip toolTipSalesPitch;
        private CheckBox chkDisableAction;        
        private Panel panelDirection;
        private Label label3;
        private RadioButton radDirUp;
        private RadioButton radDirDown;
        private Panel panel1;
        private RadioButton radCreateKey_Import;
        private RadioButton radCreateKey_New;
        private Label label4;
        private RadioButton radDirRight;
        private RadioButton radDirLeft;
        private Panel panelImportKey;
        private Panel panelNewKey;
        private Label lblImportKeyFilename;
        private Button btnOpenImportKeyDialog;
        private PictureBox pbFontPreview_Streak;
        private PictureBox pbFontPreview_Action;
        private PictureBox pbFontPreview_Counter;
        private Button btnRefreshFonts;
        #endregion
        #region CONSTRUCTOR ----------------------
        
        public frmAutoTool()
        {
            
            
            // Must come first: enableControls, tabsMain.SelectTab and the combo and tree setup
            // below all work on controls that this call creates.
            InitializeComponent();
            // Paths are rooted at the executable's folder, not the current directory; for an
            // executable in C:\Tools, PATH_SETTINGS becomes C:\Tools\settings and
            // PATH_APP_TEMPLATES_SAVED becomes C:\Tools\settings\app_templates\saved.
            PATH_ROOT               = Path.GetDirectoryName(Application.ExecutablePath);
            PATH_SETTINGS           = PATH_ROOT + @"\settings";
            PATH_ARCHIVE            = PATH_ROOT + @"\archive";
            PATH_FONTS              = PATH_ROOT + @"\fonts";
            PATH_ITEMS              = PATH_ROOT + @"\items";
            PATH_WORK               = PATH_ROOT + @"\work";
            PATH_APP_TEMPLATES      = PATH_SETTINGS + @"\app_templates";
            PATH_APP_TEMPLATES_SAVED = PATH_APP_TEMPLATES + @"\saved";
            PATH_BUILD_TEMPLATES    = PATH_SETTINGS + @"\build_templates";
            PATH_COMPANIES          = PATH_SETTINGS + @"\companies";
            
            FILE_COMPANIES          = PATH_COMPANIES + @"\companies";
            FILE_SETTINGS           = PATH_SETTINGS + @"\settings.txt";
            FILE_BLANK_APP_TEMPLATE = PATH_BUILD_TEMPLATES + @"\blank_app_settings_template.xml";
            // A regular string with an escaped backslash; it yields the same separator as the
            // verbatim strings above.
            FILE_PUBLISH_LOG = PATH_SETTINGS + "\\market_log.txt";

            // Runs before the settings check, so the working folder is resolved on every path
            // through the constructor.
            mWorking_Dir = getDirectoryInfo(PATH_WORK);


            // Built before the configuration checks, so licval exists even when loading stops
            // early.
            licval = new LicenseValidation(XML_KEY_STRING);


            // Verify if the user has configured this program before
            // by testing if the 'Settings.txt' file doesn't exist.
            doesConfigExist = File.Exists(FILE_SETTINGS);
            // A missing settings file disables the controls and sends the user to the settings
            // tab. Validation is never attempted in this case.
            if (!doesConfigExist) {
                enableControls(false);
                MessageBox.Show("The live wallpaper creator is not configured yet. You are being redirected to the Tools & Settings tab so you may do so. Please restart the application after your changes.", "Configuration Needed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The tab is selected by its name string. The return skips all later setup,
                // leaving mCompanies and m_splashScreen null and the combos and trees unfilled.
                tabsMain.SelectTab("tabTools1");
                return;
            }


            // Verify all settings are validated, return if false and
            // prompt the user to fix his configuration settings.
            isConfigValid = validateAndLoadConfig();
            // Invalid settings also disable controls and return early; unlike the missing-file
            // case, no tab is selected for the user.
            if (!isConfigValid) {
                enableControls(false);
                MessageBox.Show("Some Application Settings are invalid. Go to the Tools & Settings tab.", "Configuration Errors", MessageBoxButtons.OK, MessageBoxIcon.Information);                
                return;
            }


            // Else, continue on with application load

            mCompanies = new DelimitReader(FILE_COMPANIES);
            // mCompanies must be assigned before this call and before the populateCombo calls
            // below, since both read from it.
            loadCompanyList();
            cancelEditingCompany();

            // Starts at the form itself, so buttons nested at any depth inside panels, group boxes
            // and tab pages are styled.
            applyButtonStyles(this);            
            loadImages();


            m_splashScreen = new SplashScreen();
            // Centers the splash over the form. With the form at X=100 and 800 wide and the splash
            // 400 wide, X = 100 + (800 - 400) / 2 = 300; Y is worked out the same way.
            m_splashScreen.Location = new Point(Location.X + (Size.Width - m_splashScreen.Width) / 2, Location.Y + (Size.Height - m_splashScreen.Height) / 2);

            // Both combos are filled from columns 2 and 0 of the same rows. setBuildOptions later
            // reads row i of mCompanies for combo index i.
            populateCombo(cmbPublish, mCompanies.getColumn(2), mCompanies.getColumn(0), 0);
            populateCombo(cmbBuildCompany, mCompanies.getColumn(2), mCompanies.getColumn(0), 0);
            
            loadItemFoldersTree();

            clrDialog.Color = DEFAULT_PAD_COLOR;
            lblPadColor.BackColor = clrDialog.Color;

            // Follows the radio button state that the designer set, rather than keeping the "hdpi"
            // default.
            m_ScreenSize = radHD.Checked ? "hdpi" : "mdpi";
            
            // The list is emptied before the archive folder is scanned and the project tree is
            // built from it.
            mDirArray.Clear();
            getDirs(PATH_ARCHIVE);
            createProjectTree();

            // A missing template is not fatal: the text is left empty and loading continues after
            // a message.
            if ( File.Exists(FILE_BLANK_APP_TEMPLATE) )
                mXmlTemplateText = File.ReadAllText(FILE_BLANK_APP_TEMPLATE);
            else
            {
                // The fonts list, the XML templates combo and the upload page are still set up
                // below.
                mXmlTemplateText = "";
                MessageBox.Show("Missing application settings template file. You will not be able to save custom config templates otherwise functionality is unaffected.");
            }      

            // These three steps run whether or not the template file was found.
            populateFontsList();
            PopulateXmlTemplatesCombo();
            NavigateToUploadPage();
        }


        #endregion

        #region PACKAGE BUILD INFO ___________________
        
        /// <summary>
        /// Reads the build settings from the company row chosen in cmbBuildCompany. Column 2 holds the
        /// package name, column 3 the key name and column 5 the build template folder.
        /// </summary>
        private void setBuildOptions() 
        {
            // SelectedIndex is -1 when nothing is selected; otherwise it is used directly as a row
            // index into mCompanies.
            int i = cmbBuildCompany.SelectedIndex;
            if (i != -1){
                
                mCompany_PackageName = mCompanies.getPart(i,2);
                // For example, "org.sample.app" becomes "org\sample\app".
                mCompany_PackagePath = mCompany_PackageName.Replace(".","\\");
                mBuild_TemplateDir  = mCompanies.getPart(i,5);
                mBuild_Keyname = mCompanies.getPart(i,3);
                
                mIsCompanySelected = true;
            } else {
                // Only the flag changes here; the cached package, template and key values keep
                // whatever they held before.
                mIsCompanySelected = false;
            }            
        }
        
        #endregion

        #region PREVIEW PANEL BUTTONS ________________
        /// <summary>
		/// Apply styles for buttons
		/// </summary>
		/// <param name="c"></param>
        private void applyButtonStyles(Control c)
        {
                
            // Depth-first walk over the child controls of c.
            foreach (Control a in c.Controls)
            {
                // Only controls with no children are considered for styling. A control that has
                // children is searched instead, and is not recolored even if it is a Button.
                if (a.Controls.Count == 0)
                {
                    Button curButton = null;
                    // Casting a non-Button throws; the empty catch absorbs that and leaves
                    // curButton null, so the control is skipped.
                    try { curButton = (Button)a; }
                    catch { }
                    if (curButton != null) {
                        // Only ForeColor is changed; every other button property is left as the
                        // designer set it.
                        curButton.ForeColor = COLOR_BLUE;
                    }
                }
                else applyButtonStyles(a);
            }            
        }
        #endregion
    }
}
