using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using UIConfigurator.Comms;
using UIConfigurator.Comms.Cpts;
using UIConfigurator.Misc;
using UIConfigurator.Model;
using UIConfigurator.View;
using UIConfigurator.View.Tab;
using UIConfigurator.View.Tool;

namespace UIConfigurator
{
    public partial class Form1 : Form, IMessageFilter
    {
        public string MyProductName { get; set; } = string.Empty;
        public UIConfigurator.Misc.Const.AppState AppState { get; private set; } = UIConfigurator.Misc.Const.AppState.Failed;
        public UIConfigurator.Model.ModuleComponents ModuleComponents { get; private set; } = null;
        public UIConfigurator.Misc.Logger Logger { get; private set; } = null;
        public UIConfigurator.View.Tool.Detect Detect { get; private set; } = null;
        public UIConfigurator.View.Tab.Upgrade Upgrade { get; private set; } = null;
        public TxHandler TxHandler { get; private set; } = null;
        public RxHandler RxHandler { get; private set; } = null;

        private List<Control> _acmWriteBoxes = new List<Control>();
        private int moduleNodeEng = -1;
        private List<Control> _engineerWriteBoxes = new List<Control>();
        private string _configModuleType = "unconfig";
        private Dictionary<UIConfigurator.Model.RegisterId, string> _configConstraints = new Dictionary<UIConfigurator.Model.RegisterId, string>();
        private List<ComboBox> _configComboBoxes = new List<ComboBox>();
        private List<NumericUpDown> _configNumericUpDowns = new List<NumericUpDown>();
        private int moduleNodeDetail = -1;
        private int modulesChecksumOv = -1;
        private int modulesChecksumTv = -1;
        private string comPort = string.Empty;
        private List<ToolStripMenuItem> _constrainMenuEnable = new List<ToolStripMenuItem>();

