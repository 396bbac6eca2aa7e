/*
 * Holds the main form's controls and its upgrade tab, where firmware for the ACM instances and for
 * each channel's safe and hazardous processors is found in a folder of hex files and queued for
 * upgrade. The Upgrade Auto click checks the COM port, that Detect has run and that the
 * application and upgrade engine are idle. It then takes a folder, saved in the settings, and
 * starts a boot detect on the channels from 0 to 15 that have no module entry. The boot detect
 * calls StartUpgradeAuto, which calls AddUpgradeAutoNodes once per file pattern and node set, all
 * sharing one file counter. It then asks for confirmation, and UpgradeTabReset decides by password
 * level whether the manual, verify and override controls are shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using UIConfigurator.Misc;
using UIConfigurator.Model;

namespace UIConfigurator
{
    using UIConfigurator.View.Observer;
    using UIConfigurator.View.Tab;
    using UIConfigurator.View.Tool;

    public partial class Form1 : Form
    {
        private byte _upgradeSelectedNode;
        private int _upgradeOldRetries;
        private int _upgradeTotalRetries;
        private ModuleBlock _configModuleBlock;
        private TimerSync _txScanTimer;
        private System.Windows.Forms.Timer _logoutTimer;
        private File _configFile;
        private SendConfig _sendConfig;

        /// <summary>
        /// Designer-managed container and the controls of every tab; the upgrade code below reads
        /// the auto verify and override check boxes and the warning picture and text box directly.
        /// </summary>
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem toolStripMenuItemFile;
        private TreeView treeView1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabelAppStatus;
        private ImageList imageList1;
        private ToolStripMenuItem toolStripMenuItemTools;
        private ToolStripMenuItem toolStripMenuItemHelp;
        private ToolStripMenuItem openFileToolStripMenuItem;
        private ToolStripMenuItem saveFileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem detectToolStripMenuItem;
        private ToolStripMenuItem sendConfigToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemCom;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem changePasswordToolStripMenuItem;
        private TabControl tabControl;
        private TabPage tabPageOver;
        private TabPage tabPageDetail;
        private TabPage tabPageConfig;
        private Button buttonOverScan;
        private Button buttonDetailScan;
        private ToolStripMenuItem loginToolStripMenuItem;
        private Label labelConfigModuleType;
        private TextBox textBoxConfigChannel;
        private TabPage tabPageEng;
        private Button buttonEngScan;
        private Button buttonConfigCancel;
        private TextBoxObserver textBoxEngChannel;
        private Button buttonEngApply;
        private GroupBox groupBoxEngStatus;
        private GroupBox groupBoxEngIdent;
        private VersionTextBoxObserver textBoxEngSafeVer;
        private Label label6;
        private TextBoxObserver textBoxEngSerialNumber;
        private TextBoxObserver textBoxEngHardwareVer;
        private Label label7;
        private Label label8;
        private StateIconTextBoxObserver iconTextBoxEngState;
        private ComboBox comboBoxConfigModuleType;
        private ComboBox comboBoxConfigHazType;
        private Label labelConfigHazType;
        private Button buttonConfigApply;
        private ComboBox comboBoxConfigSafeType;
        private Label labelConfigSafeType;
        private ComboBox comboBoxConfigFilterSettings;
        private Label labelConfigFilterSettings;
        private ComboBox comboBoxConfigLfdOperation;
        private Label labelConfigLfdOperation;
        private GroupBox groupBoxConfigMisc;
        private GroupBox groupBoxConfigMiscMode;
        private RadioButton radioButtonConfigMiscModeOn;
        private RadioButton radioButtonConfigMiscModeOff;
        private GroupBox groupBoxConfigMisc1in2out;
        private RadioButton radioButtonConfigMisc1in2outOn;
        private RadioButton radioButtonConfigMisc1in2outOff;
        private Label label13;
        private TextBox textBoxConfigBase;
        private GroupBox groupBoxConfigMiscSignalPolarity;
        private RadioButton radioButtonConfigMiscSignalPolarityOn;
        private RadioButton radioButtonConfigMiscSignalPolarityOff;
        private GroupBox groupBoxConfigMiscTripDirection;
        private RadioButton radioButtonConfigMiscTripDirectionOn;
        private RadioButton radioButtonConfigMiscTripDirectionOff;
        private GroupBox groupBoxConfigMiscNamur;
        private RadioButton radioButtonConfigMiscNamurOn;
        private RadioButton radioButtonConfigMiscNamurOff;
        private Label labelConfigHazSupply;
        private NumericUpDown numericUpConfigHazSupply;
        private NumericUpDown numericUpConfigSafeSupply;
        private Label labelConfigSafeSupply;
        private NumericUpDown numericUpConfigInputVoltScale;
        private Label labelConfigInputVoltScale;
        private NumericUpDown numericUpConfigOnThreshold;
        private Label labelConfigOnThreshold;
        private NumericUpDown numericUpConfigOffThreshold;
        private Label labelConfigOffThreshold;
        private NumericUpDown numericUpConfigLowRange;
        private Label labelConfigLowRange;
        private NumericUpDown numericUpConfigHighRange;
        private Label labelConfigHighRange;
        private GroupBox groupBox1;
        private TextBoxObserver textBoxEngDataStatus;
        private Label label14;
        private ToolStripMenuItem eraseConfigToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private GroupBox groupBox2;
        private Label label1;
        private TextBox textBoxConfigBackplaneTag;
        private Label label4;
        private TextBox textBoxConfigChannelTag;
        private TextBoxObserver textBoxDetailObserverBpTag;
        private TextBox textBoxDetailProduct;
        private GroupBox detailGroupBoxChannelx;
        private TextBoxObserver textBoxObserverDetailChannelTag;
        private Label label9;
        private Label label10;
        private StateIconTextBoxObserver textBoxObserverDetailState;
        private Label label11;
        private TextBoxObserver textBoxObserverDetailType;
        private Label label12;
        private TextBoxObserver textBoxObserverDetailField;
        private Label label15;
        private TextBoxObserver textBoxObserverDetailSystem;
        private Label label16;
        private TextBoxObserver textBoxObserverDetailValue;
        private GroupBox groupBox3;
        private Label label17;
        private TextBoxObserver textBoxObserverDetailHwVer;
        private Label label18;
        private TextBoxObserver textBoxObserverDetailSerNum;
        private ToolStripMenuItem changesOnlyToolStripMenuItem;
        private ToolStripMenuItem sendAllToolStripMenuItem;
        private Label label19;
        private VersionTextBoxObserver textBoxObserverDetailSafeVer;
        private Label label20;
        private VersionTextBoxObserver textBoxObserverDetailHazVer;
        private TextBox overTextBoxProduct;
        private TextBoxObserver overTextBoxObserverBpTag;
        private VersionTextBoxObserver textBoxEngHazVer;
        private Label label21;
        private Label label5;
        private TextBoxObserver textBoxEngSafeCrc;
        private Label label2;
        private TextBoxObserver textBoxEngHazCrc;
        private Label label3;
        private Button buttonEngResetModule;
        private Button buttonEngEraseErrors;
        private GroupBox groupBox4;
        private TextBoxObserver textBoxEngHazDiag;
        private Label label22;
        private TextBoxObserver textBoxEngSafeDiag;
        private Label label23;
        private GroupBox groupBox5;
        private TextBoxObserver textBoxEngSafeAbortTotal;
        private Label label24;
        private TextBoxObserver textBoxEngSafeAbortCount;
        private Label label25;
        private GroupBox groupBox6;
        private TextBoxObserver textBoxEngHazAbortTotal;
        private Label label26;
        private TextBoxObserver textBoxEngHazAbortCount;
        private Label label27;
        private TextBoxObserver textBoxEngSafeAbortTime3;
        private Label label34;
        private TextBoxObserver textBoxEngSafeAbortTime2;
        private Label label35;
        private TextBoxObserver textBoxEngSafeAbortTime1;
        private Label label32;
        private TextBoxObserver textBoxEngSafeAbortTime0;
        private Label label33;
        private TextBoxObserver textBoxEngSafeAbortReason3;
        private Label label30;
        private TextBoxObserver textBoxEngSafeAbortReason2;
        private Label label31;
        private TextBoxObserver textBoxEngSafeAbortReason1;
        private Label label28;
        private TextBoxObserver textBoxEngSafeAbortReason0;
        private Label label29;
        private TextBoxObserver textBoxEngHazAbortTime3;
        private Label label36;
        private TextBoxObserver textBoxEngHazAbortTime2;
        private Label label37;
        private TextBoxObserver textBoxEngHazAbortTime1;
        private TextBoxObserver textBoxEngHazAbortReason0;
        private Label label38;
        private Label label43;
        private TextBoxObserver textBoxEngHazAbortTime0;
        private Label label42;
        private Label label39;
        private TextBoxObserver textBoxEngHazAbortReason1;
        private TextBoxObserver textBoxEngHazAbortReason3;
        private Label label41;
        private Label label40;
        private TextBoxObserver textBoxEngHazAbortReason2;
        private GroupBox groupBox7;
        private Label label46;
        private Label label44;
        private Label label45;
        private Label label47;
        private TextBox textBoxEngTxRetry1;
        private TextBox textBoxEngRxRetry2;
        private TextBox textBoxEngRxRetry1;
        private TextBox textBoxEngTxRetry2;
        private TextBox textBoxEngRxRetryFail;
        private Label label49;
        private TextBox textBoxEngTxRetryFail;
        private Label label48;
        private TextBoxObserver textBoxObserverEnglPrimaryData;
        private Label label50;
        private TabPage tabPageAcm;
        private TextBox textBoxAcmTitle;
        private Button buttonAcmScan;
        private Button buttonAcmEraseAbort;
        private Button buttonAcmApply;
        private TextBoxObserver textBoxEngModuleId;
        private Label label53;
        private TextBoxObserver textBoxEngSurgeCrc;
        private Label label52;
        private VersionTextBoxObserver textBoxEngSurgeVer;
        private Label label51;
        private ToolStripMenuItem lockConfigToolStripMenuItem;
        private TextBoxObserver textBoxConfigLocked;
        private GroupBox groupBox8;
        private ToolStripMenuItem saveAsFileToolStripMenuItem;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private ToolStripStatusLabel toolStripStatusLabelPwLevel;
        private ToolStripStatusLabel toolStripStatusLabelMsg;
        private TextBox textBoxEngTxLockup;
        private Label label54;
        private Label label55;
        private NumericUpDown numericEngScanTime;
        private GroupBox groupBox9;
        private Label label59;
        private BitTextBoxObserver bitTextBoxObserver_DetailSurge;
        private NumericUpDown numericEngScanLoops;
        private Label label56;
        private TabPage tabPageUpgrade;
        private Button button_UpgradeAuto;
        private GroupBox groupBox_ManualUpgrade;
        private Label label57;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem upgradeToolStripMenuItem;
        private GroupBox groupBox_AutoUpgrade;
        private Button button_UpgradeManualUpgrade;
        private TextBox textBoxUpgradeRetries;
        private Label label58;
        private GroupBox groupBox11;
        private Label label60;
        private NumericUpDown numericUpDownUpgradeChannel;
        private RadioButton radioButtonUpgradeFirmwardHaz;
        private RadioButton radioButtonUpgradeFirmwardSafe;
        private RadioButton radioButtonUpgradeFirmwardAcm;
        private TextBox textBoxUpgradeNode;
        private TextBox textBoxUpgradeVersion;
        private Label label62;
        private CheckBox checkBox_UpgradeManualVerify;
        private PictureBox pictureBox_UpgradeWarning;
        private TextBox textBox_UpgradeWarning;
        private GroupBox groupBox12;
        private TextBoxObserver textBoxObserverDetailStatus;
        private GroupBox groupBox14;
        private CheckBox checkBox_UpgradeAutoVerify;
        private CheckBox checkBox_UpgradeAutoOverride;
        private ToolTip toolTip1;
        private TextBoxObserver textBoxEngDataStatusLong;
        private Label label63;
        private GroupBox groupBox10;
        private NumericUpDown numericUpDown_EngDevOpHaz;
        private NumericUpDown numericUpDown_EngDevOpSafe;
        private Label label64;
        private Label label65;
        private Button buttonEngDevOpSend;
        private GroupBox groupBox_ACM_Identification;
        private Label label67;
        private VersionTextBoxObserver textBoxObserverDetailAcmSafeVer;
        private Label label68;
        private TextBoxObserver textBoxObserverDetailAcmSerNum;
        private Label label69;
        private TextBoxObserver textBoxObserverDetailAcmHwVer;
        private GroupBox groupBox13;
        private TextBox textBoxEngRxRetryModFail;
        private Label label72;
        private TextBox textBoxEngTxRetryModFail;
        private Label label73;
        private TextBox textBoxEngRxRetryMod2;
        private TextBox textBoxEngRxRetryMod1;
        private TextBox textBoxEngTxRetryMod2;
        private TextBox textBoxEngTxRetryMod1;
        private Label label74;
        private Label label75;
        private Label label76;
        private Label label77;
        private Label label66;
        private BitTextBoxObserver bitTextBoxObserver_DetailProcRelay;
        private TextBox textBoxUpgradeBootVersion;
        private Label label70;
        private Button button_UpgradeManualDetectBoot;
        private Button button_UpgradeManualUpgradeBoot;
        private ToolStripMenuItem ralreVanWebSiteToolStripMenuItem;
        private TextBox textBoxUpgradeTotalRetries;
        private Label label61;
        private ToolStripMenuItem logoutToolStripMenuItem;
        private TextBox textBoxUpgradeBootModuleId;
        private Label label71;
        private TextBox textBoxUpgradeModuleId;
        private Label label78;
        private CheckBox checkBox_UpgradeBootDetectAll;

        #region upgrade

        /// <summary>
        /// Create GUI elements for Upgrade tab
        /// </summary>
        private void UpgradeTabCreate(Model.Module module, ref Point loc)
        {
        }

        /// <summary>
        /// Initialise GUI elements for Upgrade Tab
        /// </summary>
        public void UpgradeTabInitialise()
        {
            // The warning icon is stretched to fill the picture box whatever its designed size.
            this.pictureBox_UpgradeWarning.SizeMode = PictureBoxSizeMode.StretchImage;
            // SystemIcons.Warning is an Icon, so it is converted to a Bitmap before it can be
            // assigned to PictureBox.Image.
            this.pictureBox_UpgradeWarning.Image = SystemIcons.Warning.ToBitmap();
            // Lines are joined with CRLF so a multiline text box shows each sentence on its own
            // line.
            this.textBox_UpgradeWarning.Text =
                "Do not interrupt or power off the system during the upgrade process.\r\n" +
                "Detect Unit must be performed before Auto Upgrade is used.\r\n";
        }

        /// <summary>
        /// Reset Upgrade tab. Called when logging out, or new unit is detected - 
        /// anything that requires a full dump of the module - not monitoring/control GUI elements
        /// </summary>
        public void UpgradeTabReset()
        {
            // Override is cleared on every reset because AddUpgradeAutoNodes reads its Checked
            // state whether or not the box is visible, so a hidden but still checked box would
            // keep bypassing the file and version checks after a lower-level login.
            this.checkBox_UpgradeAutoOverride.Checked = false;

            // Manual upgrade, verify and override appear only at the RALREVAN password level. Below
            // that, only the auto upgrade stays available.
            if (Pass.PasswordLevel >= Const.PasswordLevel.RALREVAN)
            {
                this.groupBox_ManualUpgrade.Show();
                this.checkBox_UpgradeAutoVerify.Show();
                this.checkBox_UpgradeAutoOverride.Show();
            }
            else
            {
                this.groupBox_ManualUpgrade.Hide();
                this.checkBox_UpgradeAutoVerify.Hide();
                this.checkBox_UpgradeAutoOverride.Hide();
            }
        }

        /// <summary>
        /// Checks files in given folder, upgrades existing modules
        /// </summary>
        /// <param name="nodes">List of detected modules</param>
        /// <param name="selectedPath">Folder containing upgrade files</param>
        /// <param name="filePattern">Search pattern to match files</param>
        /// <param name="upgradeFileCount">Files already found - method will increment by number it finds</param>
        /// <returns>True if folder is valid, false otherwise</returns>
        private bool AddUpgradeAutoNodes(List<byte> nodes, string selectedPath, string filePattern,
                                         ref ushort upgradeFileCount)
        {
            // Find any file in folder that matches search pattern
            var files = Directory.GetFiles(selectedPath, filePattern);

            // Too many files
            if (files.Length > 1)
            {
                // More than one match for a single pattern is an error, because the code cannot
                // tell which image is meant; returning false makes the caller reset the upgrade
                // and stop.
                MessageBoxExclamation("Upgrade Auto Error.",
                                      string.Format("Too many {0} upgrade files in folder: {1}", filePattern, files.Length));
                return false;
            }

            // Not empty
            if (files.Length == 1)
            {
                // Exactly one match; zero matches falls through to return true, so a pattern with
                // no file adds nothing and is not an error.
                var file = files.First();
                
                // Check file type, filenameversion must not be 0
                NvmMemory fw = Upgrade.LoadNvmMemory(file,true);
                // A file name version of zero is rejected unless override is checked; with
                // override any loaded image is accepted.
                if (fw.FileNameVersion == 0 && !this.checkBox_UpgradeAutoOverride.Checked)
                {
                    // This rejection returns false, which stops the whole auto run in the caller.
                    MessageBoxExclamation("Upgrade Auto Error.", string.Format("Invalid file found {0}", file));
                    return false;
                }
                else
                {
                    // The counter rises as soon as a valid file is accepted, even if no node then
                    // needs it, so the caller's zero-file check only fires when no pattern matched
                    // anything.
                    upgradeFileCount++;
                    // The image version is read once and compared against every node in the list.
                    var newSwVer = Upgrade.GetImageVersion(fw);

                    foreach (byte node in nodes)
                    {
                        // A null ident leaves the module version at zero, which the next check
                        // treats as needing an upgrade.
                        var modId = Upgrade.GetModuleIdent(node);
                        var modSwVer = new FwVersion(0);

                        // Only the version of a known ident replaces the zero default.
                        if (modId != null)
                            modSwVer = modId.Version;

                        // Check image against module
                        if ((newSwVer > modSwVer || modSwVer.Value == 0) || this.checkBox_UpgradeAutoOverride.Checked)
                            Upgrade.AddModule(node, fw, newSwVer, this.checkBox_UpgradeAutoVerify.Checked, true, false);
                    }
                }
            }

            // True means the folder was usable for this pattern, whether or not a file was found
            // or a node queued.
            return true;
        }

        /// <summary>
        /// Upgrade Auto button clicked, select folder of upgrade files
        /// </summary>
        private void button_UpgradeAuto_Click(object sender, EventArgs e)
        {
            // Collects channel numbers with no module entry; these are the only ones passed to the
            // boot detect.
            var nodes = new List<byte>();

            Logger.Log("Upgrade Auto");

            try
            {
                // A false result aborts before any dialog or state change.
                if (this.IsAskComPortSelected() == false)
                    return;

                // Needs detect 'done' to check module Ids, do not attempt to upgrade if no detect done yet
                if (Detect.DetectRun == false)
                {
                    // Module idents from a previous Detect are needed to compare versions, so the
                    // run stops here until Detect has run.
                    MessageBoxExclamation("Upgrade Auto Error.",
                                          "No modules have been detected. Please run Detect Unit.");
                    return;
                }

                // Select folder containing upgrade files
                if (AppState != Const.AppState.Idle && AppState != Const.AppState.IdleNoModules
                    || Upgrade.State != Upgrade.UpgradeState.Idle)
                    return;

                // Reached only when the application is Idle or IdleNoModules and the upgrade
                // engine is idle; the Upgrading state set below makes a second click return early.
                FolderBrowserDialog upgradeDlg = new FolderBrowserDialog();
                // New folders cannot be created because the dialog is only for picking an existing
                // folder of images.
                upgradeDlg.Description = Const.upgradeDialogFolderText;
                upgradeDlg.ShowNewFolderButton = false;

                // With no folder saved yet, the dialog opens at the user's Personal (Documents)
                // folder.
                if (String.IsNullOrWhiteSpace(Properties.Settings.Default.UpgradeFolder) == true)
                    upgradeDlg.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                else
                    upgradeDlg.SelectedPath = Properties.Settings.Default.UpgradeFolder;

                // Cancel or closing the dialog leaves settings and upgrade state untouched.
                if (upgradeDlg.ShowDialog() != DialogResult.OK)
                    return;

                // The chosen folder is saved before the boot detect starts, because
                // StartUpgradeAuto reads the folder from the settings, not from this dialog.
                Properties.Settings.Default.UpgradeFolder = upgradeDlg.SelectedPath;
                Properties.Settings.Default.Save();

                // Check folder isn't empty
                if (System.IO.Directory.GetFiles(upgradeDlg.SelectedPath, "*.hex").Length == 0)
                {
                    // This only checks for any .hex file; the per-processor name patterns are
                    // checked later in StartUpgradeAuto.
                    MessageBoxExclamation("Upgrade Auto Error.",
                                          String.Format("No upgrade files found in folder:\n{0}", upgradeDlg.SelectedPath));
                    return;
                }

                // Clears earlier upgrade state before a new set of nodes is built.
                Upgrade.Reset();

                // Channels 0 to 15 are scanned. For example, with modules at 0, 1 and 5, the nodes
                // 2 to 4 and 6 to 15 (13 channels) are passed to the boot detect.
                for (byte i = 0; i < 16; i++)
                {
                    if (!Modules.modules.ContainsKey(i))
                    {
                        nodes.Add(i);
                    }
                }

                // The state is set to Upgrading before the boot detect so the idle guard above
                // blocks re-entry while it runs.
                UpdataAppState(Const.AppState.Upgrading);

                // StartUpgradeAuto is passed as the callback and receives the probed nodes that
                // returned an ident, keyed by node.
                Upgrade.StartBootDetect(nodes, StartUpgradeAuto);
            }
            catch (Exception ex)
            {
                // Any exception in the click path is shown with its message and the upgrade state
                // is reset.
                MessageBoxExclamation("Upgrade Auto Error.", String.Format("{0}\n", ex.Message));
                Upgrade.Reset();
            }
        }

        /// <summary>
        /// Builds the auto-upgrade list once the boot detect has finished. ACM images come first,
        /// then each detected or boot-stuck channel gets a safe image and a hazardous image chosen
        /// by its module id. It stops and resets on the first invalid folder or unknown id, and
        /// otherwise asks for confirmation before sorting and starting the upgrade.
        /// </summary>
        private void StartUpgradeAuto(Dictionary<byte, ModuleIdent> bootStuckNodes)
        {
            try
            {
                // One counter is passed by ref through every AddUpgradeAutoNodes call, so it ends
                // as the total number of accepted files across all patterns.
                ushort upgradeFileCount = 0;

                // All ACM instances share one image pattern, so they are checked in a single call.
                var acmInstances = Acms.acms.Keys.ToList();

                // A false result means too many ACM files or an invalid one; no channel is
                // examined in that case.
                if (!AddUpgradeAutoNodes(acmInstances, Properties.Settings.Default.UpgradeFolder,
                                         "SUI_acm*.hex", ref upgradeFileCount))
                {
                    Upgrade.Reset();
                    return;
                }

                // Detected modules are combined with the boot-stuck nodes; the latter come only
                // from channels that had no module entry when the boot detect began.
                var nodes = Modules.modules.Keys.ToList();

                // Boot-stuck keys are appended so those channels are matched to images like
                // detected ones.
                nodes.AddRange(bootStuckNodes.Keys.ToList());

                // valid is combined with &= so a failure in either call of a pair is kept.
                bool valid = true;

                foreach (var node in nodes)
                {
                    ModuleIdent modIdent;

                    // Detected modules take their ident from the upgrade code; boot-stuck nodes
                    // use the ident returned by the boot detect.
                    if (Modules.modules.ContainsKey(node))
                        modIdent = Upgrade.GetModuleIdent(node);
                    else
                        modIdent = bootStuckNodes[node];

                    // The module id picks the SUI or TI pair of file patterns.
                    switch ((ModuleId)modIdent.Id)
                    {
                        // The safe processor is addressed at the channel node and the hazardous
                        // processor at node + 32. For example, channel node 3 gets its safe image
                        // at node 3 and its hazardous image at node 35; with nodes up to 15 the
                        // highest address is 47.
                        case ModuleId.SuiSafe:
                            valid &= AddUpgradeAutoNodes(new List<byte> { node }, Properties.Settings.Default.UpgradeFolder,
                                                         "SUI_safe*.hex", ref upgradeFileCount);
                            valid &= AddUpgradeAutoNodes(new List<byte> { (byte)(node + 32) }, Properties.Settings.Default.UpgradeFolder,
                                                         "SUI_haz*.hex", ref upgradeFileCount);
                            break;

                        // Same safe/hazardous addressing as SuiSafe, using the TI file patterns.
                        case ModuleId.TiSafe:
                            valid &= AddUpgradeAutoNodes(new List<byte> { node }, Properties.Settings.Default.UpgradeFolder,
                                                         "TI_safe*.hex", ref upgradeFileCount);
                            valid &= AddUpgradeAutoNodes(new List<byte> { (byte)(node + 32) }, Properties.Settings.Default.UpgradeFolder,
                                                         "TI_haz*.hex", ref upgradeFileCount);
                            break;

                        // Any other id fails the run; the message shows the channel as node + 1,
                        // so node 0 appears as channel 1.
                        default:
                            valid = false;
                            MessageBoxExclamation("Upgrade Auto Error.",
                                                  String.Format("Incorrect Module Id: {0}, Channel: {1}", ((ModuleId)modIdent.Id).ToString(), node + 1));
                            break;
                    }

                    // Checked after each node, so the first bad file or unknown id resets the
                    // upgrade and nothing is started.
                    if (!valid)
                    {
                        Upgrade.Reset();
                        return;
                    }
                }

                // No files found in folder
                if (upgradeFileCount == 0)
                {
                    // Shown when no pattern matched any file, although the click handler found at
                    // least one .hex file in the folder.
                    MessageBoxExclamation("Upgrade Auto Error.",
                                          String.Format("No upgrade files found in folder: {0}",
                                                        Properties.Settings.Default.UpgradeFolder));
                    Upgrade.Reset();
                    return;
                }

                // Confirm with user they want
                if (Upgrade.UpgradeModules.Count() > 0)
                {
                    // The estimate is whole minutes plus one; a duration of 2.4 minutes shows "<
                    // 3minute(s)", and 0.5 minutes shows "< 1minute(s)".
                    if (MessageBox.Show(this,
                                        string.Format(
                                            "{0} processors(s) require Upgrade (estimated time < {1}minute(s)).",
                                            Upgrade.UpgradeModules.Count(), (int)Upgrade.Duration.TotalMinutes + 1),
                                        string.Format("{0} - {1}", Const.AppName, "Upgrade Auto"),
                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk,
                                        MessageBoxDefaultButton.Button1) == DialogResult.OK)
                    {
                        // The state is set to Upgrading again before the queued modules are sorted
                        // and started.
                        UpdataAppState(Const.AppState.Upgrading);

                        // Sorting comes before Start so the modules run in the order
                        // SortUpgradeModules sets.
                        Upgrade.SortUpgradeModules();
                        Upgrade.Start();
                    }
                    else
                    {
                        // Exit quietly if asked for confirmation and chose cancel
                        Upgrade.Reset();
                        // Returning after Reset leaves nothing queued.
                        return;
                    }
                }
                else
                {
                    // Files were found, but every node already had an equal or newer version and
                    // override was not set.
                    MessageBox.Show(this, "No processors require Upgrade",
                        string.Format("{0} - {1}", Const.AppName, "Upgrade Auto"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    Upgrade.Reset();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from matching files or starting the upgrade are shown and the upgrade
                // state is reset.
                MessageBoxExclamation("Start Upgrade Auto Error.", String.Format("{0}\n", ex.Message));
                Upgrade.Reset();
            }
        }
        #endregion
    }
}
