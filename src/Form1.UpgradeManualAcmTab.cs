/*
 * Runs the form's manual firmware upgrade tab, the ACM tab and the engineer tab. The three upgrade
 * actions share one guard: a COM port must be selected, the app must be in an idle state, and the
 * upgrader must be idle. Each one resets Upgrade, queues nodes, sets AppState to Upgrading, then
 * starts the run. controlUpgradeChannel_Changed turns the processor radio buttons and channel
 * selector into a node number, stores it in _upgradeSelectedNode for the manual upgrade, and shows
 * that node's idents. The ACM tab is rebuilt from Misc.Const.AcmNodes, binding observer text boxes
 * to each ACM's registers. Its Apply, Erase and Scan buttons then queue write or read requests on
 * TxQueue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UIConfigurator.Comms;

namespace UIConfigurator
{
    partial class Form1 : Form
    {
        ///////////////////////////////////////////////////////////////////////////

        private void button_UpgradeManualDetectBoot_Click(object sender, EventArgs e)
        {
            try
            {
                Logger.Log("Upgrade Detect Boot");

                // Stops here when IsAskComPortSelected reports false, before any dialog or
                // upgrader state is touched.
                if (IsAskComPortSelected() == false)
                {
                    return;
                }

                // The warning only matters when Detect All is unchecked, because the boot node
                // list is then taken from Model.Modules, which may be empty if no detect has run.
                // With Detect All the fixed nodes 0-15 are probed anyway.
                if (Detect.DetectRun == false && checkBox_UpgradeBootDetectAll.Checked == false)
                {
                    if (MessageBox.Show(
                        this,
                        "No modules have been detected. Do you want to Continue?",
                        Misc.Const.AppName + " - " + "Upgrade Manual Boot Detect",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                }

                // Returns silently if the app is in any state other than Idle or IdleNoModules, or
                // if an upgrade is already in progress, so a second run is not started over an
                // active one.
                if ((AppState != Misc.Const.AppState.Idle && AppState != Misc.Const.AppState.IdleNoModules) || Upgrade.State != View.Tab.Upgrade.UpgradeState.Idle)
                {
                    return;
                }

                // Clears the upgrader before new node lists are built for this run.
                Upgrade.Reset();

                var nodes = new List<byte>();
                var nodesBoots = new List<byte>();
                var nodesApps = new List<byte>();

                // ACM node keys come from Model.Acms, which AcmTabInitialise fills with one entry
                // per AcmNodes value.
                var nodesAcms = Model.Acms.acms.Keys.ToList();

                // Detect All probes every boot node from 0 to 15, whether or not it was detected.
                // Otherwise only the nodes of detected modules are probed.
                if (checkBox_UpgradeBootDetectAll.Checked)
                {
                    for (byte node = 0; node < 16; node++)
                    {
                        nodesBoots.Add(node);
                    }
                }
                else
                {
                    nodesBoots = Model.Modules.modules.Keys.ToList();
                }

                foreach (byte node in nodesBoots)
                {
                    // Each boot node's application processor sits 32 above it, e.g. boot node 5
                    // gives node 37. This is the same offset controlUpgradeChannel_Changed uses
                    // for Haz nodes.
                    nodesApps.Add((byte)(node + 32));
                }

                // The probe order is all ACM nodes, then boot nodes, then application nodes.
                nodes.AddRange(nodesAcms);
                nodes.AddRange(nodesBoots);
                nodes.AddRange(nodesApps);

                // Old boot idents are cleared so the channel display afterwards shows only what
                // this run finds.
                Upgrade.BootNodesIdent.Clear();

                // AppState is set to Upgrading before the run starts, so the idle guards in the
                // other handlers refuse to start anything meanwhile.
                UpdataAppState(Misc.Const.AppState.Upgrading);

                // UpgradeManualDetectBootFinished is passed as the callback to run when boot
                // detection ends.
                Upgrade.StartBootDetect(nodes, UpgradeManualDetectBootFinished);
            }
            catch (Exception except)
            {
                // Any exception is shown to the user, and the upgrader is reset so a later attempt
                // passes the Upgrade.State idle check.
                MessageBoxExclamation("Upgrade Manual Error.", string.Format("{0}\n", except.Message));
                Upgrade.Reset();
            }
        }


        /// <summary>
        /// Completion callback for boot detection. It resets the upgrader, then redraws the
        /// selected channel's fields, which reads back the boot idents gathered by the run through
        /// Upgrade.GetBootIdent.
        /// </summary>
        private void UpgradeManualDetectBootFinished(Dictionary<byte, View.Tab.ModuleIdent> list)
        {
            Upgrade.Reset();
            controlUpgradeChannel_Changed(null, null);
        }

        ///////////////////////////////////////////////////////////////////////////
        // Upgrade Boot Manual
        ///////////////////////////////////////////////////////////////////////////

        private void button_UpgradeManualUpgradeBoot_Click(object sender, EventArgs e)
        {
            try
            {
                // The Verify checkbox is read once here and passed to every module queued below.
                bool verify = checkBox_UpgradeManualVerify.Checked;

                if (IsAskComPortSelected() == false)
                {
                    return;
                }

                // Unlike boot detection, this is a hard stop with no option to continue. The nodes
                // to upgrade come only from the detected Model.Modules and Model.Acms.
                if (Detect.DetectRun == false)
                {
                    MessageBox.Show(
                        this,
                        "No modules have been detected",
                        Misc.Const.AppName + " - " + "Upgrade Manual Boot",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if ((AppState != Misc.Const.AppState.Idle && AppState != Misc.Const.AppState.IdleNoModules) || Upgrade.State != View.Tab.Upgrade.UpgradeState.Idle)
                {
                    return;
                }

                Upgrade.Reset();

                var fileDialog = new System.Windows.Forms.OpenFileDialog();

                fileDialog.RestoreDirectory = true;
                fileDialog.Title = Misc.Const.upgradeDialogFileText;
                // Only bootloader upgrader hex files matching this pattern are offered in the
                // dialog.
                fileDialog.Filter = string.Format("Upgrade Boot Hex Files ({0})|{0}", "SUI_boot_upgrader_boot*.hex");

                if (fileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // One image is loaded and its version read once, then shared by every node queued
                // below.
                var nvmImage = Upgrade.LoadNvmMemory(fileDialog.FileName, false);
                var imageVersion = Upgrade.GetImageVersion(nvmImage);

                // Each detected module is queued twice, application node (node + 32) first and
                // then the node itself. With 3 modules this adds 6 entries.
                foreach (byte node in Model.Modules.modules.Keys)
                {
                    Upgrade.AddModule((byte)(node + 32), nvmImage, imageVersion, verify, false, true);
                    Upgrade.AddModule(node, nvmImage, imageVersion, verify, false, true);
                }
                // Each ACM node is queued once. With 3 modules and 2 ACMs the prompt below reports
                // 8 processors.
                foreach (byte node in Model.Acms.acms.Keys)
                {
                    Upgrade.AddModule(node, nvmImage, imageVersion, verify, false, true);
                }

                // The count shown is whatever Upgrade.UpgradeModules holds after the loops above.
                // Nothing is sent until the user confirms with OK.
                if (MessageBox.Show(
                    this,
                    string.Format("Bootloader for {0} processors will be upgraded. Do you want to proceed?", Upgrade.UpgradeModules.Count()),
                    Misc.Const.AppName + " - " + "Upgrade Manual Boot",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    UpdataAppState(Misc.Const.AppState.Upgrading);
                    Upgrade.Start();
                }
                else
                {
                    // Cancel discards the queued modules, so the next action starts from an empty
                    // upgrader.
                    Upgrade.Reset();
                }
            }
            catch (Exception except)
            {
                MessageBoxExclamation("Manual Upgrade Boot Error.", string.Format("{0}\n", except.Message));
                Upgrade.Reset();
            }
        }

        ///////////////////////////////////////////////////////////////////////////
        // Upgrade Manual
        ///////////////////////////////////////////////////////////////////////////

        private void button_UpgradeManualUpgrade_Click(object sender, EventArgs e)
        {
            Logger.Log("Upgrade Manual");
            
            try
            {
                bool verify = checkBox_UpgradeManualVerify.Checked;

                if (IsAskComPortSelected() == false)
                {
                    return;
                }

                if (Detect.DetectRun == false)
                {
                    if (MessageBox.Show(
                        this,
                        "No modules have been detected. Do you want to Continue?",
                        Misc.Const.AppName + " - " + "Upgrade Manual",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                }

                if ((AppState != Misc.Const.AppState.Idle && AppState != Misc.Const.AppState.IdleNoModules) || Upgrade.State != View.Tab.Upgrade.UpgradeState.Idle)
                {
                    return;
                }

                // Clears any previous queue. Only the single selected node is added further down.
                Upgrade.Reset();

                var fileFilter = string.Empty;
                var fileDialog = new System.Windows.Forms.OpenFileDialog();

                fileDialog.RestoreDirectory = true;
                fileDialog.Title = Misc.Const.upgradeDialogFileText;

                // Must have detected boot image which has ident info.

                View.Tab.ModuleIdent moduleIdent = Upgrade.GetModuleIdent(_upgradeSelectedNode);

                // Falls back to the boot ident when no application ident is known for the node.
                // That ident only exists after a Detect Boots run covering the node.
                if (moduleIdent == null)
                {
                    moduleIdent = Upgrade.GetBootIdent(_upgradeSelectedNode);
                    if (moduleIdent == null)
                    {
                        MessageBox.Show(
                            this,
                            "No ModuleIdent or BootIdent has been found. Try run Detect Unit or Detect Boots with All box checked",
                            Misc.Const.AppName + " - " + "Upgrade Manual",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }

                // The module id from the ident picks the file pattern. For Safe and Haz ids, the
                // Safe/Haz radio buttons then choose which image family is offered. If neither of
                // those radios is checked, fileFilter stays empty and no dialog filter is set.
                switch ((Model.ModuleId)moduleIdent.Id)
                {
                case Model.ModuleId.Acm:
                    fileFilter = "SUI_acm*.hex";
                    fileDialog.Filter = string.Format("ACM Hex Files ({0})|{0}", fileFilter);
                    break;
                case Model.ModuleId.SuiSafe:
                case Model.ModuleId.SuiHaz:
                    if (radioButtonUpgradeFirmwardSafe.Checked)
                    {
                        fileFilter = "SUI_safe*.hex";
                        fileDialog.Filter = string.Format("SUI Safe Hex Files ({0})|{0}", fileFilter);
                    }
                    else if (radioButtonUpgradeFirmwardHaz.Checked)
                    {
                        fileFilter = "SUI_haz*.hex";
                        fileDialog.Filter = string.Format("SUI Haz Hex Files ({0})|{0}", fileFilter);
                    }
                    break;
                case Model.ModuleId.TiSafe:
                case Model.ModuleId.TiHaz:
                    if (radioButtonUpgradeFirmwardSafe.Checked)
                    {
                        fileFilter = "TI_safe*.hex";
                        fileDialog.Filter = string.Format("TI Safe Hex Files ({0})|{0}", fileFilter);
                    }
                    else if (radioButtonUpgradeFirmwardHaz.Checked)
                    {
                        fileFilter = "TI_haz*.hex";
                        fileDialog.Filter = string.Format("TI Haz Hex Files ({0})|{0}", fileFilter);
                    }
                    break;
                // Any other id throws, and the catch below turns it into an error box and resets
                // the upgrader.
                default:
                    // The channel is shown as chosen in the channel selector.
                    throw new Exception(string.Format("Incorrect Module Id: {0}, Channel: {1}", ((Model.ModuleId)moduleIdent.Id).ToString(), numericUpDownUpgradeChannel.Value));
                } // switch

                if (fileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // The chosen name is checked again against the same pattern, since the dialog lets
                // the user type a name that the filter did not list.
                if (Upgrade.CheckFileNameValid(fileDialog.FileName, fileFilter) == false)
                {
                    MessageBoxExclamation("Upgrade Manual Error.", string.Format("Invalid file selected {0}", fileDialog.FileName));
                    return;
                }

                // The flag passed here is true, unlike the bootloader path, which passes false.
                var nvmImage = Upgrade.LoadNvmMemory(fileDialog.FileName, true);
                var imageVersion = Upgrade.GetImageVersion(nvmImage);

                // Only the node computed by controlUpgradeChannel_Changed is upgraded.
                Upgrade.AddModule(_upgradeSelectedNode, nvmImage, imageVersion, verify, true, false);

                UpdataAppState(Misc.Const.AppState.Upgrading);
                Upgrade.Start();
            }
            catch (Exception except1)
            {
                MessageBoxExclamation("Upgrade Manual Error.", string.Format("{0}\n", except1.Message));
                Upgrade.Reset();
            }
        }


        /// <summary>
        /// Adjusts the channel selector when the processor type changes, then recomputes the
        /// selected node.
        /// </summary>
        private void controlUpgradeProcessor_Changed(object sender, EventArgs e)
        {
            if (radioButtonUpgradeFirmwardAcm.Checked)
            {
                // Snaps the channel to the first channel of its group of four. For example,
                // channel 7 gives (7 - 1) / 4 = 1 in integer division, times 4 is 4, plus 1 is 5.
                numericUpDownUpgradeChannel.Value = 1 + (int)(numericUpDownUpgradeChannel.Value - 1) / 4 * 4;
                // A step of 4 and a maximum of 13 limit ACM choices to 1, 5, 9 and 13, one per
                // ACM, each covering four channels.
                numericUpDownUpgradeChannel.Increment = 4;
                numericUpDownUpgradeChannel.Maximum = 13;
            }
            else
            {
                // Safe and Haz processors are chosen per channel, from 1 to 16.
                numericUpDownUpgradeChannel.Increment = 1;
                numericUpDownUpgradeChannel.Maximum = 16;
            }

            // Re-derives _upgradeSelectedNode and the ident fields for the new settings.
            controlUpgradeChannel_Changed(null, null);
        }


        public void controlUpgradeChannel_Changed(object sender, EventArgs e)
        {
            try
            {
                byte node;

                // - 1 as channels 1 thru 16
                if (radioButtonUpgradeFirmwardSafe.Checked)
                {
                    // Safe nodes are channel minus one, so channel 1 gives node 0 and channel 16
                    // gives node 15.
                    node = (byte)(0 + numericUpDownUpgradeChannel.Value - 1);
                }
                else if (radioButtonUpgradeFirmwardHaz.Checked)
                {
                    // Haz nodes are offset by 32, so channel 1 gives node 32 and channel 16 gives
                    // node 47.
                    node = (byte)(32 + numericUpDownUpgradeChannel.Value - 1);
                }
                else
                {
                    // ACM nodes start at 128, one per group of four channels. Value is decimal, so
                    // the division is decimal and the byte cast truncates it. Channel 13 gives 128
                    // + 12 / 4 = 131.
                    node = (byte)(128 + (numericUpDownUpgradeChannel.Value - 1) / 4);
                }

                // Stored for button_UpgradeManualUpgrade_Click, which upgrades exactly this node.
                _upgradeSelectedNode = node;

                textBoxUpgradeNode.Text = node.ToString();

                View.Tab.ModuleIdent moduleIdent = Upgrade.GetModuleIdent(node);

                // Shows "N/A" when no application ident has been gathered for this node.
                if (moduleIdent == null)
                {
                    textBoxUpgradeVersion.Text = "N/A";
                    textBoxUpgradeModuleId.Text = "N/A";
                }
                else
                {
                    textBoxUpgradeVersion.Text = moduleIdent.Version.ToString();
                    textBoxUpgradeModuleId.Text = moduleIdent.Id.ToString();
                }

                View.Tab.ModuleIdent bootIdent = Upgrade.GetBootIdent(node);

                // Boot idents are filled only by boot detection, so these fields stay "N/A" until
                // that has run for the node.
                if (bootIdent == null)
                {
                    textBoxUpgradeBootVersion.Text = "N/A";
                    textBoxUpgradeBootModuleId.Text = "N/A";
                }
                else
                {
                    textBoxUpgradeBootVersion.Text = bootIdent.Version.ToString();
                    textBoxUpgradeBootModuleId.Text = bootIdent.Id.ToString();
                }
            }
            catch (Exception e1)
            {
                // Shows the full exception text, not just the message, and resets the upgrader.
                MessageBoxExclamation("Upgrade Manual Error.", string.Format("UpgradeChannel_Changed\n{0}", e1));
                Upgrade.Reset();
            }
        }


        /// <summary>
        /// Called from upgrade class
        /// </summary>
        public void UpgradeSetRetries(int retries, bool clearTotal = false)
        {
            // Adds only the change since the last call to the running total. For example, old 2
            // and new 5 adds 3. A value of 0 adds nothing but still becomes the baseline below.
            if (retries > 0)
            {
                _upgradeTotalRetries += (retries - _upgradeOldRetries);
            }

            // Clearing is applied after the addition, so with clearTotal the total ends at 0
            // whatever retries is.
            if (clearTotal)
            {
                _upgradeTotalRetries = 0;
            }

            // Remembers this value so the next call adds only the difference.
            _upgradeOldRetries = retries;

            textBoxUpgradeRetries.Text = retries.ToString();
            textBoxUpgradeTotalRetries.Text = _upgradeTotalRetries.ToString();
        }


        /// <summary>
        /// Called from upgrade class
        /// </summary>
        public void UpgradeComplete()
        {
            // The count is taken from the upgrader's queued modules, the same list used by the
            // confirmation prompt.
            string message = string.Format("Firmware Upgrade complete.\n{0} processor(s) have been upgraded.", Upgrade.UpgradeModules.Count());

            // Adds a note asking for Detect Unit again when the upgrader has recorded any
            // recovered boot nodes.
            if (Upgrade.BootNodesRecovered.Count > 0)
            {
                message += string.Format("\n*** {0} Module(s) have been recovered. Please run Detect Unit again ***", Upgrade.BootNodesRecovered.Count);
            }

            Logger.Log(message);

            MessageBox.Show(this, message, Misc.Const.AppName + " - " + "Upgrade Auto", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
        }

        ///////////////////////////////////////////////////////////////////////////
        // ACM
        ///////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Called from form, creates tab each time the tab is selected
        /// </summary>
        public void AcmTabInitialise()
        {
            try
            {
                // Empties the ACM model first, so every entry is recreated from the enum below.
                Model.Acms.Clear();     // Remove all acms

                // The built controls are disposed, not only removed, so their handles go with them.
                foreach (Control control in tabPageAcm.Controls.Cast<Control>().Except(new Control[] { textBoxAcmTitle, buttonAcmEraseAbort, buttonAcmApply, buttonAcmScan }).ToList())
                {
                    // Every tab control except the four designer controls is disposed.
                    control.Dispose();
                }
                // Clear also detaches the four kept controls. They are added back next, ahead of
                // the generated columns.
                tabPageAcm.Controls.Clear();

                // Writable boxes from the previous build are dropped, so Apply never reads a
                // disposed box.
                _acmWriteBoxes.Clear();

                tabPageAcm.Controls.Add(textBoxAcmTitle);
                tabPageAcm.Controls.Add(buttonAcmEraseAbort);
                tabPageAcm.Controls.Add(buttonAcmApply);
                tabPageAcm.Controls.Add(buttonAcmScan);

                // The first ACM column starts at x = 10, y = 45. Each later column is placed 200
                // pixels to the right at the same height.
                var location = new Point(10, 45);

                // One ACM module per AcmNodes value, keyed by that value cast to byte.
                foreach (Misc.Const.AcmNodes acmNode in Enum.GetValues(typeof(Misc.Const.AcmNodes)))
                {
                    Model.Module acm = new Model.Module((byte)acmNode, Model.ModuleType.ACM, ModuleComponents);

                    Model.Acms.acms[(byte)acmNode] = acm;

                    AcmTabCreate(acm, ref location);

                    location = new Point(location.X + 200, 45);
                }
            }
            catch (Exception e)
            {
                MessageBoxExclamation("DMx Module Create Failure", string.Format("Failed creating DMx module descriptions:\n {0}", e.Message));
            }
        }


        private void AcmTabReset()
        {

        }


        /// <summary>
        /// Lays out one ACM column relative to loc: a read-only title box, then Identification at y
        /// + 25, Abort Data at y + 161 and Comms Errors at y + 401. Each group's rows are filled by
        /// AcmTagCreateBlock.
        /// </summary>
        private void AcmTabCreate(Model.Module acm, ref Point loc)
        {
            ////////////////////////////////////////
            // Channel 

            System.Windows.Forms.TextBox channelBox = new System.Windows.Forms.TextBox();

            channelBox.ReadOnly = true;
            channelBox.Size = new Size(170, 20);
            channelBox.Location = new Point(loc.X + 10, loc.Y);
            // Shows the enum name alongside the numeric node, e.g. "Id: <name>, Node: 128".
            channelBox.Text = string.Format("Id: {0}, Node: {1}", Enum.GetName(typeof(Misc.Const.AcmNodes), (Misc.Const.AcmNodes)(acm.Node)), acm.Node);

            tabPageAcm.Controls.Add(channelBox);

            ////////////////////////////////////////
            // Identification
            ////////////////////////////////////////

            var groupBoxIdentification = new System.Windows.Forms.GroupBox();

            groupBoxIdentification.Size = new Size(192, 128);
            groupBoxIdentification.Location = new Point(loc.X, loc.Y + 25);
            groupBoxIdentification.Text = "Identification";

            tabPageAcm.Controls.Add(groupBoxIdentification);

            // Row position is relative to the group box and restarts for each group.
            // AcmTagCreateBlock moves it down after each row it fills.
            var groupLoc = new Point(6, 19);

            // The last argument is passed on as the decode flag to the text box subscription, here
            // set for the version, CRC and module id rows.
            AcmTagCreateBlock("Hardware Ver", acm, Model.BlockId.Ident, Model.RegisterId.HardwareVer, ref groupLoc, groupBoxIdentification, true);
            AcmTagCreateBlock("Serial Number", acm, Model.BlockId.Ident, Model.RegisterId.SerialNumber, ref groupLoc, groupBoxIdentification);
            AcmTagCreateBlock("S/W version", acm, Model.BlockId.Ident, Model.RegisterId.SafeVer, ref groupLoc, groupBoxIdentification, true);
            AcmTagCreateBlock("S/W CRC", acm, Model.BlockId.Ident, Model.RegisterId.SafeCrc, ref groupLoc, groupBoxIdentification, true);
            AcmTagCreateBlock("Module ID", acm, Model.BlockId.Ident, Model.RegisterId.ModuleId, ref groupLoc, groupBoxIdentification, true);

            ////////////////////////////////////////
            // Module Abort Data 
            ////////////////////////////////////////

            var groupBoxAbortData = new System.Windows.Forms.GroupBox();

            groupBoxAbortData.Size = new Size(192, 232);
            groupBoxAbortData.Location = new Point(loc.X, loc.Y + 25 + 136);
            groupBoxAbortData.Text = "Abort Data";

            tabPageAcm.Controls.Add(groupBoxAbortData);

            groupLoc = new Point(6, 19);

            AcmTagCreateBlock("Abort Count", acm, Model.BlockId.SafeAbortData, Model.RegisterId.AbortCount, ref groupLoc, groupBoxAbortData);
            AcmTagCreateBlock("Abort Total", acm, Model.BlockId.SafeAbortData, Model.RegisterId.AbortTotal, ref groupLoc, groupBoxAbortData);
            AcmTagCreateBlock("Reason 0", acm, Model.BlockId.SafeAbortData, Model.RegisterId.AbortReason0, ref groupLoc, groupBoxAbortData, true);
            AcmTagCreateBlock("Reason 1", acm, Model.BlockId.SafeAbortData, Model.RegisterId.AbortReason1, ref groupLoc, groupBoxAbortData, true);
            AcmTagCreateBlock("Reason 2", acm, Model.BlockId.SafeAbortData, Model.RegisterId.AbortReason2, ref groupLoc, groupBoxAbortData, true);
            AcmTagCreateBlock("Reason 3", acm, Model.BlockId.SafeAbortData, Model.RegisterId.AbortReason3, ref groupLoc, groupBoxAbortData, true);
            AcmTagCreateBlock("Time 0", acm, Model.BlockId.SafeAbortData, Model.RegisterId.AbortTime0, ref groupLoc, groupBoxAbortData);
            AcmTagCreateBlock("Time 1", acm, Model.BlockId.SafeAbortData, Model.RegisterId.AbortTime1, ref groupLoc, groupBoxAbortData);
            AcmTagCreateBlock("Time 2", acm, Model.BlockId.SafeAbortData, Model.RegisterId.AbortTime2, ref groupLoc, groupBoxAbortData);
            AcmTagCreateBlock("Time 3", acm, Model.BlockId.SafeAbortData, Model.RegisterId.AbortTime3, ref groupLoc, groupBoxAbortData);

            ////////////////////////////////////////
            // Comms Errors 
            ////////////////////////////////////////

            var groupBoxCommsErrors = new System.Windows.Forms.GroupBox();

            groupBoxCommsErrors.Size = new Size(192, 190);
            groupBoxCommsErrors.Location = new Point(loc.X, loc.Y + 25 + 240 + 136);

            // First channel served by this ACM. For node 129: (129 - 128) * 4 + 1 = 5, and ch1 =
            // 8. This matches the 128 + (channel - 1) / 4 mapping in
            // controlUpgradeChannel_Changed.
            int ch0 = ((acm.Node - 128) * 4) + 1;
            int ch1 = ch0 + 4 - 1;

            groupBoxCommsErrors.Text = string.Format("Comms Errors (Ch {0}-{1})", ch0, ch1);

            tabPageAcm.Controls.Add(groupBoxCommsErrors);

            groupLoc = new Point(6, 19);

            // The eight HazAbortData registers are shown here as Config/Live pairs, two per
            // channel, for the four channels ch0 to ch0 + 3.
            AcmTagCreateBlock(string.Format("Ch{0} Config", ch0), acm, Model.BlockId.HazAbortData, Model.RegisterId.AbortCount, ref groupLoc, groupBoxCommsErrors);
            AcmTagCreateBlock(string.Format("Ch{0} Live", ch0), acm, Model.BlockId.HazAbortData, Model.RegisterId.AbortTotal, ref groupLoc, groupBoxCommsErrors);
            AcmTagCreateBlock(string.Format("Ch{0} Config", ch0 + 1), acm, Model.BlockId.HazAbortData, Model.RegisterId.AbortReason0, ref groupLoc, groupBoxCommsErrors);
            AcmTagCreateBlock(string.Format("Ch{0} Live", ch0 + 1), acm, Model.BlockId.HazAbortData, Model.RegisterId.AbortReason1, ref groupLoc, groupBoxCommsErrors);
            AcmTagCreateBlock(string.Format("Ch{0} Config", ch0 + 2), acm, Model.BlockId.HazAbortData, Model.RegisterId.AbortReason2, ref groupLoc, groupBoxCommsErrors);
            AcmTagCreateBlock(string.Format("Ch{0} Live", ch0 + 2), acm, Model.BlockId.HazAbortData, Model.RegisterId.AbortReason3, ref groupLoc, groupBoxCommsErrors);
            AcmTagCreateBlock(string.Format("Ch{0} Config", ch0 + 3), acm, Model.BlockId.HazAbortData, Model.RegisterId.AbortTime0, ref groupLoc, groupBoxCommsErrors);
            AcmTagCreateBlock(string.Format("Ch{0} Live", ch0 + 3), acm, Model.BlockId.HazAbortData, Model.RegisterId.AbortTime1, ref groupLoc, groupBoxCommsErrors);
        }


        /// <summary>
        /// Adds one labelled row to a group box. When the register exists, it binds an observer
        /// text box to it. Writable registers are made editable and collected for Apply.
        /// </summary>
        private void AcmTagCreateBlock(
            string text,
            Model.Module acm,
            Model.BlockId blockId,
            Model.RegisterId registerId,
            ref Point groupLoc,
            System.Windows.Forms.GroupBox groupBox,
            bool decode = false)
        {
            Model.Register reg;
            // The box is 100 by 20, placed 80 pixels right of the label. Rows advance 21 pixels.
            var size = new Size(100, 20);
            int offset = 80;
            var inc = new Size(0, 21);

            var label = new System.Windows.Forms.Label();

            label.AutoSize = true;
            label.Location = groupLoc;
            label.Text = text;

            groupBox.Controls.Add(label);

            // The label is added either way, but the box is created and groupLoc advanced only
            // when the register is found. A missing register leaves the next row at the same
            // position.
            if (acm.GetRegister(blockId, registerId, out reg))
            {
                View.Observer.TextBoxObserver textBox;

                // Registers with Version units get the version-specific observer box. All others
                // use the plain TextBoxObserver.
                if (reg.Units == Model.UnitType.Version)
                {
                    textBox = new View.Observer.VersionTextBoxObserver();
                }
                else
                {
                    textBox = new View.Observer.TextBoxObserver();
                }

                // The box is named after the label text, which is unique within a group.
                textBox.Name = label.Text;
                textBox.Size = size;
                // Raised 3 pixels so the box lines up with the label's text.
                textBox.Location = new Point(label.Location.X + offset, label.Location.Y - 3);
                textBox.ReadOnly = true;
                textBox.TabStop = false;

                groupBox.Controls.Add(textBox);

                groupLoc = Point.Add(groupLoc, inc);

                // Subscribes the box to this single register, passing the decode flag and "," as
                // the separator.
                textBox.Subscribe(new List<Model.RegisterSubject> { reg }, decode, false, ",");

                // Only writable registers become editable and tab stops. Tag keeps the register so
                // buttonAcmApplySend_Click can write the edited text back into it.
                if (reg.ReadOnly == false)
                {
                    textBox.ReadOnly = false;
                    textBox.TabStop = true;
                    textBox.Tag = reg;
                    _acmWriteBoxes.Add(textBox);
                }
            }
        }


        private void buttonAcmEraseAbort_Click(object sender, EventArgs e)
        {
            if (IsAskComPortSelected() == false)
            {
                return;
            }

            // An empty payload with length 0. The request's block id alone selects the erase.
            byte[] data = { };

            // One erase request is queued per ACM in Model.Acms.
            foreach (Model.Module acm in Model.Acms.acms.Values)
            {
                TxQueue.Instance().AddLast(new Comms.Cpts.CptRequestWrite(ModuleComponents.CptParmsRequest, acm.Node, (byte)Model.BlockId.EraseAbortData, data, 0));
            }
        }


        private void buttonAcmApplySend_Click(object sender, EventArgs e)
        {
            if (IsAskComPortSelected() == false)
            {
                return;
            }

            // First copies every editable box's text into its register. Boxes whose Tag is not a
            // Register are skipped.
            foreach (var textBox in _acmWriteBoxes)
            {
                Model.Register reg = textBox.Tag as Model.Register;

                if (reg != null)
                {
                    reg.UpdateFromString(textBox.Text, false, false);
                }
            }

            UInt16 size = 0;

            foreach (Model.Module acm in Model.Acms.acms.Values)
            {
                // A new buffer for each ACM, so data from one ACM does not carry into the next
                // request.
                var data = new byte[128];   // MODBUS equipment limitation

                Model.Block block;

                if (acm.GetBlock(Model.BlockId.Ident, out block))
                {
                    // Size restarts at zero for each ACM. UpdateToComms fills data and advances
                    // size to the number of bytes to send.
                    size = 0;

                    block.UpdateToComms(data, ref size);

                    // The Ident block's contents are sent to the separate IdentWrite block id,
                    // with the length UpdateToComms produced.
                    TxQueue.Instance().AddLast(new Comms.Cpts.CptRequestWrite(ModuleComponents.CptParmsRequest, acm.Node, (byte)Model.BlockId.IdentWrite, data, size));
                }
            }
        }


        private void buttonAcmScan_Click(object sender, EventArgs e)
        {
            if (IsAskComPortSelected() == false)
            {
                return;
            }

            // The Scan button acts as a toggle. From either idle state it enters ScanningAcm and
            // starts the scan timer, using TxScanTime for both arguments. From ScanningAcm it
            // returns to Idle. Any other state ignores the click.
            switch (AppState)
            {
                case Misc.Const.AppState.Idle:
                case Misc.Const.AppState.IdleNoModules:
                    UpdataAppState(Misc.Const.AppState.ScanningAcm);
                    _txScanTimer.Start(
                        (uint)ModuleComponents.CommsParms.TxScanTime,
                        (uint)ModuleComponents.CommsParms.TxScanTime);
                    break;

                case Misc.Const.AppState.ScanningAcm:
                    UpdataAppState(Misc.Const.AppState.Idle);
                    break;
            }
        }


        /// <summary>
        /// Called from timer, so on GUI thread
        /// </summary>
        private void TxTimerTick_Acm()
        {
            // Each tick queues three reads per ACM, covering the Ident, SafeAbortData and
            // HazAbortData blocks, each over its block's ReadRange.
            foreach (Model.Module acm in Model.Acms.acms.Values)
            {
                // The blocks dictionary is indexed directly, so an ACM lacking one of these blocks
                // would throw here.
                TxQueue.Instance().AddLast(new Comms.Cpts.CptRequestRead(ModuleComponents.CptParmsRequest, acm.Node, (byte)Model.BlockId.Ident, acm.blocks[Model.BlockId.Ident].ReadRange));
                TxQueue.Instance().AddLast(new Comms.Cpts.CptRequestRead(ModuleComponents.CptParmsRequest, acm.Node, (byte)Model.BlockId.SafeAbortData, acm.blocks[Model.BlockId.SafeAbortData].ReadRange));
                TxQueue.Instance().AddLast(new Comms.Cpts.CptRequestRead(ModuleComponents.CptParmsRequest, acm.Node, (byte)Model.BlockId.HazAbortData, acm.blocks[Model.BlockId.HazAbortData].ReadRange));
            }

            // The Data block of each detected module is read in the same tick, after the ACM
            // requests.
            foreach (Model.Module module in Model.Modules.modules.Values)
            {
                TxQueue.Instance().AddLast(new Comms.Cpts.CptRequestRead(ModuleComponents.CptParmsRequest, module.Node, (byte)Model.BlockId.Data, module.blocks[Model.BlockId.Data].ReadRange));
            }
        } 

        ///////////////////////////////////////////////////////////////////////////
        // Engineer Tab
        ///////////////////////////////////////////////////////////////////////////

        private void EngineerTabInitialise()
        {
            // These two boxes form the engineer tab's writable set.
            _engineerWriteBoxes.Add(textBoxEngHardwareVer);
            _engineerWriteBoxes.Add(textBoxEngSerialNumber);
            // The scan time control starts from the current TxScanTime used by the ACM scan timer.
            numericEngScanTime.Value = ModuleComponents.CommsParms.TxScanTime;
        }


        private void EngineerTabReset()
        {
            // -1 lies outside the 0-255 range of a byte node, so it cannot match any real node.
            moduleNodeEng = -1;
        }
    }
}
