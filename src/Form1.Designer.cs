namespace UIConfigurator
{
    partial class Form1
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTools = new System.Windows.Forms.ToolStripMenuItem();
            this.detectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changesOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lockConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eraseConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.loginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changePasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ralreVanWebSiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.upgradeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelAppStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelPwLevel = new System.Windows.Forms.ToolStripStatusLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageOver = new System.Windows.Forms.TabPage();
            this.overTextBoxObserverBpTag = new UIConfigurator.View.Observer.TextBoxObserver();
            this.overTextBoxProduct = new System.Windows.Forms.TextBox();
            this.buttonOverScan = new System.Windows.Forms.Button();
            this.tabPageDetail = new System.Windows.Forms.TabPage();
            this.detailGroupBoxChannelx = new System.Windows.Forms.GroupBox();
            this.groupBox_ACM_Identification = new System.Windows.Forms.GroupBox();
            this.label67 = new System.Windows.Forms.Label();
            this.textBoxObserverDetailAcmSafeVer = new UIConfigurator.View.Observer.VersionTextBoxObserver();
            this.label68 = new System.Windows.Forms.Label();
            this.textBoxObserverDetailAcmSerNum = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label69 = new System.Windows.Forms.Label();
            this.textBoxObserverDetailAcmHwVer = new UIConfigurator.View.Observer.TextBoxObserver();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.textBoxObserverDetailSafeVer = new UIConfigurator.View.Observer.VersionTextBoxObserver();
            this.textBoxObserverDetailHazVer = new UIConfigurator.View.Observer.VersionTextBoxObserver();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxObserverDetailSerNum = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxObserverDetailHwVer = new UIConfigurator.View.Observer.TextBoxObserver();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.textBoxObserverDetailStatus = new UIConfigurator.View.Observer.TextBoxObserver();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxObserverDetailChannelTag = new UIConfigurator.View.Observer.TextBoxObserver();
            this.textBoxObserverDetailValue = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label10 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxObserverDetailState = new UIConfigurator.View.Observer.StateIconTextBoxObserver();
            this.textBoxObserverDetailSystem = new UIConfigurator.View.Observer.TextBoxObserver();
            this.textBoxObserverDetailType = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxObserverDetailField = new UIConfigurator.View.Observer.TextBoxObserver();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label66 = new System.Windows.Forms.Label();
            this.bitTextBoxObserver_DetailProcRelay = new UIConfigurator.View.Observer.BitTextBoxObserver();
            this.label59 = new System.Windows.Forms.Label();
            this.bitTextBoxObserver_DetailSurge = new UIConfigurator.View.Observer.BitTextBoxObserver();
            this.textBoxDetailProduct = new System.Windows.Forms.TextBox();
            this.buttonDetailScan = new System.Windows.Forms.Button();
            this.textBoxDetailObserverBpTag = new UIConfigurator.View.Observer.TextBoxObserver();
            this.tabPageConfig = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.textBoxConfigLocked = new UIConfigurator.View.Observer.TextBoxObserver();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxConfigChannelTag = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxConfigBackplaneTag = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.numericUpConfigHighRange = new System.Windows.Forms.NumericUpDown();
            this.labelConfigModuleType = new System.Windows.Forms.Label();
            this.labelConfigHighRange = new System.Windows.Forms.Label();
            this.comboBoxConfigModuleType = new System.Windows.Forms.ComboBox();
            this.comboBoxConfigFilterSettings = new System.Windows.Forms.ComboBox();
            this.labelConfigFilterSettings = new System.Windows.Forms.Label();
            this.comboBoxConfigLfdOperation = new System.Windows.Forms.ComboBox();
            this.labelConfigLfdOperation = new System.Windows.Forms.Label();
            this.numericUpConfigLowRange = new System.Windows.Forms.NumericUpDown();
            this.labelConfigHazType = new System.Windows.Forms.Label();
            this.labelConfigLowRange = new System.Windows.Forms.Label();
            this.comboBoxConfigHazType = new System.Windows.Forms.ComboBox();
            this.numericUpConfigOffThreshold = new System.Windows.Forms.NumericUpDown();
            this.labelConfigSafeType = new System.Windows.Forms.Label();
            this.labelConfigOffThreshold = new System.Windows.Forms.Label();
            this.comboBoxConfigSafeType = new System.Windows.Forms.ComboBox();
            this.numericUpConfigOnThreshold = new System.Windows.Forms.NumericUpDown();
            this.labelConfigOnThreshold = new System.Windows.Forms.Label();
            this.numericUpConfigInputVoltScale = new System.Windows.Forms.NumericUpDown();
            this.labelConfigInputVoltScale = new System.Windows.Forms.Label();
            this.numericUpConfigSafeSupply = new System.Windows.Forms.NumericUpDown();
            this.labelConfigSafeSupply = new System.Windows.Forms.Label();
            this.numericUpConfigHazSupply = new System.Windows.Forms.NumericUpDown();
            this.textBoxConfigBase = new System.Windows.Forms.TextBox();
            this.labelConfigHazSupply = new System.Windows.Forms.Label();
            this.groupBoxConfigMisc = new System.Windows.Forms.GroupBox();
            this.groupBoxConfigMiscNamur = new System.Windows.Forms.GroupBox();
            this.radioButtonConfigMiscNamurOn = new System.Windows.Forms.RadioButton();
            this.radioButtonConfigMiscNamurOff = new System.Windows.Forms.RadioButton();
            this.groupBoxConfigMiscTripDirection = new System.Windows.Forms.GroupBox();
            this.radioButtonConfigMiscTripDirectionOn = new System.Windows.Forms.RadioButton();
            this.radioButtonConfigMiscTripDirectionOff = new System.Windows.Forms.RadioButton();
            this.groupBoxConfigMiscSignalPolarity = new System.Windows.Forms.GroupBox();
            this.radioButtonConfigMiscSignalPolarityOn = new System.Windows.Forms.RadioButton();
            this.radioButtonConfigMiscSignalPolarityOff = new System.Windows.Forms.RadioButton();
            this.groupBoxConfigMisc1in2out = new System.Windows.Forms.GroupBox();
            this.radioButtonConfigMisc1in2outOn = new System.Windows.Forms.RadioButton();
            this.radioButtonConfigMisc1in2outOff = new System.Windows.Forms.RadioButton();
            this.groupBoxConfigMiscMode = new System.Windows.Forms.GroupBox();
            this.radioButtonConfigMiscModeOn = new System.Windows.Forms.RadioButton();
            this.radioButtonConfigMiscModeOff = new System.Windows.Forms.RadioButton();
            this.buttonConfigApply = new System.Windows.Forms.Button();
            this.buttonConfigCancel = new System.Windows.Forms.Button();
            this.textBoxConfigChannel = new System.Windows.Forms.TextBox();
            this.tabPageUpgrade = new System.Windows.Forms.TabPage();
            this.groupBox_AutoUpgrade = new System.Windows.Forms.GroupBox();
            this.pictureBox_UpgradeWarning = new System.Windows.Forms.PictureBox();
            this.textBox_UpgradeWarning = new System.Windows.Forms.TextBox();
            this.checkBox_UpgradeAutoOverride = new System.Windows.Forms.CheckBox();
            this.checkBox_UpgradeAutoVerify = new System.Windows.Forms.CheckBox();
            this.button_UpgradeAuto = new System.Windows.Forms.Button();
            this.textBoxUpgradeRetries = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.groupBox_ManualUpgrade = new System.Windows.Forms.GroupBox();
            this.checkBox_UpgradeBootDetectAll = new System.Windows.Forms.CheckBox();
            this.textBoxUpgradeModuleId = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.textBoxUpgradeBootModuleId = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.textBoxUpgradeTotalRetries = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.button_UpgradeManualUpgradeBoot = new System.Windows.Forms.Button();
            this.button_UpgradeManualDetectBoot = new System.Windows.Forms.Button();
            this.textBoxUpgradeBootVersion = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.checkBox_UpgradeManualVerify = new System.Windows.Forms.CheckBox();
            this.textBoxUpgradeVersion = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.radioButtonUpgradeFirmwardHaz = new System.Windows.Forms.RadioButton();
            this.radioButtonUpgradeFirmwardSafe = new System.Windows.Forms.RadioButton();
            this.radioButtonUpgradeFirmwardAcm = new System.Windows.Forms.RadioButton();
            this.textBoxUpgradeNode = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.numericUpDownUpgradeChannel = new System.Windows.Forms.NumericUpDown();
            this.label60 = new System.Windows.Forms.Label();
            this.button_UpgradeManualUpgrade = new System.Windows.Forms.Button();
            this.tabPageEng = new System.Windows.Forms.TabPage();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.textBoxEngRxRetryModFail = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.textBoxEngTxRetryModFail = new System.Windows.Forms.TextBox();
            this.label73 = new System.Windows.Forms.Label();
            this.textBoxEngRxRetryMod2 = new System.Windows.Forms.TextBox();
            this.textBoxEngRxRetryMod1 = new System.Windows.Forms.TextBox();
            this.textBoxEngTxRetryMod2 = new System.Windows.Forms.TextBox();
            this.textBoxEngTxRetryMod1 = new System.Windows.Forms.TextBox();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.buttonEngDevOpSend = new System.Windows.Forms.Button();
            this.numericUpDown_EngDevOpHaz = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_EngDevOpSafe = new System.Windows.Forms.NumericUpDown();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.numericEngScanLoops = new System.Windows.Forms.NumericUpDown();
            this.label56 = new System.Windows.Forms.Label();
            this.numericEngScanTime = new System.Windows.Forms.NumericUpDown();
            this.label55 = new System.Windows.Forms.Label();
            this.textBoxEngTxLockup = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.textBoxEngRxRetryFail = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.textBoxEngTxRetryFail = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.textBoxEngRxRetry2 = new System.Windows.Forms.TextBox();
            this.textBoxEngRxRetry1 = new System.Windows.Forms.TextBox();
            this.textBoxEngTxRetry2 = new System.Windows.Forms.TextBox();
            this.textBoxEngTxRetry1 = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.textBoxEngHazAbortTime3 = new UIConfigurator.View.Observer.TextBoxObserver();
            this.textBoxEngHazAbortTotal = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label36 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.textBoxEngHazAbortTime2 = new UIConfigurator.View.Observer.TextBoxObserver();
            this.textBoxEngHazAbortCount = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label37 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.textBoxEngHazAbortTime1 = new UIConfigurator.View.Observer.TextBoxObserver();
            this.textBoxEngHazAbortReason0 = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label38 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.textBoxEngHazAbortTime0 = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label42 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.textBoxEngHazAbortReason1 = new UIConfigurator.View.Observer.TextBoxObserver();
            this.textBoxEngHazAbortReason3 = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.textBoxEngHazAbortReason2 = new UIConfigurator.View.Observer.TextBoxObserver();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.textBoxEngSafeAbortTime3 = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label34 = new System.Windows.Forms.Label();
            this.textBoxEngSafeAbortTime2 = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label35 = new System.Windows.Forms.Label();
            this.textBoxEngSafeAbortTime1 = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label32 = new System.Windows.Forms.Label();
            this.textBoxEngSafeAbortTime0 = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label33 = new System.Windows.Forms.Label();
            this.textBoxEngSafeAbortReason3 = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label30 = new System.Windows.Forms.Label();
            this.textBoxEngSafeAbortReason2 = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label31 = new System.Windows.Forms.Label();
            this.textBoxEngSafeAbortReason1 = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label28 = new System.Windows.Forms.Label();
            this.textBoxEngSafeAbortReason0 = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label29 = new System.Windows.Forms.Label();
            this.textBoxEngSafeAbortTotal = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label24 = new System.Windows.Forms.Label();
            this.textBoxEngSafeAbortCount = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBoxEngHazDiag = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label22 = new System.Windows.Forms.Label();
            this.textBoxEngSafeDiag = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label23 = new System.Windows.Forms.Label();
            this.buttonEngEraseErrors = new System.Windows.Forms.Button();
            this.buttonEngResetModule = new System.Windows.Forms.Button();
            this.groupBoxEngIdent = new System.Windows.Forms.GroupBox();
            this.textBoxEngModuleId = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label53 = new System.Windows.Forms.Label();
            this.textBoxEngSurgeCrc = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label52 = new System.Windows.Forms.Label();
            this.textBoxEngSurgeVer = new UIConfigurator.View.Observer.VersionTextBoxObserver();
            this.label51 = new System.Windows.Forms.Label();
            this.textBoxEngHazCrc = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxEngSafeCrc = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxEngHazVer = new UIConfigurator.View.Observer.VersionTextBoxObserver();
            this.label21 = new System.Windows.Forms.Label();
            this.textBoxEngSafeVer = new UIConfigurator.View.Observer.VersionTextBoxObserver();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxEngSerialNumber = new UIConfigurator.View.Observer.TextBoxObserver();
            this.textBoxEngHardwareVer = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBoxEngStatus = new System.Windows.Forms.GroupBox();
            this.textBoxEngDataStatusLong = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label63 = new System.Windows.Forms.Label();
            this.textBoxObserverEnglPrimaryData = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label50 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxEngDataStatus = new UIConfigurator.View.Observer.TextBoxObserver();
            this.label14 = new System.Windows.Forms.Label();
            this.iconTextBoxEngState = new UIConfigurator.View.Observer.StateIconTextBoxObserver();
            this.buttonEngApply = new System.Windows.Forms.Button();
            this.buttonEngScan = new System.Windows.Forms.Button();
            this.textBoxEngChannel = new UIConfigurator.View.Observer.TextBoxObserver();
            this.tabPageAcm = new System.Windows.Forms.TabPage();
            this.buttonAcmApply = new System.Windows.Forms.Button();
            this.buttonAcmEraseAbort = new System.Windows.Forms.Button();
            this.textBoxAcmTitle = new System.Windows.Forms.TextBox();
            this.buttonAcmScan = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageOver.SuspendLayout();
            this.tabPageDetail.SuspendLayout();
            this.detailGroupBoxChannelx.SuspendLayout();
            this.groupBox_ACM_Identification.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tabPageConfig.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpConfigHighRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpConfigLowRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpConfigOffThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpConfigOnThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpConfigInputVoltScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpConfigSafeSupply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpConfigHazSupply)).BeginInit();
            this.groupBoxConfigMisc.SuspendLayout();
            this.groupBoxConfigMiscNamur.SuspendLayout();
            this.groupBoxConfigMiscTripDirection.SuspendLayout();
            this.groupBoxConfigMiscSignalPolarity.SuspendLayout();
            this.groupBoxConfigMisc1in2out.SuspendLayout();
            this.groupBoxConfigMiscMode.SuspendLayout();
            this.tabPageUpgrade.SuspendLayout();
            this.groupBox_AutoUpgrade.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_UpgradeWarning)).BeginInit();
            this.groupBox_ManualUpgrade.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUpgradeChannel)).BeginInit();
            this.tabPageEng.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EngDevOpHaz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EngDevOpSafe)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericEngScanLoops)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEngScanTime)).BeginInit();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBoxEngIdent.SuspendLayout();
            this.groupBoxEngStatus.SuspendLayout();
            this.tabPageAcm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemTools,
            this.toolStripMenuItemCom,
            this.toolStripMenuItemHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.ShowItemToolTips = true;
            this.menuStrip1.Size = new System.Drawing.Size(1008, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFileToolStripMenuItem,
            this.saveFileToolStripMenuItem,
            this.saveAsFileToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.Size = new System.Drawing.Size(37, 20);
            this.toolStripMenuItemFile.Text = "&File";
            // 
            // openFileToolStripMenuItem
            // 
            this.openFileToolStripMenuItem.Name = "openFileToolStripMenuItem";
            this.openFileToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.openFileToolStripMenuItem.Text = "&Open...";
            this.openFileToolStripMenuItem.Click += new System.EventHandler(this.openFileToolStripMenuItem_Click);
            // 
            // saveFileToolStripMenuItem
            // 
            this.saveFileToolStripMenuItem.Enabled = false;
            this.saveFileToolStripMenuItem.Name = "saveFileToolStripMenuItem";
            this.saveFileToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.saveFileToolStripMenuItem.Text = "&Save";
            this.saveFileToolStripMenuItem.Click += new System.EventHandler(this.saveFileToolStripMenuItem_Click);
            // 
            // saveAsFileToolStripMenuItem
            // 
            this.saveAsFileToolStripMenuItem.Name = "saveAsFileToolStripMenuItem";
            this.saveAsFileToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.saveAsFileToolStripMenuItem.Text = "Save &As...";
            this.saveAsFileToolStripMenuItem.Click += new System.EventHandler(this.saveAsFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(120, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(123, 22);
            this.exitToolStripMenuItem.Text = "&Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolStripMenuItemTools
            // 
            this.toolStripMenuItemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.detectToolStripMenuItem,
            this.sendConfigToolStripMenuItem,
            this.lockConfigToolStripMenuItem,
            this.eraseConfigToolStripMenuItem,
            this.toolStripSeparator1,
            this.loginToolStripMenuItem,
            this.logoutToolStripMenuItem,
            this.changePasswordToolStripMenuItem});
            this.toolStripMenuItemTools.Name = "toolStripMenuItemTools";
            this.toolStripMenuItemTools.Size = new System.Drawing.Size(47, 20);
            this.toolStripMenuItemTools.Text = "&Tools";
            // 
            // detectToolStripMenuItem
            // 
            this.detectToolStripMenuItem.Name = "detectToolStripMenuItem";
            this.detectToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.detectToolStripMenuItem.Text = "&Detect Unit";
            this.detectToolStripMenuItem.Click += new System.EventHandler(this.detectToolStripMenuItem_Click);
            // 
            // sendConfigToolStripMenuItem
            // 
            this.sendConfigToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changesOnlyToolStripMenuItem,
            this.sendAllToolStripMenuItem});
            this.sendConfigToolStripMenuItem.Name = "sendConfigToolStripMenuItem";
            this.sendConfigToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.sendConfigToolStripMenuItem.Text = "&Send Config";
            // 
            // changesOnlyToolStripMenuItem
            // 
            this.changesOnlyToolStripMenuItem.Name = "changesOnlyToolStripMenuItem";
            this.changesOnlyToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.changesOnlyToolStripMenuItem.Text = "Changes Only";
            this.changesOnlyToolStripMenuItem.Click += new System.EventHandler(this.changesOnlyToolStripMenuItem_Click);
            // 
            // sendAllToolStripMenuItem
            // 
            this.sendAllToolStripMenuItem.Name = "sendAllToolStripMenuItem";
            this.sendAllToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.sendAllToolStripMenuItem.Text = "Send All";
            this.sendAllToolStripMenuItem.Click += new System.EventHandler(this.sendAllToolStripMenuItem_Click);
            // 
            // lockConfigToolStripMenuItem
            // 
            this.lockConfigToolStripMenuItem.Name = "lockConfigToolStripMenuItem";
            this.lockConfigToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.lockConfigToolStripMenuItem.Text = "Loc&k Config...";
            this.lockConfigToolStripMenuItem.Click += new System.EventHandler(this.lockConfigToolStripMenuItem_Click);
            // 
            // eraseConfigToolStripMenuItem
            // 
            this.eraseConfigToolStripMenuItem.Name = "eraseConfigToolStripMenuItem";
            this.eraseConfigToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.eraseConfigToolStripMenuItem.Text = "&Erase Config...";
            this.eraseConfigToolStripMenuItem.Click += new System.EventHandler(this.eraseConfigToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(174, 6);
            // 
            // loginToolStripMenuItem
            // 
            this.loginToolStripMenuItem.Name = "loginToolStripMenuItem";
            this.loginToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.loginToolStripMenuItem.Text = "&Login...";
            this.loginToolStripMenuItem.Click += new System.EventHandler(this.loginToolStripMenuItem_Click);
            // 
            // logoutToolStripMenuItem
            // 
            this.logoutToolStripMenuItem.Name = "logoutToolStripMenuItem";
            this.logoutToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.logoutToolStripMenuItem.Text = "L&ogout";
            this.logoutToolStripMenuItem.Click += new System.EventHandler(this.logoutToolStripMenuItem_Click);
            // 
            // changePasswordToolStripMenuItem
            // 
            this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
            this.changePasswordToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.changePasswordToolStripMenuItem.Text = "&Change Password...";
            this.changePasswordToolStripMenuItem.Click += new System.EventHandler(this.changePasswordToolStripMenuItem_Click);
            // 
            // toolStripMenuItemCom
            // 
            this.toolStripMenuItemCom.Name = "toolStripMenuItemCom";
            this.toolStripMenuItemCom.Size = new System.Drawing.Size(67, 20);
            this.toolStripMenuItemCom.Text = "Com&Port";
            this.toolStripMenuItemCom.DropDownOpening += new System.EventHandler(this.ComPortToolStripMenuItem_DropDownOpening);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.ralreVanWebSiteToolStripMenuItem,
            this.toolStripSeparator3,
            this.upgradeToolStripMenuItem});
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            this.toolStripMenuItemHelp.Size = new System.Drawing.Size(44, 20);
            this.toolStripMenuItemHelp.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // ralreVanWebSiteToolStripMenuItem
            // 
            this.ralreVanWebSiteToolStripMenuItem.Name = "ralreVanWebSiteToolStripMenuItem";
            this.ralreVanWebSiteToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ralreVanWebSiteToolStripMenuItem.Text = "RALREVAN Web Site";
            this.ralreVanWebSiteToolStripMenuItem.Click += new System.EventHandler(this.ralreVanWebSiteToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(177, 6);
            // 
            // upgradeToolStripMenuItem
            // 
            this.upgradeToolStripMenuItem.CheckOnClick = true;
            this.upgradeToolStripMenuItem.Name = "upgradeToolStripMenuItem";
            this.upgradeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.upgradeToolStripMenuItem.Text = "&Show Upgrade Tab";
            this.upgradeToolStripMenuItem.CheckedChanged += new System.EventHandler(this.upgradeToolStripMenuItem_CheckedChanged);
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView1.Location = new System.Drawing.Point(0, 24);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(177, 705);
            this.treeView1.TabIndex = 1;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelAppStatus,
            this.toolStripStatusLabelMsg,
            this.toolStripStatusLabelPwLevel});
            this.statusStrip1.Location = new System.Drawing.Point(177, 705);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.ShowItemToolTips = true;
            this.statusStrip1.Size = new System.Drawing.Size(831, 24);
            this.statusStrip1.TabIndex = 65;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabelAppStatus
            // 
            this.toolStripStatusLabelAppStatus.Name = "toolStripStatusLabelAppStatus";
            this.toolStripStatusLabelAppStatus.Size = new System.Drawing.Size(67, 19);
            this.toolStripStatusLabelAppStatus.Text = "{appStatus}";
            // 
            // toolStripStatusLabelMsg
            // 
            this.toolStripStatusLabelMsg.Name = "toolStripStatusLabelMsg";
            this.toolStripStatusLabelMsg.Size = new System.Drawing.Size(687, 19);
            this.toolStripStatusLabelMsg.Spring = true;
            this.toolStripStatusLabelMsg.Text = "{msg}";
            this.toolStripStatusLabelMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabelPwLevel
            // 
            this.toolStripStatusLabelPwLevel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabelPwLevel.Name = "toolStripStatusLabelPwLevel";
            this.toolStripStatusLabelPwLevel.Size = new System.Drawing.Size(62, 19);
            this.toolStripStatusLabelPwLevel.Text = "{pwLevel}";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageOver);
            this.tabControl.Controls.Add(this.tabPageDetail);
            this.tabControl.Controls.Add(this.tabPageConfig);
            this.tabControl.Controls.Add(this.tabPageUpgrade);
            this.tabControl.Controls.Add(this.tabPageEng);
            this.tabControl.Controls.Add(this.tabPageAcm);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(177, 24);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.ShowToolTips = true;
            this.tabControl.Size = new System.Drawing.Size(831, 681);
            this.tabControl.TabIndex = 2;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            this.tabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl_Selected);
            this.tabControl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabControl_MouseClick);
            // 
            // tabPageOver
            // 
            this.tabPageOver.AutoScroll = true;
            this.tabPageOver.Controls.Add(this.overTextBoxProduct);
            this.tabPageOver.Controls.Add(this.overTextBoxObserverBpTag);
            this.tabPageOver.Controls.Add(this.buttonOverScan);
            this.tabPageOver.Location = new System.Drawing.Point(4, 22);
            this.tabPageOver.Name = "tabPageOver";
            this.tabPageOver.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOver.Size = new System.Drawing.Size(823, 655);
            this.tabPageOver.TabIndex = 0;
            this.tabPageOver.Text = "Overview";
            this.tabPageOver.UseVisualStyleBackColor = true;
            // 
            // overTextBoxObserverBpTag
            // 
            this.overTextBoxObserverBpTag.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.overTextBoxObserverBpTag.Location = new System.Drawing.Point(10, 10);
            this.overTextBoxObserverBpTag.Name = "overTextBoxObserverBpTag";
            this.overTextBoxObserverBpTag.ReadOnly = true;
            this.overTextBoxObserverBpTag.Size = new System.Drawing.Size(250, 24);
            this.overTextBoxObserverBpTag.TabIndex = 3;
            this.overTextBoxObserverBpTag.TabStop = false;
            this.overTextBoxObserverBpTag.Text = "{bp tag}";
            this.overTextBoxObserverBpTag.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // overTextBoxProduct
            // 
            this.overTextBoxProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.overTextBoxProduct.Location = new System.Drawing.Point(280, 10);
            this.overTextBoxProduct.Name = "overTextBoxProduct";
            this.overTextBoxProduct.ReadOnly = true;
            this.overTextBoxProduct.Size = new System.Drawing.Size(250, 24);
            this.overTextBoxProduct.TabIndex = 4;
            this.overTextBoxProduct.TabStop = false;
            this.overTextBoxProduct.Text = "{product}";
            this.overTextBoxProduct.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonOverScan
            // 
            this.buttonOverScan.Location = new System.Drawing.Point(730, 10);
            this.buttonOverScan.Name = "buttonOverScan";
            this.buttonOverScan.Size = new System.Drawing.Size(75, 23);
            this.buttonOverScan.TabIndex = 0;
            this.buttonOverScan.Text = "&Scan";
            this.buttonOverScan.UseVisualStyleBackColor = true;
            this.buttonOverScan.Click += new System.EventHandler(this.buttonOverScan_Click);
            // 
            // tabPageDetail
            // 
            this.tabPageDetail.AutoScroll = true;
            this.tabPageDetail.Controls.Add(this.detailGroupBoxChannelx);
            this.tabPageDetail.Controls.Add(this.textBoxDetailProduct);
            this.tabPageDetail.Controls.Add(this.buttonDetailScan);
            this.tabPageDetail.Controls.Add(this.textBoxDetailObserverBpTag);
            this.tabPageDetail.Location = new System.Drawing.Point(4, 22);
            this.tabPageDetail.Name = "tabPageDetail";
            this.tabPageDetail.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDetail.Size = new System.Drawing.Size(823, 655);
            this.tabPageDetail.TabIndex = 1;
            this.tabPageDetail.Text = "Detail";
            this.tabPageDetail.UseVisualStyleBackColor = true;
            // 
            // detailGroupBoxChannelx
            // 
            this.detailGroupBoxChannelx.BackColor = System.Drawing.Color.Transparent;
            this.detailGroupBoxChannelx.Controls.Add(this.groupBox_ACM_Identification);
            this.detailGroupBoxChannelx.Controls.Add(this.groupBox3);
            this.detailGroupBoxChannelx.Controls.Add(this.groupBox12);
            this.detailGroupBoxChannelx.Controls.Add(this.groupBox14);
            this.detailGroupBoxChannelx.Controls.Add(this.groupBox9);
            this.detailGroupBoxChannelx.Location = new System.Drawing.Point(10, 45);
            this.detailGroupBoxChannelx.Name = "detailGroupBoxChannelx";
            this.detailGroupBoxChannelx.Size = new System.Drawing.Size(449, 365);
            this.detailGroupBoxChannelx.TabIndex = 3;
            this.detailGroupBoxChannelx.TabStop = false;
            this.detailGroupBoxChannelx.Text = "{channel}";
            // 
            // groupBox_ACM_Identification
            // 
            this.groupBox_ACM_Identification.Controls.Add(this.label67);
            this.groupBox_ACM_Identification.Controls.Add(this.textBoxObserverDetailAcmSafeVer);
            this.groupBox_ACM_Identification.Controls.Add(this.label68);
            this.groupBox_ACM_Identification.Controls.Add(this.textBoxObserverDetailAcmSerNum);
            this.groupBox_ACM_Identification.Controls.Add(this.label69);
            this.groupBox_ACM_Identification.Controls.Add(this.textBoxObserverDetailAcmHwVer);
            this.groupBox_ACM_Identification.Location = new System.Drawing.Point(234, 133);
            this.groupBox_ACM_Identification.Name = "groupBox_ACM_Identification";
            this.groupBox_ACM_Identification.Size = new System.Drawing.Size(200, 86);
            this.groupBox_ACM_Identification.TabIndex = 21;
            this.groupBox_ACM_Identification.TabStop = false;
            this.groupBox_ACM_Identification.Text = "{acmIdentification}";
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(8, 61);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(42, 13);
            this.label67.TabIndex = 18;
            this.label67.Text = "Version";
            // 
            // textBoxObserverDetailAcmSafeVer
            // 
            this.textBoxObserverDetailAcmSafeVer.Location = new System.Drawing.Point(98, 58);
            this.textBoxObserverDetailAcmSafeVer.Name = "textBoxObserverDetailAcmSafeVer";
            this.textBoxObserverDetailAcmSafeVer.ReadOnly = true;
            this.textBoxObserverDetailAcmSafeVer.Size = new System.Drawing.Size(90, 20);
            this.textBoxObserverDetailAcmSafeVer.TabIndex = 17;
            this.textBoxObserverDetailAcmSafeVer.TabStop = false;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(8, 40);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(73, 13);
            this.label68.TabIndex = 16;
            this.label68.Text = "Serial Number";
            // 
            // textBoxObserverDetailAcmSerNum
            // 
            this.textBoxObserverDetailAcmSerNum.Location = new System.Drawing.Point(98, 37);
            this.textBoxObserverDetailAcmSerNum.Name = "textBoxObserverDetailAcmSerNum";
            this.textBoxObserverDetailAcmSerNum.ReadOnly = true;
            this.textBoxObserverDetailAcmSerNum.Size = new System.Drawing.Size(90, 20);
            this.textBoxObserverDetailAcmSerNum.TabIndex = 15;
            this.textBoxObserverDetailAcmSerNum.TabStop = false;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(8, 19);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(69, 13);
            this.label69.TabIndex = 14;
            this.label69.Text = "H/W Version";
            // 
            // textBoxObserverDetailAcmHwVer
            // 
            this.textBoxObserverDetailAcmHwVer.Location = new System.Drawing.Point(98, 16);
            this.textBoxObserverDetailAcmHwVer.Name = "textBoxObserverDetailAcmHwVer";
            this.textBoxObserverDetailAcmHwVer.ReadOnly = true;
            this.textBoxObserverDetailAcmHwVer.Size = new System.Drawing.Size(90, 20);
            this.textBoxObserverDetailAcmHwVer.TabIndex = 13;
            this.textBoxObserverDetailAcmHwVer.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.textBoxObserverDetailSafeVer);
            this.groupBox3.Controls.Add(this.textBoxObserverDetailHazVer);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.textBoxObserverDetailSerNum);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.textBoxObserverDetailHwVer);
            this.groupBox3.Location = new System.Drawing.Point(234, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(200, 108);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Channel Identification";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 61);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(67, 13);
            this.label20.TabIndex = 20;
            this.label20.Text = "Field Version";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 82);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(79, 13);
            this.label19.TabIndex = 18;
            this.label19.Text = "System Version";
            // 
            // textBoxObserverDetailSafeVer
            // 
            this.textBoxObserverDetailSafeVer.Location = new System.Drawing.Point(98, 79);
            this.textBoxObserverDetailSafeVer.Name = "textBoxObserverDetailSafeVer";
            this.textBoxObserverDetailSafeVer.ReadOnly = true;
            this.textBoxObserverDetailSafeVer.Size = new System.Drawing.Size(90, 20);
            this.textBoxObserverDetailSafeVer.TabIndex = 17;
            this.textBoxObserverDetailSafeVer.TabStop = false;
            // 
            // textBoxObserverDetailHazVer
            // 
            this.textBoxObserverDetailHazVer.Location = new System.Drawing.Point(98, 58);
            this.textBoxObserverDetailHazVer.Name = "textBoxObserverDetailHazVer";
            this.textBoxObserverDetailHazVer.ReadOnly = true;
            this.textBoxObserverDetailHazVer.Size = new System.Drawing.Size(90, 20);
            this.textBoxObserverDetailHazVer.TabIndex = 19;
            this.textBoxObserverDetailHazVer.TabStop = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 40);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(73, 13);
            this.label18.TabIndex = 16;
            this.label18.Text = "Serial Number";
            // 
            // textBoxObserverDetailSerNum
            // 
            this.textBoxObserverDetailSerNum.Location = new System.Drawing.Point(98, 37);
            this.textBoxObserverDetailSerNum.Name = "textBoxObserverDetailSerNum";
            this.textBoxObserverDetailSerNum.ReadOnly = true;
            this.textBoxObserverDetailSerNum.Size = new System.Drawing.Size(90, 20);
            this.textBoxObserverDetailSerNum.TabIndex = 15;
            this.textBoxObserverDetailSerNum.TabStop = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 19);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(69, 13);
            this.label17.TabIndex = 14;
            this.label17.Text = "H/W Version";
            // 
            // textBoxObserverDetailHwVer
            // 
            this.textBoxObserverDetailHwVer.Location = new System.Drawing.Point(98, 16);
            this.textBoxObserverDetailHwVer.Name = "textBoxObserverDetailHwVer";
            this.textBoxObserverDetailHwVer.ReadOnly = true;
            this.textBoxObserverDetailHwVer.Size = new System.Drawing.Size(90, 20);
            this.textBoxObserverDetailHwVer.TabIndex = 13;
            this.textBoxObserverDetailHwVer.TabStop = false;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.textBoxObserverDetailStatus);
            this.groupBox12.Location = new System.Drawing.Point(17, 244);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(200, 108);
            this.groupBox12.TabIndex = 22;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Channel Status";
            // 
            // textBoxObserverDetailStatus
            // 
            this.textBoxObserverDetailStatus.AcceptsReturn = true;
            this.textBoxObserverDetailStatus.Location = new System.Drawing.Point(9, 19);
            this.textBoxObserverDetailStatus.Multiline = true;
            this.textBoxObserverDetailStatus.Name = "textBoxObserverDetailStatus";
            this.textBoxObserverDetailStatus.ReadOnly = true;
            this.textBoxObserverDetailStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxObserverDetailStatus.Size = new System.Drawing.Size(180, 80);
            this.textBoxObserverDetailStatus.TabIndex = 2;
            this.textBoxObserverDetailStatus.TabStop = false;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.label9);
            this.groupBox14.Controls.Add(this.label16);
            this.groupBox14.Controls.Add(this.textBoxObserverDetailChannelTag);
            this.groupBox14.Controls.Add(this.textBoxObserverDetailValue);
            this.groupBox14.Controls.Add(this.label10);
            this.groupBox14.Controls.Add(this.label15);
            this.groupBox14.Controls.Add(this.textBoxObserverDetailState);
            this.groupBox14.Controls.Add(this.textBoxObserverDetailSystem);
            this.groupBox14.Controls.Add(this.textBoxObserverDetailType);
            this.groupBox14.Controls.Add(this.label12);
            this.groupBox14.Controls.Add(this.label11);
            this.groupBox14.Controls.Add(this.textBoxObserverDetailField);
            this.groupBox14.Location = new System.Drawing.Point(17, 19);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(200, 148);
            this.groupBox14.TabIndex = 13;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Channel Info";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(9, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "Channel Tag";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(9, 123);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(71, 13);
            this.label16.TabIndex = 12;
            this.label16.Text = "System Value";
            // 
            // textBoxObserverDetailChannelTag
            // 
            this.textBoxObserverDetailChannelTag.Location = new System.Drawing.Point(89, 15);
            this.textBoxObserverDetailChannelTag.Name = "textBoxObserverDetailChannelTag";
            this.textBoxObserverDetailChannelTag.ReadOnly = true;
            this.textBoxObserverDetailChannelTag.Size = new System.Drawing.Size(100, 20);
            this.textBoxObserverDetailChannelTag.TabIndex = 0;
            this.textBoxObserverDetailChannelTag.TabStop = false;
            // 
            // textBoxObserverDetailValue
            // 
            this.textBoxObserverDetailValue.Location = new System.Drawing.Point(89, 120);
            this.textBoxObserverDetailValue.Name = "textBoxObserverDetailValue";
            this.textBoxObserverDetailValue.ReadOnly = true;
            this.textBoxObserverDetailValue.Size = new System.Drawing.Size(100, 20);
            this.textBoxObserverDetailValue.TabIndex = 11;
            this.textBoxObserverDetailValue.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 39);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 13);
            this.label10.TabIndex = 3;
            this.label10.Text = "Module State";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, 102);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(71, 13);
            this.label15.TabIndex = 10;
            this.label15.Text = "System Mode";
            // 
            // textBoxObserverDetailState
            // 
            this.textBoxObserverDetailState.Location = new System.Drawing.Point(89, 36);
            this.textBoxObserverDetailState.Name = "textBoxObserverDetailState";
            this.textBoxObserverDetailState.ReadOnly = true;
            this.textBoxObserverDetailState.Size = new System.Drawing.Size(100, 20);
            this.textBoxObserverDetailState.TabIndex = 4;
            this.textBoxObserverDetailState.TabStop = false;
            // 
            // textBoxObserverDetailSystem
            // 
            this.textBoxObserverDetailSystem.Location = new System.Drawing.Point(89, 99);
            this.textBoxObserverDetailSystem.Name = "textBoxObserverDetailSystem";
            this.textBoxObserverDetailSystem.ReadOnly = true;
            this.textBoxObserverDetailSystem.Size = new System.Drawing.Size(100, 20);
            this.textBoxObserverDetailSystem.TabIndex = 9;
            this.textBoxObserverDetailSystem.TabStop = false;
            // 
            // textBoxObserverDetailType
            // 
            this.textBoxObserverDetailType.Location = new System.Drawing.Point(89, 57);
            this.textBoxObserverDetailType.Name = "textBoxObserverDetailType";
            this.textBoxObserverDetailType.ReadOnly = true;
            this.textBoxObserverDetailType.Size = new System.Drawing.Size(100, 20);
            this.textBoxObserverDetailType.TabIndex = 5;
            this.textBoxObserverDetailType.TabStop = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(9, 81);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 13);
            this.label12.TabIndex = 8;
            this.label12.Text = "Field Mode";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 60);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(69, 13);
            this.label11.TabIndex = 6;
            this.label11.Text = "Module Type";
            // 
            // textBoxObserverDetailField
            // 
            this.textBoxObserverDetailField.Location = new System.Drawing.Point(89, 78);
            this.textBoxObserverDetailField.Name = "textBoxObserverDetailField";
            this.textBoxObserverDetailField.ReadOnly = true;
            this.textBoxObserverDetailField.Size = new System.Drawing.Size(100, 20);
            this.textBoxObserverDetailField.TabIndex = 7;
            this.textBoxObserverDetailField.TabStop = false;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label66);
            this.groupBox9.Controls.Add(this.bitTextBoxObserver_DetailProcRelay);
            this.groupBox9.Controls.Add(this.label59);
            this.groupBox9.Controls.Add(this.bitTextBoxObserver_DetailSurge);
            this.groupBox9.Location = new System.Drawing.Point(17, 173);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(200, 65);
            this.groupBox9.TabIndex = 21;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Channel Options";
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(6, 40);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(74, 13);
            this.label66.TabIndex = 16;
            this.label66.Text = "Process Alarm";
            // 
            // bitTextBoxObserver_DetailProcRelay
            // 
            this.bitTextBoxObserver_DetailProcRelay.Location = new System.Drawing.Point(89, 37);
            this.bitTextBoxObserver_DetailProcRelay.Name = "bitTextBoxObserver_DetailProcRelay";
            this.bitTextBoxObserver_DetailProcRelay.ReadOnly = true;
            this.bitTextBoxObserver_DetailProcRelay.Size = new System.Drawing.Size(100, 20);
            this.bitTextBoxObserver_DetailProcRelay.TabIndex = 15;
            this.bitTextBoxObserver_DetailProcRelay.TabStop = false;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(6, 19);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(35, 13);
            this.label59.TabIndex = 14;
            this.label59.Text = "Surge";
            // 
            // bitTextBoxObserver_DetailSurge
            // 
            this.bitTextBoxObserver_DetailSurge.Location = new System.Drawing.Point(89, 16);
            this.bitTextBoxObserver_DetailSurge.Name = "bitTextBoxObserver_DetailSurge";
            this.bitTextBoxObserver_DetailSurge.ReadOnly = true;
            this.bitTextBoxObserver_DetailSurge.Size = new System.Drawing.Size(100, 20);
            this.bitTextBoxObserver_DetailSurge.TabIndex = 13;
            this.bitTextBoxObserver_DetailSurge.TabStop = false;
            // 
            // textBoxDetailProduct
            // 
            this.textBoxDetailProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDetailProduct.Location = new System.Drawing.Point(280, 10);
            this.textBoxDetailProduct.Name = "textBoxDetailProduct";
            this.textBoxDetailProduct.ReadOnly = true;
            this.textBoxDetailProduct.Size = new System.Drawing.Size(250, 24);
            this.textBoxDetailProduct.TabIndex = 2;
            this.textBoxDetailProduct.TabStop = false;
            this.textBoxDetailProduct.Text = "{product}";
            this.textBoxDetailProduct.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonDetailScan
            // 
            this.buttonDetailScan.Location = new System.Drawing.Point(730, 10);
            this.buttonDetailScan.Name = "buttonDetailScan";
            this.buttonDetailScan.Size = new System.Drawing.Size(75, 23);
            this.buttonDetailScan.TabIndex = 0;
            this.buttonDetailScan.Text = "&Scan";
            this.buttonDetailScan.UseVisualStyleBackColor = true;
            this.buttonDetailScan.Click += new System.EventHandler(this.buttonDetailScan_Click);
            // 
            // textBoxDetailObserverBpTag
            // 
            this.textBoxDetailObserverBpTag.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDetailObserverBpTag.Location = new System.Drawing.Point(10, 10);
            this.textBoxDetailObserverBpTag.Name = "textBoxDetailObserverBpTag";
            this.textBoxDetailObserverBpTag.ReadOnly = true;
            this.textBoxDetailObserverBpTag.Size = new System.Drawing.Size(250, 24);
            this.textBoxDetailObserverBpTag.TabIndex = 1;
            this.textBoxDetailObserverBpTag.TabStop = false;
            this.textBoxDetailObserverBpTag.Text = "{bp tab}";
            this.textBoxDetailObserverBpTag.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabPageConfig
            // 
            this.tabPageConfig.Controls.Add(this.groupBox8);
            this.tabPageConfig.Controls.Add(this.groupBox2);
            this.tabPageConfig.Controls.Add(this.groupBox1);
            this.tabPageConfig.Controls.Add(this.groupBoxConfigMisc);
            this.tabPageConfig.Controls.Add(this.buttonConfigApply);
            this.tabPageConfig.Controls.Add(this.buttonConfigCancel);
            this.tabPageConfig.Controls.Add(this.textBoxConfigChannel);
            this.tabPageConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPageConfig.Name = "tabPageConfig";
            this.tabPageConfig.Size = new System.Drawing.Size(823, 655);
            this.tabPageConfig.TabIndex = 3;
            this.tabPageConfig.Text = "Configuration";
            this.tabPageConfig.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.textBoxConfigLocked);
            this.groupBox8.Location = new System.Drawing.Point(10, 415);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(232, 50);
            this.groupBox8.TabIndex = 3;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Config Change via Pushbuttons";
            // 
            // textBoxConfigLocked
            // 
            this.textBoxConfigLocked.Location = new System.Drawing.Point(15, 19);
            this.textBoxConfigLocked.Name = "textBoxConfigLocked";
            this.textBoxConfigLocked.ReadOnly = true;
            this.textBoxConfigLocked.Size = new System.Drawing.Size(100, 20);
            this.textBoxConfigLocked.TabIndex = 0;
            this.textBoxConfigLocked.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.textBoxConfigChannelTag);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.textBoxConfigBackplaneTag);
            this.groupBox2.Location = new System.Drawing.Point(248, 301);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(265, 108);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Tags";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Channel Tag";
            // 
            // textBoxConfigChannelTag
            // 
            this.textBoxConfigChannelTag.Location = new System.Drawing.Point(101, 48);
            this.textBoxConfigChannelTag.MaxLength = 16;
            this.textBoxConfigChannelTag.Name = "textBoxConfigChannelTag";
            this.textBoxConfigChannelTag.Size = new System.Drawing.Size(146, 20);
            this.textBoxConfigChannelTag.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Backplane Tag";
            // 
            // textBoxConfigBackplaneTag
            // 
            this.textBoxConfigBackplaneTag.Location = new System.Drawing.Point(101, 22);
            this.textBoxConfigBackplaneTag.MaxLength = 16;
            this.textBoxConfigBackplaneTag.Name = "textBoxConfigBackplaneTag";
            this.textBoxConfigBackplaneTag.Size = new System.Drawing.Size(146, 20);
            this.textBoxConfigBackplaneTag.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.numericUpConfigHighRange);
            this.groupBox1.Controls.Add(this.labelConfigModuleType);
            this.groupBox1.Controls.Add(this.labelConfigHighRange);
            this.groupBox1.Controls.Add(this.comboBoxConfigModuleType);
            this.groupBox1.Controls.Add(this.comboBoxConfigFilterSettings);
            this.groupBox1.Controls.Add(this.labelConfigFilterSettings);
            this.groupBox1.Controls.Add(this.comboBoxConfigLfdOperation);
            this.groupBox1.Controls.Add(this.labelConfigLfdOperation);
            this.groupBox1.Controls.Add(this.numericUpConfigLowRange);
            this.groupBox1.Controls.Add(this.labelConfigHazType);
            this.groupBox1.Controls.Add(this.labelConfigLowRange);
            this.groupBox1.Controls.Add(this.comboBoxConfigHazType);
            this.groupBox1.Controls.Add(this.numericUpConfigOffThreshold);
            this.groupBox1.Controls.Add(this.labelConfigSafeType);
            this.groupBox1.Controls.Add(this.labelConfigOffThreshold);
            this.groupBox1.Controls.Add(this.comboBoxConfigSafeType);
            this.groupBox1.Controls.Add(this.numericUpConfigOnThreshold);
            this.groupBox1.Controls.Add(this.labelConfigOnThreshold);
            this.groupBox1.Controls.Add(this.numericUpConfigInputVoltScale);
            this.groupBox1.Controls.Add(this.labelConfigInputVoltScale);
            this.groupBox1.Controls.Add(this.numericUpConfigSafeSupply);
            this.groupBox1.Controls.Add(this.labelConfigSafeSupply);
            this.groupBox1.Controls.Add(this.numericUpConfigHazSupply);
            this.groupBox1.Controls.Add(this.textBoxConfigBase);
            this.groupBox1.Controls.Add(this.labelConfigHazSupply);
            this.groupBox1.Location = new System.Drawing.Point(10, 45);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 364);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Configuration";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 18);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(58, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Base Type";
            // 
            // numericUpConfigHighRange
            // 
            this.numericUpConfigHighRange.Location = new System.Drawing.Point(101, 334);
            this.numericUpConfigHighRange.Name = "numericUpConfigHighRange";
            this.numericUpConfigHighRange.Size = new System.Drawing.Size(120, 20);
            this.numericUpConfigHighRange.TabIndex = 25;
            this.numericUpConfigHighRange.ValueChanged += new System.EventHandler(this.numericUpDownHiLo_ValueChanged);
            // 
            // labelConfigModuleType
            // 
            this.labelConfigModuleType.AutoSize = true;
            this.labelConfigModuleType.Location = new System.Drawing.Point(8, 45);
            this.labelConfigModuleType.Name = "labelConfigModuleType";
            this.labelConfigModuleType.Size = new System.Drawing.Size(74, 13);
            this.labelConfigModuleType.TabIndex = 2;
            this.labelConfigModuleType.Text = "{ModuleType}";
            // 
            // labelConfigHighRange
            // 
            this.labelConfigHighRange.AutoSize = true;
            this.labelConfigHighRange.Location = new System.Drawing.Point(8, 336);
            this.labelConfigHighRange.Name = "labelConfigHighRange";
            this.labelConfigHighRange.Size = new System.Drawing.Size(69, 13);
            this.labelConfigHighRange.TabIndex = 24;
            this.labelConfigHighRange.Text = "{HighRange}";
            // 
            // comboBoxConfigModuleType
            // 
            this.comboBoxConfigModuleType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxConfigModuleType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxConfigModuleType.FormattingEnabled = true;
            this.comboBoxConfigModuleType.Location = new System.Drawing.Point(100, 42);
            this.comboBoxConfigModuleType.Name = "comboBoxConfigModuleType";
            this.comboBoxConfigModuleType.Size = new System.Drawing.Size(121, 21);
            this.comboBoxConfigModuleType.TabIndex = 3;
            this.comboBoxConfigModuleType.SelectedIndexChanged += new System.EventHandler(this.comboBoxConfigModuleType_SelectedIndexChanged);
            // 
            // comboBoxConfigFilterSettings
            // 
            this.comboBoxConfigFilterSettings.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxConfigFilterSettings.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxConfigFilterSettings.FormattingEnabled = true;
            this.comboBoxConfigFilterSettings.Location = new System.Drawing.Point(100, 123);
            this.comboBoxConfigFilterSettings.Name = "comboBoxConfigFilterSettings";
            this.comboBoxConfigFilterSettings.Size = new System.Drawing.Size(121, 21);
            this.comboBoxConfigFilterSettings.TabIndex = 11;
            this.comboBoxConfigFilterSettings.SelectedIndexChanged += new System.EventHandler(this.comboBoxConfigFilterSettings_SelectedIndexChanged);
            // 
            // labelConfigFilterSettings
            // 
            this.labelConfigFilterSettings.AutoSize = true;
            this.labelConfigFilterSettings.Location = new System.Drawing.Point(8, 126);
            this.labelConfigFilterSettings.Name = "labelConfigFilterSettings";
            this.labelConfigFilterSettings.Size = new System.Drawing.Size(75, 13);
            this.labelConfigFilterSettings.TabIndex = 10;
            this.labelConfigFilterSettings.Text = "{FilterSettings}";
            // 
            // comboBoxConfigLfdOperation
            // 
            this.comboBoxConfigLfdOperation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxConfigLfdOperation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxConfigLfdOperation.FormattingEnabled = true;
            this.comboBoxConfigLfdOperation.Location = new System.Drawing.Point(100, 150);
            this.comboBoxConfigLfdOperation.Name = "comboBoxConfigLfdOperation";
            this.comboBoxConfigLfdOperation.Size = new System.Drawing.Size(121, 21);
            this.comboBoxConfigLfdOperation.TabIndex = 9;
            // 
            // labelConfigLfdOperation
            // 
            this.labelConfigLfdOperation.AutoSize = true;
            this.labelConfigLfdOperation.Location = new System.Drawing.Point(8, 153);
            this.labelConfigLfdOperation.Name = "labelConfigLfdOperation";
            this.labelConfigLfdOperation.Size = new System.Drawing.Size(76, 13);
            this.labelConfigLfdOperation.TabIndex = 8;
            this.labelConfigLfdOperation.Text = "{LfdOperation}";
            // 
            // numericUpConfigLowRange
            // 
            this.numericUpConfigLowRange.Location = new System.Drawing.Point(101, 308);
            this.numericUpConfigLowRange.Name = "numericUpConfigLowRange";
            this.numericUpConfigLowRange.Size = new System.Drawing.Size(120, 20);
            this.numericUpConfigLowRange.TabIndex = 23;
            this.numericUpConfigLowRange.ValueChanged += new System.EventHandler(this.numericUpDownHiLo_ValueChanged);
            // 
            // labelConfigHazType
            // 
            this.labelConfigHazType.AutoSize = true;
            this.labelConfigHazType.Location = new System.Drawing.Point(8, 72);
            this.labelConfigHazType.Name = "labelConfigHazType";
            this.labelConfigHazType.Size = new System.Drawing.Size(58, 13);
            this.labelConfigHazType.TabIndex = 4;
            this.labelConfigHazType.Text = "{HazType}";
            // 
            // labelConfigLowRange
            // 
            this.labelConfigLowRange.AutoSize = true;
            this.labelConfigLowRange.Location = new System.Drawing.Point(8, 310);
            this.labelConfigLowRange.Name = "labelConfigLowRange";
            this.labelConfigLowRange.Size = new System.Drawing.Size(67, 13);
            this.labelConfigLowRange.TabIndex = 22;
            this.labelConfigLowRange.Text = "{LowRange}";
            // 
            // comboBoxConfigHazType
            // 
            this.comboBoxConfigHazType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxConfigHazType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxConfigHazType.FormattingEnabled = true;
            this.comboBoxConfigHazType.Location = new System.Drawing.Point(100, 69);
            this.comboBoxConfigHazType.Name = "comboBoxConfigHazType";
            this.comboBoxConfigHazType.Size = new System.Drawing.Size(121, 21);
            this.comboBoxConfigHazType.TabIndex = 5;
            this.comboBoxConfigHazType.SelectedIndexChanged += new System.EventHandler(this.comboBoxConfigHazType_SelectedIndexChanged);
            // 
            // numericUpConfigOffThreshold
            // 
            this.numericUpConfigOffThreshold.Location = new System.Drawing.Point(101, 282);
            this.numericUpConfigOffThreshold.Name = "numericUpConfigOffThreshold";
            this.numericUpConfigOffThreshold.Size = new System.Drawing.Size(120, 20);
            this.numericUpConfigOffThreshold.TabIndex = 21;
            this.numericUpConfigOffThreshold.ValueChanged += new System.EventHandler(this.numericUpDownHiLo_ValueChanged);
            // 
            // labelConfigSafeType
            // 
            this.labelConfigSafeType.AutoSize = true;
            this.labelConfigSafeType.Location = new System.Drawing.Point(8, 99);
            this.labelConfigSafeType.Name = "labelConfigSafeType";
            this.labelConfigSafeType.Size = new System.Drawing.Size(61, 13);
            this.labelConfigSafeType.TabIndex = 6;
            this.labelConfigSafeType.Text = "{SafeType}";
            // 
            // labelConfigOffThreshold
            // 
            this.labelConfigOffThreshold.AutoSize = true;
            this.labelConfigOffThreshold.Location = new System.Drawing.Point(8, 284);
            this.labelConfigOffThreshold.Name = "labelConfigOffThreshold";
            this.labelConfigOffThreshold.Size = new System.Drawing.Size(76, 13);
            this.labelConfigOffThreshold.TabIndex = 20;
            this.labelConfigOffThreshold.Text = "{OffThreshold}";
            // 
            // comboBoxConfigSafeType
            // 
            this.comboBoxConfigSafeType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBoxConfigSafeType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxConfigSafeType.FormattingEnabled = true;
            this.comboBoxConfigSafeType.Location = new System.Drawing.Point(100, 96);
            this.comboBoxConfigSafeType.Name = "comboBoxConfigSafeType";
            this.comboBoxConfigSafeType.Size = new System.Drawing.Size(121, 21);
            this.comboBoxConfigSafeType.TabIndex = 7;
            this.comboBoxConfigSafeType.SelectedIndexChanged += new System.EventHandler(this.comboBoxConfigSafeType_SelectedIndexChanged);
            // 
            // numericUpConfigOnThreshold
            // 
            this.numericUpConfigOnThreshold.Location = new System.Drawing.Point(102, 256);
            this.numericUpConfigOnThreshold.Name = "numericUpConfigOnThreshold";
            this.numericUpConfigOnThreshold.Size = new System.Drawing.Size(120, 20);
            this.numericUpConfigOnThreshold.TabIndex = 19;
            this.numericUpConfigOnThreshold.ValueChanged += new System.EventHandler(this.numericUpDownHiLo_ValueChanged);
            // 
            // labelConfigOnThreshold
            // 
            this.labelConfigOnThreshold.AutoSize = true;
            this.labelConfigOnThreshold.Location = new System.Drawing.Point(8, 258);
            this.labelConfigOnThreshold.Name = "labelConfigOnThreshold";
            this.labelConfigOnThreshold.Size = new System.Drawing.Size(76, 13);
            this.labelConfigOnThreshold.TabIndex = 18;
            this.labelConfigOnThreshold.Text = "{OnThreshold}";
            // 
            // numericUpConfigInputVoltScale
            // 
            this.numericUpConfigInputVoltScale.Location = new System.Drawing.Point(101, 230);
            this.numericUpConfigInputVoltScale.Name = "numericUpConfigInputVoltScale";
            this.numericUpConfigInputVoltScale.Size = new System.Drawing.Size(120, 20);
            this.numericUpConfigInputVoltScale.TabIndex = 17;
            this.numericUpConfigInputVoltScale.ValueChanged += new System.EventHandler(this.numericUpConfigInputVoltScale_ValueChanged);
            // 
            // labelConfigInputVoltScale
            // 
            this.labelConfigInputVoltScale.AutoSize = true;
            this.labelConfigInputVoltScale.Location = new System.Drawing.Point(8, 232);
            this.labelConfigInputVoltScale.Name = "labelConfigInputVoltScale";
            this.labelConfigInputVoltScale.Size = new System.Drawing.Size(84, 13);
            this.labelConfigInputVoltScale.TabIndex = 16;
            this.labelConfigInputVoltScale.Text = "{InputVoltScale}";
            // 
            // numericUpConfigSafeSupply
            // 
            this.numericUpConfigSafeSupply.Location = new System.Drawing.Point(102, 204);
            this.numericUpConfigSafeSupply.Name = "numericUpConfigSafeSupply";
            this.numericUpConfigSafeSupply.Size = new System.Drawing.Size(120, 20);
            this.numericUpConfigSafeSupply.TabIndex = 15;
            // 
            // labelConfigSafeSupply
            // 
            this.labelConfigSafeSupply.AutoSize = true;
            this.labelConfigSafeSupply.Location = new System.Drawing.Point(8, 206);
            this.labelConfigSafeSupply.Name = "labelConfigSafeSupply";
            this.labelConfigSafeSupply.Size = new System.Drawing.Size(76, 13);
            this.labelConfigSafeSupply.TabIndex = 14;
            this.labelConfigSafeSupply.Text = "{SafeSupplyV}";
            // 
            // numericUpConfigHazSupply
            // 
            this.numericUpConfigHazSupply.Location = new System.Drawing.Point(102, 178);
            this.numericUpConfigHazSupply.Name = "numericUpConfigHazSupply";
            this.numericUpConfigHazSupply.Size = new System.Drawing.Size(120, 20);
            this.numericUpConfigHazSupply.TabIndex = 13;
            // 
            // textBoxConfigBase
            // 
            this.textBoxConfigBase.Location = new System.Drawing.Point(100, 15);
            this.textBoxConfigBase.Name = "textBoxConfigBase";
            this.textBoxConfigBase.ReadOnly = true;
            this.textBoxConfigBase.Size = new System.Drawing.Size(121, 20);
            this.textBoxConfigBase.TabIndex = 1;
            this.textBoxConfigBase.TabStop = false;
            // 
            // labelConfigHazSupply
            // 
            this.labelConfigHazSupply.AutoSize = true;
            this.labelConfigHazSupply.Location = new System.Drawing.Point(8, 180);
            this.labelConfigHazSupply.Name = "labelConfigHazSupply";
            this.labelConfigHazSupply.Size = new System.Drawing.Size(73, 13);
            this.labelConfigHazSupply.TabIndex = 12;
            this.labelConfigHazSupply.Text = "{HazSupplyV}";
            // 
            // groupBoxConfigMisc
            // 
            this.groupBoxConfigMisc.Controls.Add(this.groupBoxConfigMiscNamur);
            this.groupBoxConfigMisc.Controls.Add(this.groupBoxConfigMiscTripDirection);
            this.groupBoxConfigMisc.Controls.Add(this.groupBoxConfigMiscSignalPolarity);
            this.groupBoxConfigMisc.Controls.Add(this.groupBoxConfigMisc1in2out);
            this.groupBoxConfigMisc.Controls.Add(this.groupBoxConfigMiscMode);
            this.groupBoxConfigMisc.Location = new System.Drawing.Point(248, 45);
            this.groupBoxConfigMisc.Name = "groupBoxConfigMisc";
            this.groupBoxConfigMisc.Size = new System.Drawing.Size(265, 250);
            this.groupBoxConfigMisc.TabIndex = 4;
            this.groupBoxConfigMisc.TabStop = false;
            this.groupBoxConfigMisc.Text = "Miscellaneous";
            // 
            // groupBoxConfigMiscNamur
            // 
            this.groupBoxConfigMiscNamur.Controls.Add(this.radioButtonConfigMiscNamurOn);
            this.groupBoxConfigMiscNamur.Controls.Add(this.radioButtonConfigMiscNamurOff);
            this.groupBoxConfigMiscNamur.Location = new System.Drawing.Point(15, 168);
            this.groupBoxConfigMiscNamur.Name = "groupBoxConfigMiscNamur";
            this.groupBoxConfigMiscNamur.Size = new System.Drawing.Size(107, 61);
            this.groupBoxConfigMiscNamur.TabIndex = 4;
            this.groupBoxConfigMiscNamur.TabStop = false;
            this.groupBoxConfigMiscNamur.Text = "{Namur}";
            // 
            // radioButtonConfigMiscNamurOn
            // 
            this.radioButtonConfigMiscNamurOn.AutoSize = true;
            this.radioButtonConfigMiscNamurOn.Location = new System.Drawing.Point(15, 39);
            this.radioButtonConfigMiscNamurOn.Name = "radioButtonConfigMiscNamurOn";
            this.radioButtonConfigMiscNamurOn.Size = new System.Drawing.Size(62, 17);
            this.radioButtonConfigMiscNamurOn.TabIndex = 1;
            this.radioButtonConfigMiscNamurOn.TabStop = true;
            this.radioButtonConfigMiscNamurOn.Text = "{optOn}";
            this.radioButtonConfigMiscNamurOn.UseVisualStyleBackColor = true;
            // 
            // radioButtonConfigMiscNamurOff
            // 
            this.radioButtonConfigMiscNamurOff.AutoSize = true;
            this.radioButtonConfigMiscNamurOff.Location = new System.Drawing.Point(15, 16);
            this.radioButtonConfigMiscNamurOff.Name = "radioButtonConfigMiscNamurOff";
            this.radioButtonConfigMiscNamurOff.Size = new System.Drawing.Size(62, 17);
            this.radioButtonConfigMiscNamurOff.TabIndex = 0;
            this.radioButtonConfigMiscNamurOff.TabStop = true;
            this.radioButtonConfigMiscNamurOff.Text = "{optOff}";
            this.radioButtonConfigMiscNamurOff.UseVisualStyleBackColor = true;
            // 
            // groupBoxConfigMiscTripDirection
            // 
            this.groupBoxConfigMiscTripDirection.Controls.Add(this.radioButtonConfigMiscTripDirectionOn);
            this.groupBoxConfigMiscTripDirection.Controls.Add(this.radioButtonConfigMiscTripDirectionOff);
            this.groupBoxConfigMiscTripDirection.Location = new System.Drawing.Point(140, 94);
            this.groupBoxConfigMiscTripDirection.Name = "groupBoxConfigMiscTripDirection";
            this.groupBoxConfigMiscTripDirection.Size = new System.Drawing.Size(107, 61);
            this.groupBoxConfigMiscTripDirection.TabIndex = 3;
            this.groupBoxConfigMiscTripDirection.TabStop = false;
            this.groupBoxConfigMiscTripDirection.Text = "{TripDirection}";
            // 
            // radioButtonConfigMiscTripDirectionOn
            // 
            this.radioButtonConfigMiscTripDirectionOn.AutoSize = true;
            this.radioButtonConfigMiscTripDirectionOn.Location = new System.Drawing.Point(15, 39);
            this.radioButtonConfigMiscTripDirectionOn.Name = "radioButtonConfigMiscTripDirectionOn";
            this.radioButtonConfigMiscTripDirectionOn.Size = new System.Drawing.Size(62, 17);
            this.radioButtonConfigMiscTripDirectionOn.TabIndex = 1;
            this.radioButtonConfigMiscTripDirectionOn.TabStop = true;
            this.radioButtonConfigMiscTripDirectionOn.Text = "{optOn}";
            this.radioButtonConfigMiscTripDirectionOn.UseVisualStyleBackColor = true;
            // 
            // radioButtonConfigMiscTripDirectionOff
            // 
            this.radioButtonConfigMiscTripDirectionOff.AutoSize = true;
            this.radioButtonConfigMiscTripDirectionOff.Location = new System.Drawing.Point(15, 16);
            this.radioButtonConfigMiscTripDirectionOff.Name = "radioButtonConfigMiscTripDirectionOff";
            this.radioButtonConfigMiscTripDirectionOff.Size = new System.Drawing.Size(62, 17);
            this.radioButtonConfigMiscTripDirectionOff.TabIndex = 0;
            this.radioButtonConfigMiscTripDirectionOff.TabStop = true;
            this.radioButtonConfigMiscTripDirectionOff.Text = "{optOff}";
            this.radioButtonConfigMiscTripDirectionOff.UseVisualStyleBackColor = true;
            // 
            // groupBoxConfigMiscSignalPolarity
            // 
            this.groupBoxConfigMiscSignalPolarity.Controls.Add(this.radioButtonConfigMiscSignalPolarityOn);
            this.groupBoxConfigMiscSignalPolarity.Controls.Add(this.radioButtonConfigMiscSignalPolarityOff);
            this.groupBoxConfigMiscSignalPolarity.Location = new System.Drawing.Point(15, 94);
            this.groupBoxConfigMiscSignalPolarity.Name = "groupBoxConfigMiscSignalPolarity";
            this.groupBoxConfigMiscSignalPolarity.Size = new System.Drawing.Size(107, 61);
            this.groupBoxConfigMiscSignalPolarity.TabIndex = 2;
            this.groupBoxConfigMiscSignalPolarity.TabStop = false;
            this.groupBoxConfigMiscSignalPolarity.Text = "{SignalPolarity}";
            // 
            // radioButtonConfigMiscSignalPolarityOn
            // 
            this.radioButtonConfigMiscSignalPolarityOn.AutoSize = true;
            this.radioButtonConfigMiscSignalPolarityOn.Location = new System.Drawing.Point(15, 39);
            this.radioButtonConfigMiscSignalPolarityOn.Name = "radioButtonConfigMiscSignalPolarityOn";
            this.radioButtonConfigMiscSignalPolarityOn.Size = new System.Drawing.Size(62, 17);
            this.radioButtonConfigMiscSignalPolarityOn.TabIndex = 1;
            this.radioButtonConfigMiscSignalPolarityOn.TabStop = true;
            this.radioButtonConfigMiscSignalPolarityOn.Text = "{optOn}";
            this.radioButtonConfigMiscSignalPolarityOn.UseVisualStyleBackColor = true;
            // 
            // radioButtonConfigMiscSignalPolarityOff
            // 
            this.radioButtonConfigMiscSignalPolarityOff.AutoSize = true;
            this.radioButtonConfigMiscSignalPolarityOff.Location = new System.Drawing.Point(15, 16);
            this.radioButtonConfigMiscSignalPolarityOff.Name = "radioButtonConfigMiscSignalPolarityOff";
            this.radioButtonConfigMiscSignalPolarityOff.Size = new System.Drawing.Size(62, 17);
            this.radioButtonConfigMiscSignalPolarityOff.TabIndex = 0;
            this.radioButtonConfigMiscSignalPolarityOff.TabStop = true;
            this.radioButtonConfigMiscSignalPolarityOff.Text = "{optOff}";
            this.radioButtonConfigMiscSignalPolarityOff.UseVisualStyleBackColor = true;
            // 
            // groupBoxConfigMisc1in2out
            // 
            this.groupBoxConfigMisc1in2out.Controls.Add(this.radioButtonConfigMisc1in2outOn);
            this.groupBoxConfigMisc1in2out.Controls.Add(this.radioButtonConfigMisc1in2outOff);
            this.groupBoxConfigMisc1in2out.Location = new System.Drawing.Point(140, 20);
            this.groupBoxConfigMisc1in2out.Name = "groupBoxConfigMisc1in2out";
            this.groupBoxConfigMisc1in2out.Size = new System.Drawing.Size(107, 61);
            this.groupBoxConfigMisc1in2out.TabIndex = 1;
            this.groupBoxConfigMisc1in2out.TabStop = false;
            this.groupBoxConfigMisc1in2out.Text = "{1in2out}";
            // 
            // radioButtonConfigMisc1in2outOn
            // 
            this.radioButtonConfigMisc1in2outOn.AutoSize = true;
            this.radioButtonConfigMisc1in2outOn.Location = new System.Drawing.Point(15, 39);
            this.radioButtonConfigMisc1in2outOn.Name = "radioButtonConfigMisc1in2outOn";
            this.radioButtonConfigMisc1in2outOn.Size = new System.Drawing.Size(62, 17);
            this.radioButtonConfigMisc1in2outOn.TabIndex = 1;
            this.radioButtonConfigMisc1in2outOn.TabStop = true;
            this.radioButtonConfigMisc1in2outOn.Text = "{optOn}";
            this.radioButtonConfigMisc1in2outOn.UseVisualStyleBackColor = true;
            this.radioButtonConfigMisc1in2outOn.CheckedChanged += new System.EventHandler(this.radioButtonConfigMisc1in2outOn_CheckedChanged);
            // 
            // radioButtonConfigMisc1in2outOff
            // 
            this.radioButtonConfigMisc1in2outOff.AutoSize = true;
            this.radioButtonConfigMisc1in2outOff.Location = new System.Drawing.Point(15, 16);
            this.radioButtonConfigMisc1in2outOff.Name = "radioButtonConfigMisc1in2outOff";
            this.radioButtonConfigMisc1in2outOff.Size = new System.Drawing.Size(62, 17);
            this.radioButtonConfigMisc1in2outOff.TabIndex = 0;
            this.radioButtonConfigMisc1in2outOff.TabStop = true;
            this.radioButtonConfigMisc1in2outOff.Text = "{optOff}";
            this.radioButtonConfigMisc1in2outOff.UseVisualStyleBackColor = true;
            // 
            // groupBoxConfigMiscMode
            // 
            this.groupBoxConfigMiscMode.Controls.Add(this.radioButtonConfigMiscModeOn);
            this.groupBoxConfigMiscMode.Controls.Add(this.radioButtonConfigMiscModeOff);
            this.groupBoxConfigMiscMode.Location = new System.Drawing.Point(15, 20);
            this.groupBoxConfigMiscMode.Name = "groupBoxConfigMiscMode";
            this.groupBoxConfigMiscMode.Size = new System.Drawing.Size(107, 61);
            this.groupBoxConfigMiscMode.TabIndex = 0;
            this.groupBoxConfigMiscMode.TabStop = false;
            this.groupBoxConfigMiscMode.Text = "{Mode}";
            // 
            // radioButtonConfigMiscModeOn
            // 
            this.radioButtonConfigMiscModeOn.AutoSize = true;
            this.radioButtonConfigMiscModeOn.Location = new System.Drawing.Point(15, 39);
            this.radioButtonConfigMiscModeOn.Name = "radioButtonConfigMiscModeOn";
            this.radioButtonConfigMiscModeOn.Size = new System.Drawing.Size(62, 17);
            this.radioButtonConfigMiscModeOn.TabIndex = 1;
            this.radioButtonConfigMiscModeOn.TabStop = true;
            this.radioButtonConfigMiscModeOn.Text = "{optOn}";
            this.radioButtonConfigMiscModeOn.UseVisualStyleBackColor = true;
            this.radioButtonConfigMiscModeOn.CheckedChanged += new System.EventHandler(this.radioButtonConfigMiscModeOn_CheckedChanged);
            // 
            // radioButtonConfigMiscModeOff
            // 
            this.radioButtonConfigMiscModeOff.AutoSize = true;
            this.radioButtonConfigMiscModeOff.Location = new System.Drawing.Point(15, 16);
            this.radioButtonConfigMiscModeOff.Name = "radioButtonConfigMiscModeOff";
            this.radioButtonConfigMiscModeOff.Size = new System.Drawing.Size(62, 17);
            this.radioButtonConfigMiscModeOff.TabIndex = 0;
            this.radioButtonConfigMiscModeOff.TabStop = true;
            this.radioButtonConfigMiscModeOff.Text = "{optOff}";
            this.radioButtonConfigMiscModeOff.UseVisualStyleBackColor = true;
            // 
            // buttonConfigApply
            // 
            this.buttonConfigApply.Location = new System.Drawing.Point(638, 10);
            this.buttonConfigApply.Name = "buttonConfigApply";
            this.buttonConfigApply.Size = new System.Drawing.Size(75, 23);
            this.buttonConfigApply.TabIndex = 6;
            this.buttonConfigApply.Text = "&Apply";
            this.buttonConfigApply.UseVisualStyleBackColor = true;
            this.buttonConfigApply.Click += new System.EventHandler(this.buttonConfigApply_Click);
            // 
            // buttonConfigCancel
            // 
            this.buttonConfigCancel.Location = new System.Drawing.Point(730, 10);
            this.buttonConfigCancel.Name = "buttonConfigCancel";
            this.buttonConfigCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonConfigCancel.TabIndex = 0;
            this.buttonConfigCancel.Text = "&Cancel";
            this.buttonConfigCancel.UseVisualStyleBackColor = true;
            this.buttonConfigCancel.Click += new System.EventHandler(this.buttonConfigCancel_Click);
            // 
            // textBoxConfigChannel
            // 
            this.textBoxConfigChannel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxConfigChannel.Location = new System.Drawing.Point(10, 10);
            this.textBoxConfigChannel.Name = "textBoxConfigChannel";
            this.textBoxConfigChannel.ReadOnly = true;
            this.textBoxConfigChannel.Size = new System.Drawing.Size(232, 24);
            this.textBoxConfigChannel.TabIndex = 1;
            this.textBoxConfigChannel.TabStop = false;
            this.textBoxConfigChannel.Text = "{channel}";
            this.textBoxConfigChannel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabPageUpgrade
            // 
            this.tabPageUpgrade.Controls.Add(this.groupBox_AutoUpgrade);
            this.tabPageUpgrade.Controls.Add(this.groupBox_ManualUpgrade);
            this.tabPageUpgrade.Location = new System.Drawing.Point(4, 22);
            this.tabPageUpgrade.Name = "tabPageUpgrade";
            this.tabPageUpgrade.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUpgrade.Size = new System.Drawing.Size(823, 655);
            this.tabPageUpgrade.TabIndex = 6;
            this.tabPageUpgrade.Text = "Upgrade";
            this.tabPageUpgrade.UseVisualStyleBackColor = true;
            // 
            // groupBox_AutoUpgrade
            // 
            this.groupBox_AutoUpgrade.Controls.Add(this.pictureBox_UpgradeWarning);
            this.groupBox_AutoUpgrade.Controls.Add(this.textBox_UpgradeWarning);
            this.groupBox_AutoUpgrade.Controls.Add(this.checkBox_UpgradeAutoOverride);
            this.groupBox_AutoUpgrade.Controls.Add(this.checkBox_UpgradeAutoVerify);
            this.groupBox_AutoUpgrade.Controls.Add(this.button_UpgradeAuto);
            this.groupBox_AutoUpgrade.Controls.Add(this.textBoxUpgradeRetries);
            this.groupBox_AutoUpgrade.Controls.Add(this.label58);
            this.groupBox_AutoUpgrade.Location = new System.Drawing.Point(16, 16);
            this.groupBox_AutoUpgrade.Name = "groupBox_AutoUpgrade";
            this.groupBox_AutoUpgrade.Size = new System.Drawing.Size(254, 256);
            this.groupBox_AutoUpgrade.TabIndex = 1;
            this.groupBox_AutoUpgrade.TabStop = false;
            this.groupBox_AutoUpgrade.Text = "Auto Firmware Uprgade";
            // 
            // pictureBox_UpgradeWarning
            // 
            this.pictureBox_UpgradeWarning.Location = new System.Drawing.Point(17, 28);
            this.pictureBox_UpgradeWarning.Name = "pictureBox_UpgradeWarning";
            this.pictureBox_UpgradeWarning.Size = new System.Drawing.Size(42, 42);
            this.pictureBox_UpgradeWarning.TabIndex = 3;
            this.pictureBox_UpgradeWarning.TabStop = false;
            // 
            // textBox_UpgradeWarning
            // 
            this.textBox_UpgradeWarning.AcceptsReturn = true;
            this.textBox_UpgradeWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_UpgradeWarning.Location = new System.Drawing.Point(14, 79);
            this.textBox_UpgradeWarning.Multiline = true;
            this.textBox_UpgradeWarning.Name = "textBox_UpgradeWarning";
            this.textBox_UpgradeWarning.ReadOnly = true;
            this.textBox_UpgradeWarning.Size = new System.Drawing.Size(223, 102);
            this.textBox_UpgradeWarning.TabIndex = 0;
            // 
            // checkBox_UpgradeAutoOverride
            // 
            this.checkBox_UpgradeAutoOverride.AutoSize = true;
            this.checkBox_UpgradeAutoOverride.Location = new System.Drawing.Point(86, 190);
            this.checkBox_UpgradeAutoOverride.Name = "checkBox_UpgradeAutoOverride";
            this.checkBox_UpgradeAutoOverride.Size = new System.Drawing.Size(104, 17);
            this.checkBox_UpgradeAutoOverride.TabIndex = 2;
            this.checkBox_UpgradeAutoOverride.Text = "Override Version";
            this.checkBox_UpgradeAutoOverride.UseVisualStyleBackColor = true;
            this.checkBox_UpgradeAutoOverride.Visible = false;
            // 
            // checkBox_UpgradeAutoVerify
            // 
            this.checkBox_UpgradeAutoVerify.AutoSize = true;
            this.checkBox_UpgradeAutoVerify.Location = new System.Drawing.Point(16, 190);
            this.checkBox_UpgradeAutoVerify.Name = "checkBox_UpgradeAutoVerify";
            this.checkBox_UpgradeAutoVerify.Size = new System.Drawing.Size(52, 17);
            this.checkBox_UpgradeAutoVerify.TabIndex = 1;
            this.checkBox_UpgradeAutoVerify.Text = "Verify";
            this.checkBox_UpgradeAutoVerify.UseVisualStyleBackColor = true;
            // 
            // button_UpgradeAuto
            // 
            this.button_UpgradeAuto.Location = new System.Drawing.Point(158, 217);
            this.button_UpgradeAuto.Name = "button_UpgradeAuto";
            this.button_UpgradeAuto.Size = new System.Drawing.Size(79, 23);
            this.button_UpgradeAuto.TabIndex = 5;
            this.button_UpgradeAuto.Text = "Upgrade...";
            this.button_UpgradeAuto.UseVisualStyleBackColor = true;
            this.button_UpgradeAuto.Click += new System.EventHandler(this.button_UpgradeAuto_Click);
            // 
            // textBoxUpgradeRetries
            // 
            this.textBoxUpgradeRetries.Enabled = false;
            this.textBoxUpgradeRetries.Location = new System.Drawing.Point(60, 219);
            this.textBoxUpgradeRetries.Name = "textBoxUpgradeRetries";
            this.textBoxUpgradeRetries.Size = new System.Drawing.Size(77, 20);
            this.textBoxUpgradeRetries.TabIndex = 4;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(14, 223);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(40, 13);
            this.label58.TabIndex = 3;
            this.label58.Text = "Retries";
            // 
            // groupBox_ManualUpgrade
            // 
            this.groupBox_ManualUpgrade.Controls.Add(this.checkBox_UpgradeBootDetectAll);
            this.groupBox_ManualUpgrade.Controls.Add(this.textBoxUpgradeModuleId);
            this.groupBox_ManualUpgrade.Controls.Add(this.label78);
            this.groupBox_ManualUpgrade.Controls.Add(this.textBoxUpgradeBootModuleId);
            this.groupBox_ManualUpgrade.Controls.Add(this.label71);
            this.groupBox_ManualUpgrade.Controls.Add(this.textBoxUpgradeTotalRetries);
            this.groupBox_ManualUpgrade.Controls.Add(this.label61);
            this.groupBox_ManualUpgrade.Controls.Add(this.button_UpgradeManualUpgradeBoot);
            this.groupBox_ManualUpgrade.Controls.Add(this.button_UpgradeManualDetectBoot);
            this.groupBox_ManualUpgrade.Controls.Add(this.textBoxUpgradeBootVersion);
            this.groupBox_ManualUpgrade.Controls.Add(this.label70);
            this.groupBox_ManualUpgrade.Controls.Add(this.checkBox_UpgradeManualVerify);
            this.groupBox_ManualUpgrade.Controls.Add(this.textBoxUpgradeVersion);
            this.groupBox_ManualUpgrade.Controls.Add(this.label62);
            this.groupBox_ManualUpgrade.Controls.Add(this.groupBox11);
            this.groupBox_ManualUpgrade.Controls.Add(this.button_UpgradeManualUpgrade);
            this.groupBox_ManualUpgrade.Location = new System.Drawing.Point(290, 16);
            this.groupBox_ManualUpgrade.Name = "groupBox_ManualUpgrade";
            this.groupBox_ManualUpgrade.Size = new System.Drawing.Size(380, 256);
            this.groupBox_ManualUpgrade.TabIndex = 0;
            this.groupBox_ManualUpgrade.TabStop = false;
            this.groupBox_ManualUpgrade.Text = "Manual Firmware Upgrade";
            // 
            // checkBox_UpgradeBootDetectAll
            // 
            this.checkBox_UpgradeBootDetectAll.AutoSize = true;
            this.checkBox_UpgradeBootDetectAll.Location = new System.Drawing.Point(201, 193);
            this.checkBox_UpgradeBootDetectAll.Name = "checkBox_UpgradeBootDetectAll";
            this.checkBox_UpgradeBootDetectAll.Size = new System.Drawing.Size(37, 17);
            this.checkBox_UpgradeBootDetectAll.TabIndex = 18;
            this.checkBox_UpgradeBootDetectAll.Text = "All";
            this.checkBox_UpgradeBootDetectAll.UseVisualStyleBackColor = true;
            // 
            // textBoxUpgradeModuleId
            // 
            this.textBoxUpgradeModuleId.Enabled = false;
            this.textBoxUpgradeModuleId.Location = new System.Drawing.Point(108, 153);
            this.textBoxUpgradeModuleId.Name = "textBoxUpgradeModuleId";
            this.textBoxUpgradeModuleId.Size = new System.Drawing.Size(77, 20);
            this.textBoxUpgradeModuleId.TabIndex = 17;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(17, 156);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(73, 13);
            this.label78.TabIndex = 16;
            this.label78.Text = "App ModuleId";
            // 
            // textBoxUpgradeBootModuleId
            // 
            this.textBoxUpgradeBootModuleId.Enabled = false;
            this.textBoxUpgradeBootModuleId.Location = new System.Drawing.Point(289, 153);
            this.textBoxUpgradeBootModuleId.Name = "textBoxUpgradeBootModuleId";
            this.textBoxUpgradeBootModuleId.Size = new System.Drawing.Size(77, 20);
            this.textBoxUpgradeBootModuleId.TabIndex = 15;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(198, 156);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(76, 13);
            this.label71.TabIndex = 14;
            this.label71.Text = "Boot ModuleId";
            // 
            // textBoxUpgradeTotalRetries
            // 
            this.textBoxUpgradeTotalRetries.Enabled = false;
            this.textBoxUpgradeTotalRetries.Location = new System.Drawing.Point(108, 179);
            this.textBoxUpgradeTotalRetries.Name = "textBoxUpgradeTotalRetries";
            this.textBoxUpgradeTotalRetries.Size = new System.Drawing.Size(77, 20);
            this.textBoxUpgradeTotalRetries.TabIndex = 7;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(17, 183);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(67, 13);
            this.label61.TabIndex = 6;
            this.label61.Text = "Total Retries";
            // 
            // button_UpgradeManualUpgradeBoot
            // 
            this.button_UpgradeManualUpgradeBoot.Location = new System.Drawing.Point(265, 218);
            this.button_UpgradeManualUpgradeBoot.Name = "button_UpgradeManualUpgradeBoot";
            this.button_UpgradeManualUpgradeBoot.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.button_UpgradeManualUpgradeBoot.Size = new System.Drawing.Size(101, 23);
            this.button_UpgradeManualUpgradeBoot.TabIndex = 13;
            this.button_UpgradeManualUpgradeBoot.Text = "Upgrade Boots...";
            this.button_UpgradeManualUpgradeBoot.UseVisualStyleBackColor = true;
            this.button_UpgradeManualUpgradeBoot.Click += new System.EventHandler(this.button_UpgradeManualUpgradeBoot_Click);
            // 
            // button_UpgradeManualDetectBoot
            // 
            this.button_UpgradeManualDetectBoot.Location = new System.Drawing.Point(265, 189);
            this.button_UpgradeManualDetectBoot.Name = "button_UpgradeManualDetectBoot";
            this.button_UpgradeManualDetectBoot.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.button_UpgradeManualDetectBoot.Size = new System.Drawing.Size(101, 23);
            this.button_UpgradeManualDetectBoot.TabIndex = 12;
            this.button_UpgradeManualDetectBoot.Text = "Detect Boots...";
            this.button_UpgradeManualDetectBoot.UseVisualStyleBackColor = true;
            this.button_UpgradeManualDetectBoot.Click += new System.EventHandler(this.button_UpgradeManualDetectBoot_Click);
            // 
            // textBoxUpgradeBootVersion
            // 
            this.textBoxUpgradeBootVersion.Enabled = false;
            this.textBoxUpgradeBootVersion.Location = new System.Drawing.Point(289, 127);
            this.textBoxUpgradeBootVersion.Name = "textBoxUpgradeBootVersion";
            this.textBoxUpgradeBootVersion.Size = new System.Drawing.Size(77, 20);
            this.textBoxUpgradeBootVersion.TabIndex = 9;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(198, 130);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(67, 13);
            this.label70.TabIndex = 8;
            this.label70.Text = "Boot Version";
            // 
            // checkBox_UpgradeManualVerify
            // 
            this.checkBox_UpgradeManualVerify.AutoSize = true;
            this.checkBox_UpgradeManualVerify.Location = new System.Drawing.Point(20, 221);
            this.checkBox_UpgradeManualVerify.Name = "checkBox_UpgradeManualVerify";
            this.checkBox_UpgradeManualVerify.Size = new System.Drawing.Size(52, 17);
            this.checkBox_UpgradeManualVerify.TabIndex = 10;
            this.checkBox_UpgradeManualVerify.Text = "Verify";
            this.checkBox_UpgradeManualVerify.UseVisualStyleBackColor = true;
            // 
            // textBoxUpgradeVersion
            // 
            this.textBoxUpgradeVersion.Enabled = false;
            this.textBoxUpgradeVersion.Location = new System.Drawing.Point(108, 127);
            this.textBoxUpgradeVersion.Name = "textBoxUpgradeVersion";
            this.textBoxUpgradeVersion.Size = new System.Drawing.Size(77, 20);
            this.textBoxUpgradeVersion.TabIndex = 7;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(17, 130);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(64, 13);
            this.label62.TabIndex = 6;
            this.label62.Text = "App Version";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.radioButtonUpgradeFirmwardHaz);
            this.groupBox11.Controls.Add(this.radioButtonUpgradeFirmwardSafe);
            this.groupBox11.Controls.Add(this.radioButtonUpgradeFirmwardAcm);
            this.groupBox11.Controls.Add(this.textBoxUpgradeNode);
            this.groupBox11.Controls.Add(this.label57);
            this.groupBox11.Controls.Add(this.numericUpDownUpgradeChannel);
            this.groupBox11.Controls.Add(this.label60);
            this.groupBox11.Location = new System.Drawing.Point(20, 22);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(245, 93);
            this.groupBox11.TabIndex = 0;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Processor";
            // 
            // radioButtonUpgradeFirmwardHaz
            // 
            this.radioButtonUpgradeFirmwardHaz.AutoSize = true;
            this.radioButtonUpgradeFirmwardHaz.Location = new System.Drawing.Point(12, 42);
            this.radioButtonUpgradeFirmwardHaz.Name = "radioButtonUpgradeFirmwardHaz";
            this.radioButtonUpgradeFirmwardHaz.Size = new System.Drawing.Size(44, 17);
            this.radioButtonUpgradeFirmwardHaz.TabIndex = 1;
            this.radioButtonUpgradeFirmwardHaz.Text = "Haz";
            this.radioButtonUpgradeFirmwardHaz.UseVisualStyleBackColor = true;
            this.radioButtonUpgradeFirmwardHaz.CheckedChanged += new System.EventHandler(this.controlUpgradeProcessor_Changed);
            // 
            // radioButtonUpgradeFirmwardSafe
            // 
            this.radioButtonUpgradeFirmwardSafe.AutoSize = true;
            this.radioButtonUpgradeFirmwardSafe.Checked = true;
            this.radioButtonUpgradeFirmwardSafe.Location = new System.Drawing.Point(12, 19);
            this.radioButtonUpgradeFirmwardSafe.Name = "radioButtonUpgradeFirmwardSafe";
            this.radioButtonUpgradeFirmwardSafe.Size = new System.Drawing.Size(47, 17);
            this.radioButtonUpgradeFirmwardSafe.TabIndex = 0;
            this.radioButtonUpgradeFirmwardSafe.TabStop = true;
            this.radioButtonUpgradeFirmwardSafe.Text = "Safe";
            this.radioButtonUpgradeFirmwardSafe.UseVisualStyleBackColor = true;
            this.radioButtonUpgradeFirmwardSafe.CheckedChanged += new System.EventHandler(this.controlUpgradeProcessor_Changed);
            // 
            // radioButtonUpgradeFirmwardAcm
            // 
            this.radioButtonUpgradeFirmwardAcm.AutoSize = true;
            this.radioButtonUpgradeFirmwardAcm.Location = new System.Drawing.Point(12, 65);
            this.radioButtonUpgradeFirmwardAcm.Name = "radioButtonUpgradeFirmwardAcm";
            this.radioButtonUpgradeFirmwardAcm.Size = new System.Drawing.Size(48, 17);
            this.radioButtonUpgradeFirmwardAcm.TabIndex = 2;
            this.radioButtonUpgradeFirmwardAcm.Text = "ACM";
            this.radioButtonUpgradeFirmwardAcm.UseVisualStyleBackColor = true;
            this.radioButtonUpgradeFirmwardAcm.CheckedChanged += new System.EventHandler(this.controlUpgradeProcessor_Changed);
            // 
            // textBoxUpgradeNode
            // 
            this.textBoxUpgradeNode.Enabled = false;
            this.textBoxUpgradeNode.Location = new System.Drawing.Point(154, 50);
            this.textBoxUpgradeNode.Name = "textBoxUpgradeNode";
            this.textBoxUpgradeNode.Size = new System.Drawing.Size(77, 20);
            this.textBoxUpgradeNode.TabIndex = 5;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(65, 53);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(74, 13);
            this.label57.TabIndex = 4;
            this.label57.Text = "Node Address";
            // 
            // numericUpDownUpgradeChannel
            // 
            this.numericUpDownUpgradeChannel.Location = new System.Drawing.Point(154, 19);
            this.numericUpDownUpgradeChannel.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDownUpgradeChannel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownUpgradeChannel.Name = "numericUpDownUpgradeChannel";
            this.numericUpDownUpgradeChannel.Size = new System.Drawing.Size(77, 20);
            this.numericUpDownUpgradeChannel.TabIndex = 2;
            this.numericUpDownUpgradeChannel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownUpgradeChannel.ValueChanged += new System.EventHandler(this.controlUpgradeChannel_Changed);
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(65, 21);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(46, 13);
            this.label60.TabIndex = 1;
            this.label60.Text = "Channel";
            // 
            // button_UpgradeManualUpgrade
            // 
            this.button_UpgradeManualUpgrade.Location = new System.Drawing.Point(84, 217);
            this.button_UpgradeManualUpgrade.Name = "button_UpgradeManualUpgrade";
            this.button_UpgradeManualUpgrade.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.button_UpgradeManualUpgrade.Size = new System.Drawing.Size(101, 23);
            this.button_UpgradeManualUpgrade.TabIndex = 11;
            this.button_UpgradeManualUpgrade.Text = "Upgrade App...";
            this.button_UpgradeManualUpgrade.UseVisualStyleBackColor = true;
            this.button_UpgradeManualUpgrade.Click += new System.EventHandler(this.button_UpgradeManualUpgrade_Click);
            // 
            // tabPageEng
            // 
            this.tabPageEng.Controls.Add(this.groupBox13);
            this.tabPageEng.Controls.Add(this.groupBox10);
            this.tabPageEng.Controls.Add(this.groupBox7);
            this.tabPageEng.Controls.Add(this.groupBox6);
            this.tabPageEng.Controls.Add(this.groupBox5);
            this.tabPageEng.Controls.Add(this.groupBox4);
            this.tabPageEng.Controls.Add(this.buttonEngEraseErrors);
            this.tabPageEng.Controls.Add(this.buttonEngResetModule);
            this.tabPageEng.Controls.Add(this.groupBoxEngIdent);
            this.tabPageEng.Controls.Add(this.groupBoxEngStatus);
            this.tabPageEng.Controls.Add(this.buttonEngApply);
            this.tabPageEng.Controls.Add(this.buttonEngScan);
            this.tabPageEng.Controls.Add(this.textBoxEngChannel);
            this.tabPageEng.Location = new System.Drawing.Point(4, 22);
            this.tabPageEng.Name = "tabPageEng";
            this.tabPageEng.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEng.Size = new System.Drawing.Size(823, 655);
            this.tabPageEng.TabIndex = 4;
            this.tabPageEng.Text = "Engineer";
            this.tabPageEng.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.textBoxEngRxRetryModFail);
            this.groupBox13.Controls.Add(this.label72);
            this.groupBox13.Controls.Add(this.textBoxEngTxRetryModFail);
            this.groupBox13.Controls.Add(this.label73);
            this.groupBox13.Controls.Add(this.textBoxEngRxRetryMod2);
            this.groupBox13.Controls.Add(this.textBoxEngRxRetryMod1);
            this.groupBox13.Controls.Add(this.textBoxEngTxRetryMod2);
            this.groupBox13.Controls.Add(this.textBoxEngTxRetryMod1);
            this.groupBox13.Controls.Add(this.label74);
            this.groupBox13.Controls.Add(this.label75);
            this.groupBox13.Controls.Add(this.label76);
            this.groupBox13.Controls.Add(this.label77);
            this.groupBox13.Location = new System.Drawing.Point(267, 331);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(498, 109);
            this.groupBox13.TabIndex = 18;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Comms Errors (This Module)";
            // 
            // textBoxEngRxRetryModFail
            // 
            this.textBoxEngRxRetryModFail.Location = new System.Drawing.Point(385, 76);
            this.textBoxEngRxRetryModFail.Name = "textBoxEngRxRetryModFail";
            this.textBoxEngRxRetryModFail.ReadOnly = true;
            this.textBoxEngRxRetryModFail.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngRxRetryModFail.TabIndex = 11;
            this.textBoxEngRxRetryModFail.TabStop = false;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(263, 79);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(67, 13);
            this.label72.TabIndex = 10;
            this.label72.Text = "Rx Retry Fail";
            // 
            // textBoxEngTxRetryModFail
            // 
            this.textBoxEngTxRetryModFail.Location = new System.Drawing.Point(128, 76);
            this.textBoxEngTxRetryModFail.Name = "textBoxEngTxRetryModFail";
            this.textBoxEngTxRetryModFail.ReadOnly = true;
            this.textBoxEngTxRetryModFail.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngTxRetryModFail.TabIndex = 5;
            this.textBoxEngTxRetryModFail.TabStop = false;
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(6, 79);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(66, 13);
            this.label73.TabIndex = 4;
            this.label73.Text = "Tx Retry Fail";
            // 
            // textBoxEngRxRetryMod2
            // 
            this.textBoxEngRxRetryMod2.Location = new System.Drawing.Point(385, 50);
            this.textBoxEngRxRetryMod2.Name = "textBoxEngRxRetryMod2";
            this.textBoxEngRxRetryMod2.ReadOnly = true;
            this.textBoxEngRxRetryMod2.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngRxRetryMod2.TabIndex = 9;
            this.textBoxEngRxRetryMod2.TabStop = false;
            // 
            // textBoxEngRxRetryMod1
            // 
            this.textBoxEngRxRetryMod1.Location = new System.Drawing.Point(385, 24);
            this.textBoxEngRxRetryMod1.Name = "textBoxEngRxRetryMod1";
            this.textBoxEngRxRetryMod1.ReadOnly = true;
            this.textBoxEngRxRetryMod1.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngRxRetryMod1.TabIndex = 7;
            this.textBoxEngRxRetryMod1.TabStop = false;
            // 
            // textBoxEngTxRetryMod2
            // 
            this.textBoxEngTxRetryMod2.Location = new System.Drawing.Point(128, 50);
            this.textBoxEngTxRetryMod2.Name = "textBoxEngTxRetryMod2";
            this.textBoxEngTxRetryMod2.ReadOnly = true;
            this.textBoxEngTxRetryMod2.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngTxRetryMod2.TabIndex = 3;
            this.textBoxEngTxRetryMod2.TabStop = false;
            // 
            // textBoxEngTxRetryMod1
            // 
            this.textBoxEngTxRetryMod1.Location = new System.Drawing.Point(128, 24);
            this.textBoxEngTxRetryMod1.Name = "textBoxEngTxRetryMod1";
            this.textBoxEngTxRetryMod1.ReadOnly = true;
            this.textBoxEngTxRetryMod1.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngTxRetryMod1.TabIndex = 1;
            this.textBoxEngTxRetryMod1.TabStop = false;
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(263, 54);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(57, 13);
            this.label74.TabIndex = 8;
            this.label74.Text = "Rx Retry 2";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(263, 28);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(57, 13);
            this.label75.TabIndex = 6;
            this.label75.Text = "Rx Retry 1";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(6, 53);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(56, 13);
            this.label76.TabIndex = 2;
            this.label76.Text = "Tx Retry 2";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(6, 27);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(56, 13);
            this.label77.TabIndex = 0;
            this.label77.Text = "Tx Retry 1";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.buttonEngDevOpSend);
            this.groupBox10.Controls.Add(this.numericUpDown_EngDevOpHaz);
            this.groupBox10.Controls.Add(this.numericUpDown_EngDevOpSafe);
            this.groupBox10.Controls.Add(this.label64);
            this.groupBox10.Controls.Add(this.label65);
            this.groupBox10.Location = new System.Drawing.Point(10, 534);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(241, 81);
            this.groupBox10.TabIndex = 4;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Dev Operation";
            // 
            // buttonEngDevOpSend
            // 
            this.buttonEngDevOpSend.Location = new System.Drawing.Point(140, 38);
            this.buttonEngDevOpSend.Name = "buttonEngDevOpSend";
            this.buttonEngDevOpSend.Size = new System.Drawing.Size(88, 23);
            this.buttonEngDevOpSend.TabIndex = 20;
            this.buttonEngDevOpSend.Text = "Send";
            this.buttonEngDevOpSend.UseVisualStyleBackColor = true;
            this.buttonEngDevOpSend.Click += new System.EventHandler(this.buttonEngDevOpSend_Click);
            // 
            // numericUpDown_EngDevOpHaz
            // 
            this.numericUpDown_EngDevOpHaz.Location = new System.Drawing.Point(83, 41);
            this.numericUpDown_EngDevOpHaz.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_EngDevOpHaz.Name = "numericUpDown_EngDevOpHaz";
            this.numericUpDown_EngDevOpHaz.Size = new System.Drawing.Size(45, 20);
            this.numericUpDown_EngDevOpHaz.TabIndex = 19;
            this.numericUpDown_EngDevOpHaz.ThousandsSeparator = true;
            // 
            // numericUpDown_EngDevOpSafe
            // 
            this.numericUpDown_EngDevOpSafe.Location = new System.Drawing.Point(83, 15);
            this.numericUpDown_EngDevOpSafe.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_EngDevOpSafe.Name = "numericUpDown_EngDevOpSafe";
            this.numericUpDown_EngDevOpSafe.Size = new System.Drawing.Size(45, 20);
            this.numericUpDown_EngDevOpSafe.TabIndex = 18;
            this.numericUpDown_EngDevOpSafe.ThousandsSeparator = true;
            this.numericUpDown_EngDevOpSafe.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(6, 43);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(48, 13);
            this.label64.TabIndex = 2;
            this.label64.Text = "HazDiag";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(6, 17);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(29, 13);
            this.label65.TabIndex = 0;
            this.label65.Text = "Safe";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.numericEngScanLoops);
            this.groupBox7.Controls.Add(this.label56);
            this.groupBox7.Controls.Add(this.numericEngScanTime);
            this.groupBox7.Controls.Add(this.label55);
            this.groupBox7.Controls.Add(this.textBoxEngTxLockup);
            this.groupBox7.Controls.Add(this.label54);
            this.groupBox7.Controls.Add(this.textBoxEngRxRetryFail);
            this.groupBox7.Controls.Add(this.label49);
            this.groupBox7.Controls.Add(this.textBoxEngTxRetryFail);
            this.groupBox7.Controls.Add(this.label48);
            this.groupBox7.Controls.Add(this.textBoxEngRxRetry2);
            this.groupBox7.Controls.Add(this.textBoxEngRxRetry1);
            this.groupBox7.Controls.Add(this.textBoxEngTxRetry2);
            this.groupBox7.Controls.Add(this.textBoxEngTxRetry1);
            this.groupBox7.Controls.Add(this.label47);
            this.groupBox7.Controls.Add(this.label46);
            this.groupBox7.Controls.Add(this.label44);
            this.groupBox7.Controls.Add(this.label45);
            this.groupBox7.Location = new System.Drawing.Point(267, 452);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(498, 163);
            this.groupBox7.TabIndex = 5;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Comms (All Modules + ACM\'s)";
            // 
            // numericEngScanLoops
            // 
            this.numericEngScanLoops.Location = new System.Drawing.Point(385, 127);
            this.numericEngScanLoops.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericEngScanLoops.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericEngScanLoops.Name = "numericEngScanLoops";
            this.numericEngScanLoops.Size = new System.Drawing.Size(100, 20);
            this.numericEngScanLoops.TabIndex = 17;
            this.numericEngScanLoops.ThousandsSeparator = true;
            this.numericEngScanLoops.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(263, 129);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(86, 13);
            this.label56.TabIndex = 16;
            this.label56.Text = "Eng Scan Loops";
            // 
            // numericEngScanTime
            // 
            this.numericEngScanTime.Location = new System.Drawing.Point(128, 125);
            this.numericEngScanTime.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numericEngScanTime.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericEngScanTime.Name = "numericEngScanTime";
            this.numericEngScanTime.Size = new System.Drawing.Size(100, 20);
            this.numericEngScanTime.TabIndex = 15;
            this.numericEngScanTime.ThousandsSeparator = true;
            this.numericEngScanTime.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(7, 127);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(102, 13);
            this.label55.TabIndex = 14;
            this.label55.Text = "Eng Scan Time (ms)";
            // 
            // textBoxEngTxLockup
            // 
            this.textBoxEngTxLockup.Location = new System.Drawing.Point(128, 98);
            this.textBoxEngTxLockup.Name = "textBoxEngTxLockup";
            this.textBoxEngTxLockup.ReadOnly = true;
            this.textBoxEngTxLockup.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngTxLockup.TabIndex = 13;
            this.textBoxEngTxLockup.TabStop = false;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(6, 101);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(93, 13);
            this.label54.TabIndex = 12;
            this.label54.Text = "Tx Queue Lockup";
            // 
            // textBoxEngRxRetryFail
            // 
            this.textBoxEngRxRetryFail.Location = new System.Drawing.Point(385, 69);
            this.textBoxEngRxRetryFail.Name = "textBoxEngRxRetryFail";
            this.textBoxEngRxRetryFail.ReadOnly = true;
            this.textBoxEngRxRetryFail.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngRxRetryFail.TabIndex = 11;
            this.textBoxEngRxRetryFail.TabStop = false;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(263, 72);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(67, 13);
            this.label49.TabIndex = 10;
            this.label49.Text = "Rx Retry Fail";
            // 
            // textBoxEngTxRetryFail
            // 
            this.textBoxEngTxRetryFail.Location = new System.Drawing.Point(128, 69);
            this.textBoxEngTxRetryFail.Name = "textBoxEngTxRetryFail";
            this.textBoxEngTxRetryFail.ReadOnly = true;
            this.textBoxEngTxRetryFail.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngTxRetryFail.TabIndex = 5;
            this.textBoxEngTxRetryFail.TabStop = false;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(6, 72);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(66, 13);
            this.label48.TabIndex = 4;
            this.label48.Text = "Tx Retry Fail";
            // 
            // textBoxEngRxRetry2
            // 
            this.textBoxEngRxRetry2.Location = new System.Drawing.Point(385, 43);
            this.textBoxEngRxRetry2.Name = "textBoxEngRxRetry2";
            this.textBoxEngRxRetry2.ReadOnly = true;
            this.textBoxEngRxRetry2.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngRxRetry2.TabIndex = 9;
            this.textBoxEngRxRetry2.TabStop = false;
            // 
            // textBoxEngRxRetry1
            // 
            this.textBoxEngRxRetry1.Location = new System.Drawing.Point(385, 17);
            this.textBoxEngRxRetry1.Name = "textBoxEngRxRetry1";
            this.textBoxEngRxRetry1.ReadOnly = true;
            this.textBoxEngRxRetry1.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngRxRetry1.TabIndex = 7;
            this.textBoxEngRxRetry1.TabStop = false;
            // 
            // textBoxEngTxRetry2
            // 
            this.textBoxEngTxRetry2.Location = new System.Drawing.Point(128, 43);
            this.textBoxEngTxRetry2.Name = "textBoxEngTxRetry2";
            this.textBoxEngTxRetry2.ReadOnly = true;
            this.textBoxEngTxRetry2.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngTxRetry2.TabIndex = 3;
            this.textBoxEngTxRetry2.TabStop = false;
            // 
            // textBoxEngTxRetry1
            // 
            this.textBoxEngTxRetry1.Location = new System.Drawing.Point(128, 17);
            this.textBoxEngTxRetry1.Name = "textBoxEngTxRetry1";
            this.textBoxEngTxRetry1.ReadOnly = true;
            this.textBoxEngTxRetry1.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngTxRetry1.TabIndex = 1;
            this.textBoxEngTxRetry1.TabStop = false;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(263, 47);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(57, 13);
            this.label47.TabIndex = 8;
            this.label47.Text = "Rx Retry 2";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(263, 21);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(57, 13);
            this.label46.TabIndex = 6;
            this.label46.Text = "Rx Retry 1";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(6, 46);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(56, 13);
            this.label44.TabIndex = 2;
            this.label44.Text = "Tx Retry 2";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(6, 20);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(56, 13);
            this.label45.TabIndex = 0;
            this.label45.Text = "Tx Retry 1";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.textBoxEngHazAbortTime3);
            this.groupBox6.Controls.Add(this.textBoxEngHazAbortTotal);
            this.groupBox6.Controls.Add(this.label36);
            this.groupBox6.Controls.Add(this.label26);
            this.groupBox6.Controls.Add(this.textBoxEngHazAbortTime2);
            this.groupBox6.Controls.Add(this.textBoxEngHazAbortCount);
            this.groupBox6.Controls.Add(this.label37);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Controls.Add(this.textBoxEngHazAbortTime1);
            this.groupBox6.Controls.Add(this.textBoxEngHazAbortReason0);
            this.groupBox6.Controls.Add(this.label38);
            this.groupBox6.Controls.Add(this.label43);
            this.groupBox6.Controls.Add(this.textBoxEngHazAbortTime0);
            this.groupBox6.Controls.Add(this.label42);
            this.groupBox6.Controls.Add(this.label39);
            this.groupBox6.Controls.Add(this.textBoxEngHazAbortReason1);
            this.groupBox6.Controls.Add(this.textBoxEngHazAbortReason3);
            this.groupBox6.Controls.Add(this.label41);
            this.groupBox6.Controls.Add(this.label40);
            this.groupBox6.Controls.Add(this.textBoxEngHazAbortReason2);
            this.groupBox6.Location = new System.Drawing.Point(524, 45);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(241, 279);
            this.groupBox6.TabIndex = 6;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Haz Abort";
            // 
            // textBoxEngHazAbortTime3
            // 
            this.textBoxEngHazAbortTime3.Location = new System.Drawing.Point(128, 248);
            this.textBoxEngHazAbortTime3.Name = "textBoxEngHazAbortTime3";
            this.textBoxEngHazAbortTime3.ReadOnly = true;
            this.textBoxEngHazAbortTime3.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngHazAbortTime3.TabIndex = 19;
            this.textBoxEngHazAbortTime3.TabStop = false;
            // 
            // textBoxEngHazAbortTotal
            // 
            this.textBoxEngHazAbortTotal.Location = new System.Drawing.Point(128, 40);
            this.textBoxEngHazAbortTotal.Name = "textBoxEngHazAbortTotal";
            this.textBoxEngHazAbortTotal.ReadOnly = true;
            this.textBoxEngHazAbortTotal.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngHazAbortTotal.TabIndex = 3;
            this.textBoxEngHazAbortTotal.TabStop = false;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(6, 251);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(67, 13);
            this.label36.TabIndex = 18;
            this.label36.Text = "Abort Time 3";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 43);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(59, 13);
            this.label26.TabIndex = 2;
            this.label26.Text = "Abort Total";
            // 
            // textBoxEngHazAbortTime2
            // 
            this.textBoxEngHazAbortTime2.Location = new System.Drawing.Point(128, 222);
            this.textBoxEngHazAbortTime2.Name = "textBoxEngHazAbortTime2";
            this.textBoxEngHazAbortTime2.ReadOnly = true;
            this.textBoxEngHazAbortTime2.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngHazAbortTime2.TabIndex = 17;
            this.textBoxEngHazAbortTime2.TabStop = false;
            // 
            // textBoxEngHazAbortCount
            // 
            this.textBoxEngHazAbortCount.Location = new System.Drawing.Point(128, 14);
            this.textBoxEngHazAbortCount.Name = "textBoxEngHazAbortCount";
            this.textBoxEngHazAbortCount.ReadOnly = true;
            this.textBoxEngHazAbortCount.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngHazAbortCount.TabIndex = 1;
            this.textBoxEngHazAbortCount.TabStop = false;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(6, 225);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(67, 13);
            this.label37.TabIndex = 16;
            this.label37.Text = "Abort Time 2";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 17);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(63, 13);
            this.label27.TabIndex = 0;
            this.label27.Text = "Abort Count";
            // 
            // textBoxEngHazAbortTime1
            // 
            this.textBoxEngHazAbortTime1.Location = new System.Drawing.Point(128, 196);
            this.textBoxEngHazAbortTime1.Name = "textBoxEngHazAbortTime1";
            this.textBoxEngHazAbortTime1.ReadOnly = true;
            this.textBoxEngHazAbortTime1.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngHazAbortTime1.TabIndex = 15;
            this.textBoxEngHazAbortTime1.TabStop = false;
            // 
            // textBoxEngHazAbortReason0
            // 
            this.textBoxEngHazAbortReason0.Location = new System.Drawing.Point(128, 66);
            this.textBoxEngHazAbortReason0.Name = "textBoxEngHazAbortReason0";
            this.textBoxEngHazAbortReason0.ReadOnly = true;
            this.textBoxEngHazAbortReason0.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngHazAbortReason0.TabIndex = 5;
            this.textBoxEngHazAbortReason0.TabStop = false;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(6, 199);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(67, 13);
            this.label38.TabIndex = 14;
            this.label38.Text = "Abort Time 1";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(6, 69);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(81, 13);
            this.label43.TabIndex = 4;
            this.label43.Text = "Abort Reason 0";
            // 
            // textBoxEngHazAbortTime0
            // 
            this.textBoxEngHazAbortTime0.Location = new System.Drawing.Point(128, 170);
            this.textBoxEngHazAbortTime0.Name = "textBoxEngHazAbortTime0";
            this.textBoxEngHazAbortTime0.ReadOnly = true;
            this.textBoxEngHazAbortTime0.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngHazAbortTime0.TabIndex = 13;
            this.textBoxEngHazAbortTime0.TabStop = false;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(6, 95);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(81, 13);
            this.label42.TabIndex = 6;
            this.label42.Text = "Abort Reason 1";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(6, 173);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(67, 13);
            this.label39.TabIndex = 12;
            this.label39.Text = "Abort Time 0";
            // 
            // textBoxEngHazAbortReason1
            // 
            this.textBoxEngHazAbortReason1.Location = new System.Drawing.Point(128, 92);
            this.textBoxEngHazAbortReason1.Name = "textBoxEngHazAbortReason1";
            this.textBoxEngHazAbortReason1.ReadOnly = true;
            this.textBoxEngHazAbortReason1.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngHazAbortReason1.TabIndex = 7;
            this.textBoxEngHazAbortReason1.TabStop = false;
            // 
            // textBoxEngHazAbortReason3
            // 
            this.textBoxEngHazAbortReason3.Location = new System.Drawing.Point(128, 144);
            this.textBoxEngHazAbortReason3.Name = "textBoxEngHazAbortReason3";
            this.textBoxEngHazAbortReason3.ReadOnly = true;
            this.textBoxEngHazAbortReason3.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngHazAbortReason3.TabIndex = 11;
            this.textBoxEngHazAbortReason3.TabStop = false;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(6, 121);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(81, 13);
            this.label41.TabIndex = 8;
            this.label41.Text = "Abort Reason 2";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(6, 147);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(81, 13);
            this.label40.TabIndex = 10;
            this.label40.Text = "Abort Reason 3";
            // 
            // textBoxEngHazAbortReason2
            // 
            this.textBoxEngHazAbortReason2.Location = new System.Drawing.Point(128, 118);
            this.textBoxEngHazAbortReason2.Name = "textBoxEngHazAbortReason2";
            this.textBoxEngHazAbortReason2.ReadOnly = true;
            this.textBoxEngHazAbortReason2.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngHazAbortReason2.TabIndex = 9;
            this.textBoxEngHazAbortReason2.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.textBoxEngSafeAbortTime3);
            this.groupBox5.Controls.Add(this.label34);
            this.groupBox5.Controls.Add(this.textBoxEngSafeAbortTime2);
            this.groupBox5.Controls.Add(this.label35);
            this.groupBox5.Controls.Add(this.textBoxEngSafeAbortTime1);
            this.groupBox5.Controls.Add(this.label32);
            this.groupBox5.Controls.Add(this.textBoxEngSafeAbortTime0);
            this.groupBox5.Controls.Add(this.label33);
            this.groupBox5.Controls.Add(this.textBoxEngSafeAbortReason3);
            this.groupBox5.Controls.Add(this.label30);
            this.groupBox5.Controls.Add(this.textBoxEngSafeAbortReason2);
            this.groupBox5.Controls.Add(this.label31);
            this.groupBox5.Controls.Add(this.textBoxEngSafeAbortReason1);
            this.groupBox5.Controls.Add(this.label28);
            this.groupBox5.Controls.Add(this.textBoxEngSafeAbortReason0);
            this.groupBox5.Controls.Add(this.label29);
            this.groupBox5.Controls.Add(this.textBoxEngSafeAbortTotal);
            this.groupBox5.Controls.Add(this.label24);
            this.groupBox5.Controls.Add(this.textBoxEngSafeAbortCount);
            this.groupBox5.Controls.Add(this.label25);
            this.groupBox5.Location = new System.Drawing.Point(267, 45);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(241, 279);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Safe Abort";
            // 
            // textBoxEngSafeAbortTime3
            // 
            this.textBoxEngSafeAbortTime3.Location = new System.Drawing.Point(128, 248);
            this.textBoxEngSafeAbortTime3.Name = "textBoxEngSafeAbortTime3";
            this.textBoxEngSafeAbortTime3.ReadOnly = true;
            this.textBoxEngSafeAbortTime3.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngSafeAbortTime3.TabIndex = 19;
            this.textBoxEngSafeAbortTime3.TabStop = false;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(6, 251);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(67, 13);
            this.label34.TabIndex = 18;
            this.label34.Text = "Abort Time 3";
            // 
            // textBoxEngSafeAbortTime2
            // 
            this.textBoxEngSafeAbortTime2.Location = new System.Drawing.Point(128, 222);
            this.textBoxEngSafeAbortTime2.Name = "textBoxEngSafeAbortTime2";
            this.textBoxEngSafeAbortTime2.ReadOnly = true;
            this.textBoxEngSafeAbortTime2.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngSafeAbortTime2.TabIndex = 17;
            this.textBoxEngSafeAbortTime2.TabStop = false;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(6, 225);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(67, 13);
            this.label35.TabIndex = 16;
            this.label35.Text = "Abort Time 2";
            // 
            // textBoxEngSafeAbortTime1
            // 
            this.textBoxEngSafeAbortTime1.Location = new System.Drawing.Point(128, 196);
            this.textBoxEngSafeAbortTime1.Name = "textBoxEngSafeAbortTime1";
            this.textBoxEngSafeAbortTime1.ReadOnly = true;
            this.textBoxEngSafeAbortTime1.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngSafeAbortTime1.TabIndex = 15;
            this.textBoxEngSafeAbortTime1.TabStop = false;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(6, 199);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(67, 13);
            this.label32.TabIndex = 14;
            this.label32.Text = "Abort Time 1";
            // 
            // textBoxEngSafeAbortTime0
            // 
            this.textBoxEngSafeAbortTime0.Location = new System.Drawing.Point(128, 170);
            this.textBoxEngSafeAbortTime0.Name = "textBoxEngSafeAbortTime0";
            this.textBoxEngSafeAbortTime0.ReadOnly = true;
            this.textBoxEngSafeAbortTime0.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngSafeAbortTime0.TabIndex = 13;
            this.textBoxEngSafeAbortTime0.TabStop = false;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(6, 173);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(67, 13);
            this.label33.TabIndex = 12;
            this.label33.Text = "Abort Time 0";
            // 
            // textBoxEngSafeAbortReason3
            // 
            this.textBoxEngSafeAbortReason3.Location = new System.Drawing.Point(128, 144);
            this.textBoxEngSafeAbortReason3.Name = "textBoxEngSafeAbortReason3";
            this.textBoxEngSafeAbortReason3.ReadOnly = true;
            this.textBoxEngSafeAbortReason3.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngSafeAbortReason3.TabIndex = 11;
            this.textBoxEngSafeAbortReason3.TabStop = false;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(6, 147);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(81, 13);
            this.label30.TabIndex = 10;
            this.label30.Text = "Abort Reason 3";
            // 
            // textBoxEngSafeAbortReason2
            // 
            this.textBoxEngSafeAbortReason2.Location = new System.Drawing.Point(128, 118);
            this.textBoxEngSafeAbortReason2.Name = "textBoxEngSafeAbortReason2";
            this.textBoxEngSafeAbortReason2.ReadOnly = true;
            this.textBoxEngSafeAbortReason2.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngSafeAbortReason2.TabIndex = 9;
            this.textBoxEngSafeAbortReason2.TabStop = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 121);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(81, 13);
            this.label31.TabIndex = 8;
            this.label31.Text = "Abort Reason 2";
            // 
            // textBoxEngSafeAbortReason1
            // 
            this.textBoxEngSafeAbortReason1.Location = new System.Drawing.Point(128, 92);
            this.textBoxEngSafeAbortReason1.Name = "textBoxEngSafeAbortReason1";
            this.textBoxEngSafeAbortReason1.ReadOnly = true;
            this.textBoxEngSafeAbortReason1.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngSafeAbortReason1.TabIndex = 7;
            this.textBoxEngSafeAbortReason1.TabStop = false;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 95);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(81, 13);
            this.label28.TabIndex = 6;
            this.label28.Text = "Abort Reason 1";
            // 
            // textBoxEngSafeAbortReason0
            // 
            this.textBoxEngSafeAbortReason0.Location = new System.Drawing.Point(128, 66);
            this.textBoxEngSafeAbortReason0.Name = "textBoxEngSafeAbortReason0";
            this.textBoxEngSafeAbortReason0.ReadOnly = true;
            this.textBoxEngSafeAbortReason0.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngSafeAbortReason0.TabIndex = 5;
            this.textBoxEngSafeAbortReason0.TabStop = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(6, 69);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(81, 13);
            this.label29.TabIndex = 4;
            this.label29.Text = "Abort Reason 0";
            // 
            // textBoxEngSafeAbortTotal
            // 
            this.textBoxEngSafeAbortTotal.Location = new System.Drawing.Point(128, 40);
            this.textBoxEngSafeAbortTotal.Name = "textBoxEngSafeAbortTotal";
            this.textBoxEngSafeAbortTotal.ReadOnly = true;
            this.textBoxEngSafeAbortTotal.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngSafeAbortTotal.TabIndex = 3;
            this.textBoxEngSafeAbortTotal.TabStop = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 43);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(59, 13);
            this.label24.TabIndex = 2;
            this.label24.Text = "Abort Total";
            // 
            // textBoxEngSafeAbortCount
            // 
            this.textBoxEngSafeAbortCount.Location = new System.Drawing.Point(128, 14);
            this.textBoxEngSafeAbortCount.Name = "textBoxEngSafeAbortCount";
            this.textBoxEngSafeAbortCount.ReadOnly = true;
            this.textBoxEngSafeAbortCount.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngSafeAbortCount.TabIndex = 1;
            this.textBoxEngSafeAbortCount.TabStop = false;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 17);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(63, 13);
            this.label25.TabIndex = 0;
            this.label25.Text = "Abort Count";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBoxEngHazDiag);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.textBoxEngSafeDiag);
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Location = new System.Drawing.Point(10, 451);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(241, 74);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Diag";
            // 
            // textBoxEngHazDiag
            // 
            this.textBoxEngHazDiag.Location = new System.Drawing.Point(128, 44);
            this.textBoxEngHazDiag.Name = "textBoxEngHazDiag";
            this.textBoxEngHazDiag.ReadOnly = true;
            this.textBoxEngHazDiag.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngHazDiag.TabIndex = 3;
            this.textBoxEngHazDiag.TabStop = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 47);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(48, 13);
            this.label22.TabIndex = 2;
            this.label22.Text = "HazDiag";
            // 
            // textBoxEngSafeDiag
            // 
            this.textBoxEngSafeDiag.Location = new System.Drawing.Point(128, 18);
            this.textBoxEngSafeDiag.Name = "textBoxEngSafeDiag";
            this.textBoxEngSafeDiag.ReadOnly = true;
            this.textBoxEngSafeDiag.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngSafeDiag.TabIndex = 1;
            this.textBoxEngSafeDiag.TabStop = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 21);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(51, 13);
            this.label23.TabIndex = 0;
            this.label23.Text = "SafeDiag";
            // 
            // buttonEngEraseErrors
            // 
            this.buttonEngEraseErrors.Location = new System.Drawing.Point(367, 10);
            this.buttonEngEraseErrors.Name = "buttonEngEraseErrors";
            this.buttonEngEraseErrors.Size = new System.Drawing.Size(88, 23);
            this.buttonEngEraseErrors.TabIndex = 7;
            this.buttonEngEraseErrors.Text = "&Erase Errors";
            this.buttonEngEraseErrors.UseVisualStyleBackColor = true;
            this.buttonEngEraseErrors.Click += new System.EventHandler(this.buttonEngEraseErrors_Click);
            // 
            // buttonEngResetModule
            // 
            this.buttonEngResetModule.Location = new System.Drawing.Point(461, 10);
            this.buttonEngResetModule.Name = "buttonEngResetModule";
            this.buttonEngResetModule.Size = new System.Drawing.Size(88, 23);
            this.buttonEngResetModule.TabIndex = 8;
            this.buttonEngResetModule.Text = "&Reset Module";
            this.buttonEngResetModule.UseVisualStyleBackColor = true;
            this.buttonEngResetModule.Click += new System.EventHandler(this.buttonEngResetModule_Click);
            // 
            // groupBoxEngIdent
            // 
            this.groupBoxEngIdent.Controls.Add(this.textBoxEngModuleId);
            this.groupBoxEngIdent.Controls.Add(this.label53);
            this.groupBoxEngIdent.Controls.Add(this.textBoxEngSurgeCrc);
            this.groupBoxEngIdent.Controls.Add(this.label52);
            this.groupBoxEngIdent.Controls.Add(this.textBoxEngSurgeVer);
            this.groupBoxEngIdent.Controls.Add(this.label51);
            this.groupBoxEngIdent.Controls.Add(this.textBoxEngHazCrc);
            this.groupBoxEngIdent.Controls.Add(this.label3);
            this.groupBoxEngIdent.Controls.Add(this.textBoxEngSafeCrc);
            this.groupBoxEngIdent.Controls.Add(this.label2);
            this.groupBoxEngIdent.Controls.Add(this.textBoxEngHazVer);
            this.groupBoxEngIdent.Controls.Add(this.label21);
            this.groupBoxEngIdent.Controls.Add(this.textBoxEngSafeVer);
            this.groupBoxEngIdent.Controls.Add(this.label6);
            this.groupBoxEngIdent.Controls.Add(this.textBoxEngSerialNumber);
            this.groupBoxEngIdent.Controls.Add(this.textBoxEngHardwareVer);
            this.groupBoxEngIdent.Controls.Add(this.label7);
            this.groupBoxEngIdent.Controls.Add(this.label8);
            this.groupBoxEngIdent.Location = new System.Drawing.Point(10, 185);
            this.groupBoxEngIdent.Name = "groupBoxEngIdent";
            this.groupBoxEngIdent.Size = new System.Drawing.Size(241, 255);
            this.groupBoxEngIdent.TabIndex = 2;
            this.groupBoxEngIdent.TabStop = false;
            this.groupBoxEngIdent.Text = "Identification";
            // 
            // textBoxEngModuleId
            // 
            this.textBoxEngModuleId.Location = new System.Drawing.Point(128, 223);
            this.textBoxEngModuleId.Name = "textBoxEngModuleId";
            this.textBoxEngModuleId.ReadOnly = true;
            this.textBoxEngModuleId.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngModuleId.TabIndex = 17;
            this.textBoxEngModuleId.TabStop = false;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(6, 226);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(56, 13);
            this.label53.TabIndex = 16;
            this.label53.Text = "Module ID";
            // 
            // textBoxEngSurgeCrc
            // 
            this.textBoxEngSurgeCrc.Location = new System.Drawing.Point(128, 197);
            this.textBoxEngSurgeCrc.Name = "textBoxEngSurgeCrc";
            this.textBoxEngSurgeCrc.ReadOnly = true;
            this.textBoxEngSurgeCrc.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngSurgeCrc.TabIndex = 15;
            this.textBoxEngSurgeCrc.TabStop = false;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(6, 200);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(60, 13);
            this.label52.TabIndex = 14;
            this.label52.Text = "Surge CRC";
            // 
            // textBoxEngSurgeVer
            // 
            this.textBoxEngSurgeVer.Location = new System.Drawing.Point(128, 170);
            this.textBoxEngSurgeVer.Name = "textBoxEngSurgeVer";
            this.textBoxEngSurgeVer.ReadOnly = true;
            this.textBoxEngSurgeVer.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngSurgeVer.TabIndex = 13;
            this.textBoxEngSurgeVer.TabStop = false;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(6, 173);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(73, 13);
            this.label51.TabIndex = 12;
            this.label51.Text = "Surge Version";
            // 
            // textBoxEngHazCrc
            // 
            this.textBoxEngHazCrc.Location = new System.Drawing.Point(128, 144);
            this.textBoxEngHazCrc.Name = "textBoxEngHazCrc";
            this.textBoxEngHazCrc.ReadOnly = true;
            this.textBoxEngHazCrc.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngHazCrc.TabIndex = 11;
            this.textBoxEngHazCrc.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 147);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Haz CRC";
            // 
            // textBoxEngSafeCrc
            // 
            this.textBoxEngSafeCrc.Location = new System.Drawing.Point(128, 92);
            this.textBoxEngSafeCrc.Name = "textBoxEngSafeCrc";
            this.textBoxEngSafeCrc.ReadOnly = true;
            this.textBoxEngSafeCrc.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngSafeCrc.TabIndex = 7;
            this.textBoxEngSafeCrc.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Safe CRC";
            // 
            // textBoxEngHazVer
            // 
            this.textBoxEngHazVer.Location = new System.Drawing.Point(128, 118);
            this.textBoxEngHazVer.Name = "textBoxEngHazVer";
            this.textBoxEngHazVer.ReadOnly = true;
            this.textBoxEngHazVer.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngHazVer.TabIndex = 9;
            this.textBoxEngHazVer.TabStop = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 121);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(64, 13);
            this.label21.TabIndex = 8;
            this.label21.Text = "Haz Version";
            // 
            // textBoxEngSafeVer
            // 
            this.textBoxEngSafeVer.Location = new System.Drawing.Point(128, 66);
            this.textBoxEngSafeVer.Name = "textBoxEngSafeVer";
            this.textBoxEngSafeVer.ReadOnly = true;
            this.textBoxEngSafeVer.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngSafeVer.TabIndex = 5;
            this.textBoxEngSafeVer.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Safe Version";
            // 
            // textBoxEngSerialNumber
            // 
            this.textBoxEngSerialNumber.Location = new System.Drawing.Point(128, 40);
            this.textBoxEngSerialNumber.Name = "textBoxEngSerialNumber";
            this.textBoxEngSerialNumber.ReadOnly = true;
            this.textBoxEngSerialNumber.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngSerialNumber.TabIndex = 3;
            // 
            // textBoxEngHardwareVer
            // 
            this.textBoxEngHardwareVer.Location = new System.Drawing.Point(128, 14);
            this.textBoxEngHardwareVer.Name = "textBoxEngHardwareVer";
            this.textBoxEngHardwareVer.ReadOnly = true;
            this.textBoxEngHardwareVer.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngHardwareVer.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 43);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Serial Number";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Hardware Version";
            // 
            // groupBoxEngStatus
            // 
            this.groupBoxEngStatus.Controls.Add(this.textBoxEngDataStatusLong);
            this.groupBoxEngStatus.Controls.Add(this.label63);
            this.groupBoxEngStatus.Controls.Add(this.textBoxObserverEnglPrimaryData);
            this.groupBoxEngStatus.Controls.Add(this.label50);
            this.groupBoxEngStatus.Controls.Add(this.label5);
            this.groupBoxEngStatus.Controls.Add(this.textBoxEngDataStatus);
            this.groupBoxEngStatus.Controls.Add(this.label14);
            this.groupBoxEngStatus.Controls.Add(this.iconTextBoxEngState);
            this.groupBoxEngStatus.Location = new System.Drawing.Point(10, 45);
            this.groupBoxEngStatus.Name = "groupBoxEngStatus";
            this.groupBoxEngStatus.Size = new System.Drawing.Size(241, 134);
            this.groupBoxEngStatus.TabIndex = 1;
            this.groupBoxEngStatus.TabStop = false;
            this.groupBoxEngStatus.Text = "Status";
            // 
            // textBoxEngDataStatusLong
            // 
            this.textBoxEngDataStatusLong.Location = new System.Drawing.Point(128, 42);
            this.textBoxEngDataStatusLong.Name = "textBoxEngDataStatusLong";
            this.textBoxEngDataStatusLong.ReadOnly = true;
            this.textBoxEngDataStatusLong.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngDataStatusLong.TabIndex = 7;
            this.textBoxEngDataStatusLong.TabStop = false;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(6, 45);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(96, 13);
            this.label63.TabIndex = 6;
            this.label63.Text = "ModuleStatusLong";
            // 
            // textBoxObserverEnglPrimaryData
            // 
            this.textBoxObserverEnglPrimaryData.Location = new System.Drawing.Point(128, 98);
            this.textBoxObserverEnglPrimaryData.Name = "textBoxObserverEnglPrimaryData";
            this.textBoxObserverEnglPrimaryData.ReadOnly = true;
            this.textBoxObserverEnglPrimaryData.Size = new System.Drawing.Size(100, 20);
            this.textBoxObserverEnglPrimaryData.TabIndex = 5;
            this.textBoxObserverEnglPrimaryData.TabStop = false;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(6, 101);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(67, 13);
            this.label50.TabIndex = 4;
            this.label50.Text = "Primary Data";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Module State";
            // 
            // textBoxEngDataStatus
            // 
            this.textBoxEngDataStatus.Location = new System.Drawing.Point(128, 14);
            this.textBoxEngDataStatus.Name = "textBoxEngDataStatus";
            this.textBoxEngDataStatus.ReadOnly = true;
            this.textBoxEngDataStatus.Size = new System.Drawing.Size(100, 20);
            this.textBoxEngDataStatus.TabIndex = 1;
            this.textBoxEngDataStatus.TabStop = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 17);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(101, 13);
            this.label14.TabIndex = 0;
            this.label14.Text = "Module Data.Status";
            // 
            // iconTextBoxEngState
            // 
            this.iconTextBoxEngState.Location = new System.Drawing.Point(128, 69);
            this.iconTextBoxEngState.Name = "iconTextBoxEngState";
            this.iconTextBoxEngState.ReadOnly = true;
            this.iconTextBoxEngState.Size = new System.Drawing.Size(100, 20);
            this.iconTextBoxEngState.TabIndex = 3;
            this.iconTextBoxEngState.TabStop = false;
            // 
            // buttonEngApply
            // 
            this.buttonEngApply.Location = new System.Drawing.Point(649, 10);
            this.buttonEngApply.Name = "buttonEngApply";
            this.buttonEngApply.Size = new System.Drawing.Size(75, 23);
            this.buttonEngApply.TabIndex = 9;
            this.buttonEngApply.Text = "&Apply";
            this.buttonEngApply.UseVisualStyleBackColor = true;
            this.buttonEngApply.Click += new System.EventHandler(this.buttonEngApply_Click);
            // 
            // buttonEngScan
            // 
            this.buttonEngScan.Location = new System.Drawing.Point(730, 10);
            this.buttonEngScan.Name = "buttonEngScan";
            this.buttonEngScan.Size = new System.Drawing.Size(75, 23);
            this.buttonEngScan.TabIndex = 10;
            this.buttonEngScan.Text = "&Scan";
            this.buttonEngScan.UseVisualStyleBackColor = true;
            this.buttonEngScan.Click += new System.EventHandler(this.buttonEngScan_Click);
            // 
            // textBoxEngChannel
            // 
            this.textBoxEngChannel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEngChannel.Location = new System.Drawing.Point(10, 10);
            this.textBoxEngChannel.Name = "textBoxEngChannel";
            this.textBoxEngChannel.ReadOnly = true;
            this.textBoxEngChannel.Size = new System.Drawing.Size(250, 24);
            this.textBoxEngChannel.TabIndex = 0;
            this.textBoxEngChannel.TabStop = false;
            this.textBoxEngChannel.Text = "{channel}";
            this.textBoxEngChannel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabPageAcm
            // 
            this.tabPageAcm.Controls.Add(this.buttonAcmApply);
            this.tabPageAcm.Controls.Add(this.buttonAcmEraseAbort);
            this.tabPageAcm.Controls.Add(this.textBoxAcmTitle);
            this.tabPageAcm.Controls.Add(this.buttonAcmScan);
            this.tabPageAcm.Location = new System.Drawing.Point(4, 22);
            this.tabPageAcm.Name = "tabPageAcm";
            this.tabPageAcm.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAcm.Size = new System.Drawing.Size(823, 655);
            this.tabPageAcm.TabIndex = 5;
            this.tabPageAcm.Text = "ACM";
            this.tabPageAcm.UseVisualStyleBackColor = true;
            // 
            // buttonAcmApply
            // 
            this.buttonAcmApply.Location = new System.Drawing.Point(649, 10);
            this.buttonAcmApply.Name = "buttonAcmApply";
            this.buttonAcmApply.Size = new System.Drawing.Size(75, 23);
            this.buttonAcmApply.TabIndex = 9;
            this.buttonAcmApply.Text = "&Apply+Send";
            this.buttonAcmApply.UseVisualStyleBackColor = true;
            this.buttonAcmApply.Click += new System.EventHandler(this.buttonAcmApplySend_Click);
            // 
            // buttonAcmEraseAbort
            // 
            this.buttonAcmEraseAbort.Location = new System.Drawing.Point(367, 10);
            this.buttonAcmEraseAbort.Name = "buttonAcmEraseAbort";
            this.buttonAcmEraseAbort.Size = new System.Drawing.Size(88, 23);
            this.buttonAcmEraseAbort.TabIndex = 8;
            this.buttonAcmEraseAbort.Text = "&Erase Errors";
            this.buttonAcmEraseAbort.UseVisualStyleBackColor = true;
            this.buttonAcmEraseAbort.Click += new System.EventHandler(this.buttonAcmEraseAbort_Click);
            // 
            // textBoxAcmTitle
            // 
            this.textBoxAcmTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.textBoxAcmTitle.Location = new System.Drawing.Point(10, 10);
            this.textBoxAcmTitle.Name = "textBoxAcmTitle";
            this.textBoxAcmTitle.ReadOnly = true;
            this.textBoxAcmTitle.Size = new System.Drawing.Size(250, 24);
            this.textBoxAcmTitle.TabIndex = 7;
            this.textBoxAcmTitle.TabStop = false;
            this.textBoxAcmTitle.Text = "Alarm Config Modules";
            this.textBoxAcmTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonAcmScan
            // 
            this.buttonAcmScan.Location = new System.Drawing.Point(730, 10);
            this.buttonAcmScan.Name = "buttonAcmScan";
            this.buttonAcmScan.Size = new System.Drawing.Size(75, 23);
            this.buttonAcmScan.TabIndex = 6;
            this.buttonAcmScan.Text = "&Scan";
            this.buttonAcmScan.UseVisualStyleBackColor = true;
            this.buttonAcmScan.Click += new System.EventHandler(this.buttonAcmScan_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox2.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Image = global::UIConfigurator.Properties.Resources.UI_assembly2_512x512;
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(0, 498);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(177, 177);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 67;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Window;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(0, 674);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(177, 54);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 66;
            this.pictureBox1.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1008, 729);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "{title}";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPageOver.ResumeLayout(false);
            this.tabPageOver.PerformLayout();
            this.tabPageDetail.ResumeLayout(false);
            this.tabPageDetail.PerformLayout();
            this.detailGroupBoxChannelx.ResumeLayout(false);
            this.groupBox_ACM_Identification.ResumeLayout(false);
            this.groupBox_ACM_Identification.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.tabPageConfig.ResumeLayout(false);
            this.tabPageConfig.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpConfigHighRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpConfigLowRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpConfigOffThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpConfigOnThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpConfigInputVoltScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpConfigSafeSupply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpConfigHazSupply)).EndInit();
            this.groupBoxConfigMisc.ResumeLayout(false);
            this.groupBoxConfigMiscNamur.ResumeLayout(false);
            this.groupBoxConfigMiscNamur.PerformLayout();
            this.groupBoxConfigMiscTripDirection.ResumeLayout(false);
            this.groupBoxConfigMiscTripDirection.PerformLayout();
            this.groupBoxConfigMiscSignalPolarity.ResumeLayout(false);
            this.groupBoxConfigMiscSignalPolarity.PerformLayout();
            this.groupBoxConfigMisc1in2out.ResumeLayout(false);
            this.groupBoxConfigMisc1in2out.PerformLayout();
            this.groupBoxConfigMiscMode.ResumeLayout(false);
            this.groupBoxConfigMiscMode.PerformLayout();
            this.tabPageUpgrade.ResumeLayout(false);
            this.groupBox_AutoUpgrade.ResumeLayout(false);
            this.groupBox_AutoUpgrade.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_UpgradeWarning)).EndInit();
            this.groupBox_ManualUpgrade.ResumeLayout(false);
            this.groupBox_ManualUpgrade.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownUpgradeChannel)).EndInit();
            this.tabPageEng.ResumeLayout(false);
            this.tabPageEng.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EngDevOpHaz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_EngDevOpSafe)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericEngScanLoops)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEngScanTime)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBoxEngIdent.ResumeLayout(false);
            this.groupBoxEngIdent.PerformLayout();
            this.groupBoxEngStatus.ResumeLayout(false);
            this.groupBoxEngStatus.PerformLayout();
            this.tabPageAcm.ResumeLayout(false);
            this.tabPageAcm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