        public Form1()
        {
            //-------------------------------------- app initialisation start ---------------------------------------
            try
            {
                // avoid issues
                using (Process p = Process.GetCurrentProcess())
                {
                    p.PriorityClass = ProcessPriorityClass.High;
                }
                InitializeComponent();
                Text = Const.AssemblyTitle;

                // app state starts off initialising and will move to idle after successful serial com init
                AppState = UIConfigurator.Misc.Const.AppState.Initialising;

                // create a logger start logging
                Logger = new UIConfigurator.Misc.Logger();
                Logger.Log("--------------------------------------------------------------------");
                Logger.Log($"UIConfigurator Application started version {Const.AppVersion}");
                // The two entries above are written before this check, so a logger that fails to
                // start still reaches the startup failure box and exit code 1.
                if (Logger.Running == false)
                {
                    throw new Exception("Logger failure");
                }

                // initialise classes that handle Tx and RX messaging
                _configFile = new UIConfigurator.View.Tool.File(this);
                Detect = new UIConfigurator.View.Tool.Detect(this);
                Upgrade = new UIConfigurator.View.Tab.Upgrade(this);
                _sendConfig = new UIConfigurator.View.Tool.SendConfig(this);
                TxHandler = new TxHandler(this);
                RxHandler = new RxHandler(this);

                // if the user settings have not been upgraded to the latest version, do it now
                if ( Properties.Settings.Default.UpgradeRequired )
                {
                    Properties.Settings.Default.Upgrade();
                    Properties.Settings.Default.UpgradeRequired = false;
                    Properties.Settings.Default.Save();
                }

                // set the Passwords level
                if (Pass.IsPasswordSet() == true)
                {
                    // When no password is set the app starts at admin level, so with passwords
                    // disabled every feature is available.
                    Pass.PasswordLevel = Const.PasswordLevel.USER;
                }
                else
                {
                    Pass.PasswordLevel = Const.PasswordLevel.ADMIN;
                }
                toolStripStatusLabelPwLevel.Text = Pass.PasswordLevel.ToString();
            }
            catch (Exception ex)
            {
                MessageBoxExclamation("App Startup Failure", $"FATAL ERROR - failed initialising application:\n {ex.Message}");
                // Each startup phase exits with its own code: 1 for base initialisation, 2 for
                // loading ModuleComponents.xml, 3 for UI initialisation.
                Environment.Exit(1);
                return;
            }

            //
            //                                    MODULE COMPONENTS LOADING
            //
            // load the modules components...
            // a class of how the modules are made up into generic modules, config,data,channelTag,backpanelTag which then have their contents decribed.
            // this means if any changes to the module definition are done they would be in the xml file instead of new code.
            try
            {
                System.Xml.Serialization.XmlSerializer reader = new System.Xml.Serialization.XmlSerializer(typeof(ModuleComponents));
                using (System.Xml.XmlReader file = System.Xml.XmlReader.Create(System.IO.Path.Combine(UIConfigurator.Misc.Const.AppLocationPath, "ModuleComponents.xml")))
                {
                    // Module layouts come from ModuleComponents.xml in the application folder; a
                    // missing or malformed file ends the app with exit code 2.
                    ModuleComponents = (ModuleComponents)reader.Deserialize(file);
                }
            }
            catch (Exception ex)
            {
                MessageBoxExclamation("Module Create Failure", $"FATAL ERROR - failed loading module descriptions from ModuleComponents.xml:\n {ex.Message}");
                Environment.Exit(2);
                return;
            }

            //
            //                                    A P P   I N I T I A L I S A T I O N
            //
            try
            {
                // the name of the product from the moduleComponents file
                MyProductName = ModuleComponents.ProductName;

                // a timer to poll all modules when required
                _txScanTimer = new TimerSync(new TimerCallback(TxTimerTick), null);

                // a timer used as the logout (time to automatically revert to user mode)
                _logoutTimer = new System.Windows.Forms.Timer();
                _logoutTimer.Tick += LogoutTimerTick;

                // a method used as the logout when no mouse/key activity (time to automatically revert to user mode)
                Application.Idle += HandleApplicationIdle;
                Application.AddMessageFilter(this);

                // at startup load the images
                Util.LoadModuleStateImages();

                ToolStripInitialise();
                ToolTipInitialise();
                ConfigTabInitialise();
                EngineerTabInitialise();
                OverviewTabInitialise();
                AcmTabInitialise();
                UpgradeTabInitialise();
                // Set after the tabs are built so that scaling follows the screen DPI.
                AutoScaleDimensions = new SizeF(96F, 96F);
                AutoScaleMode = AutoScaleMode.Dpi;
                ResetView();

                // app is now idle
                UpdataAppState(UIConfigurator.Misc.Const.AppState.Idle);
            }
            catch (Exception ex)
            {
                string detail = string.Empty;
                // The inner exception's full text is added because initialisation failures are
                // often wrapped, and the outer message alone may not show the cause.
                if ( ex.InnerException != null )
                {
                    detail = ex.InnerException.ToString();
                }

                MessageBoxExclamation("App Initialise Failure", $"FATAL ERROR - failed initialising application:\n {ex.Message} {detail}");
                Environment.Exit(3);
            }
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // bring up dialog to enable passwords if this is the first run
            if (Properties.Settings.Default.FirstRun)
            {
                // A password may already exist from earlier settings, so FirstRun is cleared
                // without asking.
                if (Pass.IsPasswordSet() == true)
                {
                    Properties.Settings.Default.FirstRun = false;
                    Properties.Settings.Default.Save();
                    Logger.Log("FirstRun now set to false, password already set");
                }
                else
                {
                    DialogResult answer = YesNoTickBoxDialog.Show("Enable Passwords", "Do you want to enable passwords?");

                    // Both Yes and No mean the user answered, so the first-run prompt is not shown
                    // again; any other result leaves FirstRun set and the prompt returns on the
                    // next start.
                    if ( (answer == DialogResult.Yes) || (answer == DialogResult.No) )
                    {
                        Properties.Settings.Default.FirstRun = false;
                        Properties.Settings.Default.Save();
                        Logger.Log("FirstRun now set to false, dont show box ticked");
                    }

                    // OK also opens the password dialog, but unlike Yes it does not clear
                    // FirstRun, so the prompt can appear again.
                    if ( (answer == DialogResult.Yes ) || (answer == DialogResult.OK) )
                    {
                        changePasswordToolStripMenuItem_Click(null, null);
                    }
                }
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Logger.Log("UIConfigurator Application Closed");
        }

        // called at various times to change the app state and let the app paint itself correctly
        public void UpdataAppState(UIConfigurator.Misc.Const.AppState state)
        {
            // An Idle request becomes IdleNoModules when no modules are known, so callers may
            // always pass Idle after detection.
            if( state == UIConfigurator.Misc.Const.AppState.Idle )
            {
                // This reads the shared module list, so detection must have updated it before Idle
                // is requested.
                if ( Model.Modules.modules.Count == 0 )
                {
                    // go to the more concisive no modules detected mode
                    state = UIConfigurator.Misc.Const.AppState.IdleNoModules;
                }
            }

            AppState = state;
            string appStatusText = Util.SplitCamelCase(AppState.ToString());
            toolStripStatusLabelAppStatus.Text = $"{appStatusText}...";
            toolStripStatusLabelMsg.Text = string.Empty;
            // All menus are enabled first, and the switch below disables them again only for the
            // scanning, sending and upgrading states, so each call fully sets the menu state from
            // the new state alone.
            toolStripMenuItemFile.Enabled = true;
            toolStripMenuItemTools.Enabled = true;
            toolStripMenuItemCom.Enabled = true;
            toolStripMenuItemHelp.Enabled = true;

            switch (AppState)
            {
                case UIConfigurator.Misc.Const.AppState.Initialising:
                case UIConfigurator.Misc.Const.AppState.Idle:
                case UIConfigurator.Misc.Const.AppState.IdleNoModules:
                case UIConfigurator.Misc.Const.AppState.Detecting:
                case UIConfigurator.Misc.Const.AppState.DetectingInfo:
                case UIConfigurator.Misc.Const.AppState.Failed:
                    // Scanning is stopped for non-scanning states; Sending and Upgrading do not
                    // stop it here, and the tick handler stops it on its next firing in Sending.
                    _txScanTimer.Stop();
                    break;

                default:
                    break;
            }

            switch (AppState)
            {
                case UIConfigurator.Misc.Const.AppState.ScanningOverview:
                case UIConfigurator.Misc.Const.AppState.ScanningAcm:
                case UIConfigurator.Misc.Const.AppState.ScanningDetail:
                case UIConfigurator.Misc.Const.AppState.ScanningEngineer:
                case UIConfigurator.Misc.Const.AppState.Sending:
                case UIConfigurator.Misc.Const.AppState.Upgrading:
                    toolStripMenuItemFile.Enabled = false;
                    toolStripMenuItemTools.Enabled = false;
                    toolStripMenuItemCom.Enabled = false;
                    toolStripMenuItemHelp.Enabled = false;
                    break;
                default:
                    break;
            }

            // set the colour of the tab headers based on if scanning
            // restore colour to control colour on all controls
            buttonOverScan.BackColor = SystemColors.Control;
            buttonAcmScan.BackColor = SystemColors.Control;
            buttonDetailScan.BackColor = SystemColors.Control;
            buttonEngScan.BackColor = SystemColors.Control;

            // set the colour of the active tab button
            switch (AppState)
            {
                case UIConfigurator.Misc.Const.AppState.ScanningOverview:
                    buttonOverScan.BackColor = UIConfigurator.Misc.Const.ActiveColour;
                    break;
                case UIConfigurator.Misc.Const.AppState.ScanningAcm:
                    buttonAcmScan.BackColor = UIConfigurator.Misc.Const.ActiveColour;
                    break;
                case UIConfigurator.Misc.Const.AppState.ScanningDetail:
                    buttonDetailScan.BackColor = UIConfigurator.Misc.Const.ActiveColour;
                    break;
                case UIConfigurator.Misc.Const.AppState.ScanningEngineer:
                    buttonEngScan.BackColor = UIConfigurator.Misc.Const.ActiveColour;
                    break;
                default:
                    break;
            }
        }

        // used throughout by app to allow user to be notified of faults
        public void MessageBoxExclamation(string caption, string text)
        {
            // Button2 is the default button, though only OK is shown; every message is also logged
            // with its caption.
            MessageBox.Show(this, text, $"{Const.AppName} - {caption}", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            Logger.Log($"{caption}: {text}");
        }

        // Returns true if a com port has been selected
        public bool IsAskComPortSelected()
        {
            // An empty string means no port chosen; the user is told and false returned so the
            // caller can abort.
            if (comPort != "")
            {
                return true;
            }

            MessageBoxExclamation("Com Port Not Selected", "Please Select a Com Port");

            return false;
        }

        public void ResetView()
        {
            // Every tab and tool is cleared before the tree and overview are rebuilt from the
            // current module list, so the view always matches the model.
            TreeViewReset();
            TabControlReset();
            OverviewTabReset();
            AcmTabReset();
            DetailTabReset();
            ConfigTabReset();
            EngineerTabReset();
            UpgradeTabReset();
            Detect.Reset();
            Upgrade.Reset();

            // connect up the data
            TreeViewCreate(Model.Modules.modules);
            OverviewTabCreate(UIConfigurator.Model.Modules.modules);
            // Menu items are constrained after the rebuild, and the password label refreshed, so a
            // level change seen through ResetView applies to the new controls.
            ConstrainMenuItems();
            toolStripStatusLabelPwLevel.Text = Pass.PasswordLevel.ToString();
        }

        // handles the Tx Scan timer callback
        // the timer synchronisation ensures that the timer firing is ignored until the last one is finished
        private void TxTimerTick(Object obj)
        {
            if (InvokeRequired)
            {
                // Called from the timer thread, so the handler is re-posted to the UI thread and
                // returns; all state and control access below happens only on the UI thread.
                BeginInvoke(new TxTimerDelegate(TxTimerTick), new object[] { obj });
            }
            else
            {
                switch (AppState)
                {
                    // these states overrule the scanning 
                    case UIConfigurator.Misc.Const.AppState.Initialising:
                    case UIConfigurator.Misc.Const.AppState.Idle:
                    case UIConfigurator.Misc.Const.AppState.IdleNoModules:
                    case UIConfigurator.Misc.Const.AppState.Detecting:
                    case UIConfigurator.Misc.Const.AppState.DetectingInfo:
                    case UIConfigurator.Misc.Const.AppState.Sending:
                    case UIConfigurator.Misc.Const.AppState.Failed:
                        // disable scanning
                        _txScanTimer.Stop();
                        break;

                    // these states require constant scanning
                    case UIConfigurator.Misc.Const.AppState.ScanningOverview:
                        TxTimerTick_Overview();
                        break;
                    case UIConfigurator.Misc.Const.AppState.ScanningAcm:
                        TxTimerTick_Acm();
                        break;
                    case UIConfigurator.Misc.Const.AppState.ScanningDetail:
                        TxTimerTick_Detail();
                        break;
                    case UIConfigurator.Misc.Const.AppState.ScanningEngineer:
                        TxTimerTick_Engineer();
                        break;
                }

                // start or reset the logged out by timeout when in scanning mode

                if ((_logoutTimer.Enabled == false) && (Pass.IsLogoutTimeoutActive() == true))
                {
                    // The interval is read from the password settings each time the timer is
                    // started, so a changed timeout applies from the next start without restarting
                    // the app.
                    _logoutTimer.Interval = Pass.GetLogoutTimeout();
                    _logoutTimer.Start();
                }
            }
        }

        // called by the logout timer after the timeout period has expired similar to when the logout menu item is pressed
        // NOTE to receive this we cannot be doing mouse inputs to the app - clicking buttons or moving the mouse over the form.
        private void LogoutTimerTick(Object myObject, EventArgs myEventArgs)
        {
            // Stopped first so the logout runs once per timeout; it is started again only by the
            // idle handler or a scan tick.
            _logoutTimer.Stop();
            Logger.Log("LogoutTimerTick");
            logoutToolStripMenuItem_Click(null, null);
            toolStripStatusLabelMsg.Text = "logged out";
        }

        // keyboard (0x100-0x109) and mouse (0x200-0x20E) messages are the user's activity
        private bool _userInput;
        public bool PreFilterMessage(ref Message m)
        {
            _userInput |= (m.Msg >= 0x100 && m.Msg <= 0x109) || (m.Msg >= 0x200 && m.Msg <= 0x20E);
            return false;
        }

        // need to know when the application becomes idle - not using the mouse or keyboard
        private void HandleApplicationIdle(object sender, EventArgs e)
        {
            // Only when no scan is running is the logout timer restarted, when it is stopped or
            // mouse or key input came since the last idle event (Mono raises Idle on every loop
            // turn, and restarting the timer there would push logout back for ever).
            if (_txScanTimer.Running == false && (_userInput || !_logoutTimer.Enabled))
            {
                _userInput = false;
                _logoutTimer.Stop();

                if (Pass.IsLogoutTimeoutActive() == true)
                {
                    _logoutTimer.Interval = Pass.GetLogoutTimeout();
                    _logoutTimer.Start();
                }
            }
        }

        // called when user clicks on module buttons to sync model from unit
        public void SyncModelFromUnit(Model.Module module)
        {
            // module will require re-configuration
            TxQueue.Instance().AddLast(new CptRequestRead(ModuleComponents.CptParmsRequest, module.Node, (int)Model.BlockId.Config, module.blocks[Model.BlockId.Config].ReadRange));
            TxQueue.Instance().AddLast(new CptRequestRead(ModuleComponents.CptParmsRequest, module.Node, (int)Model.BlockId.Data, module.blocks[Model.BlockId.Data].ReadRange));
            TxQueue.Instance().AddLast(new CptRequestRead(ModuleComponents.CptParmsRequest, module.Node, (int)Model.BlockId.BackplaneTag, module.blocks[Model.BlockId.BackplaneTag].ReadRange));
            TxQueue.Instance().AddLast(new CptRequestRead(ModuleComponents.CptParmsRequest, module.Node, (int)Model.BlockId.ChannelTag, module.blocks[Model.BlockId.ChannelTag].ReadRange));
            TxQueue.Instance().AddLast(new CptRequestRead(ModuleComponents.CptParmsRequest, module.Node, (int)Model.BlockId.StatusLong, module.blocks[Model.BlockId.StatusLong].ReadRange));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Logger.Log("Help About");
                View.Tool.AboutBox aboutExpressControl = new AboutBox();
                aboutExpressControl.Show();
            }
            catch (Exception ex)
            {
                MessageBoxExclamation("Help About Error", $"{ex}");
            }
        }
        private void ralreVanWebSiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // as a default web browser preference is unknown use explorer startup.
                Process.Start("http://www.product-site.example");
            }
            catch (Exception ex)
            {
                MessageBoxExclamation("Help RALREVAN Web Site Error", $"{ex}");
            }
        }

        private void upgradeToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Any change to this item's checked state rebuilds the whole view.
            ResetView();
        }
    }
}
