/*
 * Runs the engineer and configuration tabs of the main form, along with tab switching and
 * tooltips. EngineerTabCreate binds the engineer tab's observer text boxes to one module's
 * registers and stores that module in buttonEngApply.Tag. The Apply, Reset, Erase, DevOp, scan
 * tick and error display handlers all read the module back from that Tag, so it stays null until
 * EngineerTabCreate has run. The handlers that talk to the module only queue read or write
 * requests on the shared TxQueue singleton. The config tab keeps its module in
 * buttonConfigApply.Tag and builds its combo boxes in a fixed cascade (module type, Haz type, Safe
 * type, filter, Lfd, then mode), each choice being stored in _configConstraints before the next
 * box is built.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;
using UIConfigurator.Misc;
using UIConfigurator.Model;
using UIConfigurator.Comms;
using UIConfigurator.Comms.Cpts;
using UIConfigurator.View;
using UIConfigurator.View.Observer;

namespace UIConfigurator
{
    public partial class Form1 : Form
    {


        /// <summary>
        /// Binds every engineer display box to the matching register of the given module and
        /// remembers the module in buttonEngApply.Tag for the other engineer handlers. The early
        /// exit compares only the node, so a call for a different Module object on the same node is
        /// treated as already done. A register the module does not have leaves its control
        /// untouched by this call.
        /// </summary>
        private void EngineerTabCreate(Module module)
        {
            // engineer tab may already be populated for this module
            if (moduleNodeEng == module.Node)
            {
                return;
            }
            // The node is recorded before any binding, so a second call for this node returns at
            // once instead of subscribing the boxes again.
            moduleNodeEng = module.Node;

            // One variable takes the out result of every lookup below; each lookup overwrites it.
            Register r;

            // clear all control tags
            foreach (Control c in _engineerWriteBoxes)
            {
                c.Tag = null;
            }

            // now create controls appropriate for new module
            buttonEngApply.Tag = module;
            // The channel is shown as text, e.g. channel 4 gives "Channel 4".
            textBoxEngChannel.Text = string.Format("Channel {0}", module.Channel);

            // The same Data-block status register drives both the status text and the state icon.
            if (module.GetRegister(BlockId.Data, RegisterId.ModuleStatus, out r))
            {
                textBoxEngDataStatus.Subscribe(new List<RegisterSubject>(){ r }, true, true, ",");
                iconTextBoxEngState.Subscribe(new List<RegisterSubject>(){ r }, true);
            }

            // The same RegisterId under StatusLong is a separate register from the one in the Data
            // block; the BlockId tells them apart.
            if (module.GetRegister(BlockId.StatusLong, RegisterId.ModuleStatus, out r))
            {
                textBoxEngDataStatusLong.Subscribe(new List<RegisterSubject>(){ r }, true, true, ",");
            }


            if (module.GetRegister(BlockId.Data, RegisterId.PrimaryData, out r))
            {
                textBoxObserverEnglPrimaryData.Subscribe(new List<RegisterSubject>(){ r }, false, false, ",");
            }

            // Besides being displayed, this register goes into Tag so that Apply can parse the
            // edited text back into it.
            if (module.GetRegister(BlockId.Ident, RegisterId.HardwareVer, out r))
            {
                textBoxEngHardwareVer.Subscribe(new List<RegisterSubject>(){ r }, true, false, ",");
                textBoxEngHardwareVer.Tag = r;
            }

            // Tagged like the hardware version so Apply can write it back.
            if (module.GetRegister(BlockId.Ident, RegisterId.SerialNumber, out r))
            {
                textBoxEngSerialNumber.Subscribe(new List<RegisterSubject>(){ r }, false, false, ",");
                textBoxEngSerialNumber.Tag = r;
            }

            if (module.GetRegister(BlockId.Ident, RegisterId.SafeVer, out r))
            {
                textBoxEngSafeVer.Subscribe(new List<RegisterSubject>(){ r }, true, false, ",");
            }

            if (module.GetRegister(BlockId.Ident, RegisterId.SafeCrc, out r))
            {
                textBoxEngSafeCrc.Subscribe(new List<RegisterSubject>(){ r }, true, false, ",");
            }

            if (module.GetRegister(BlockId.Ident, RegisterId.HazVer, out r))
            {
                textBoxEngHazVer.Subscribe(new List<RegisterSubject>(){ r }, true, false, ",");
            }

            if (module.GetRegister(BlockId.Ident, RegisterId.HazCrc, out r))
            {
                textBoxEngHazCrc.Subscribe(new List<RegisterSubject>(){ r }, true, false, ",");
            }

            if (module.GetRegister(BlockId.Ident, RegisterId.SurgeVer, out r))
            {
                textBoxEngSurgeVer.Subscribe(new List<RegisterSubject>(){ r }, true, false, ",");
            }

            if (module.GetRegister(BlockId.Ident, RegisterId.SurgeCrc, out r))
            {
                textBoxEngSurgeCrc.Subscribe(new List<RegisterSubject>(){ r }, true, false, ",");
            }

            if (module.GetRegister(BlockId.Ident, RegisterId.ModuleId, out r))
            {
                textBoxEngModuleId.Subscribe(new List<RegisterSubject>(){ r }, true, false, ",");
            }

            // The two diagnostic registers come from the Diag block, not from Ident.
            if (module.GetRegister(BlockId.Diag, RegisterId.SafeDiag, out r))
            {
                textBoxEngSafeDiag.Subscribe(new List<RegisterSubject>(){ r }, true, false, ",");
            }

            if (module.GetRegister(BlockId.Diag, RegisterId.HazDiag, out r))
            {
                textBoxEngHazDiag.Subscribe(new List<RegisterSubject>(){ r }, true, false, ",");
            }


            // The abort counters, reasons and times are read from the SafeAbortData block; the Haz
            // group further down uses the same RegisterIds under HazAbortData.
            if (module.GetRegister(BlockId.SafeAbortData, RegisterId.AbortCount, out r))
            {
                textBoxEngSafeAbortCount.Subscribe(new List<RegisterSubject>(){ r }, false, false, ",");
            }

            if (module.GetRegister(BlockId.SafeAbortData, RegisterId.AbortTotal, out r))
            {
                textBoxEngSafeAbortTotal.Subscribe(new List<RegisterSubject>(){ r }, false, false, ",");
            }

            // Reason boxes pass true, true like the status boxes, while the count and time boxes
            // pass false, false.
            if (module.GetRegister(BlockId.SafeAbortData, RegisterId.AbortReason0, out r))
            {
                textBoxEngSafeAbortReason0.Subscribe(new List<RegisterSubject>(){ r }, true, true, ",");
            }

            if (module.GetRegister(BlockId.SafeAbortData, RegisterId.AbortReason1, out r))
            {
                textBoxEngSafeAbortReason1.Subscribe(new List<RegisterSubject>(){ r }, true, true, ",");
            }

            if (module.GetRegister(BlockId.SafeAbortData, RegisterId.AbortReason2, out r))
            {
                textBoxEngSafeAbortReason2.Subscribe(new List<RegisterSubject>(){ r }, true, true, ",");
            }

            if (module.GetRegister(BlockId.SafeAbortData, RegisterId.AbortReason3, out r))
            {
                textBoxEngSafeAbortReason3.Subscribe(new List<RegisterSubject>(){ r }, true, true, ",");
            }

            if (module.GetRegister(BlockId.SafeAbortData, RegisterId.AbortTime0, out r))
            {
                textBoxEngSafeAbortTime0.Subscribe(new List<RegisterSubject>(){ r }, false, false, ",");
            }

            if (module.GetRegister(BlockId.SafeAbortData, RegisterId.AbortTime1, out r))
            {
                textBoxEngSafeAbortTime1.Subscribe(new List<RegisterSubject>(){ r }, false, false, ",");
            }

            if (module.GetRegister(BlockId.SafeAbortData, RegisterId.AbortTime2, out r))
            {
                textBoxEngSafeAbortTime2.Subscribe(new List<RegisterSubject>(){ r }, false, false, ",");
            }

            if (module.GetRegister(BlockId.SafeAbortData, RegisterId.AbortTime3, out r))
            {
                textBoxEngSafeAbortTime3.Subscribe(new List<RegisterSubject>(){ r }, false, false, ",");
            }


            // Same register set as the Safe abort group above; only the BlockId changes.
            if (module.GetRegister(BlockId.HazAbortData, RegisterId.AbortCount, out r))
            {
                textBoxEngHazAbortCount.Subscribe(new List<RegisterSubject>(){ r }, false, false, ",");
            }

            if (module.GetRegister(BlockId.HazAbortData, RegisterId.AbortTotal, out r))
            {
                textBoxEngHazAbortTotal.Subscribe(new List<RegisterSubject>(){ r }, false, false, ",");
            }

            if (module.GetRegister(BlockId.HazAbortData, RegisterId.AbortReason0, out r))
            {
                textBoxEngHazAbortReason0.Subscribe(new List<RegisterSubject>(){ r }, true, true, ",");
            }

            if (module.GetRegister(BlockId.HazAbortData, RegisterId.AbortReason1, out r))
            {
                textBoxEngHazAbortReason1.Subscribe(new List<RegisterSubject>(){ r }, true, true, ",");
            }

            if (module.GetRegister(BlockId.HazAbortData, RegisterId.AbortReason2, out r))
            {
                textBoxEngHazAbortReason2.Subscribe(new List<RegisterSubject>(){ r }, true, true, ",");
            }

            if (module.GetRegister(BlockId.HazAbortData, RegisterId.AbortReason3, out r))
            {
                textBoxEngHazAbortReason3.Subscribe(new List<RegisterSubject>(){ r }, true, true, ",");
            }

            if (module.GetRegister(BlockId.HazAbortData, RegisterId.AbortTime0, out r))
            {
                textBoxEngHazAbortTime0.Subscribe(new List<RegisterSubject>(){ r }, false, false, ",");
            }

            if (module.GetRegister(BlockId.HazAbortData, RegisterId.AbortTime1, out r))
            {
                textBoxEngHazAbortTime1.Subscribe(new List<RegisterSubject>(){ r }, false, false, ",");
            }

            if (module.GetRegister(BlockId.HazAbortData, RegisterId.AbortTime2, out r))
            {
                textBoxEngHazAbortTime2.Subscribe(new List<RegisterSubject>(){ r }, false, false, ",");
            }

            if (module.GetRegister(BlockId.HazAbortData, RegisterId.AbortTime3, out r))
            {
                textBoxEngHazAbortTime3.Subscribe(new List<RegisterSubject>(){ r }, false, false, ",");
            }
        }

        /// <summary>
        /// Copies the tagged box texts into their registers, then serialises the whole Ident block
        /// and queues one write request to the module stored by EngineerTabCreate.
        /// </summary>
        private void buttonEngApply_Click(object sender, EventArgs e)
        {
            // Each write box carries its Register in Tag; a box with a null Tag is skipped.
            Module module = (Module)buttonEngApply.Tag;

            Register r;
            foreach (Control c in _engineerWriteBoxes)
            {
                r = (Register)c.Tag;
                if (r != null)
                {
                    // Registers must be updated before UpdateToComms runs below, because it
                    // serialises what the block currently holds; in the reverse order the old
                    // values would be sent.
                    r.UpdateFromString(c.Text, false, false);
                }
            }

            // The writable Ident registers go to the module, as the ACM tab's Apply sends them.
            byte[] data = new byte[128];
            // size starts at zero and is passed by ref, so UpdateToComms can return the byte count
            // used in the 128-byte buffer; that count becomes the request length.
            ushort size = 0;
            module.blocks[BlockId.Ident].UpdateToComms(data, ref size);
            // The data is read from the Ident block but sent to the IdentWrite block id, so reads
            // and writes use different block numbers.
            TxQueue.Instance().AddLast(new CptRequestWrite(ModuleComponents.CptParmsRequest, module.Node, (byte)BlockId.IdentWrite, data, size));
        }

        /// <summary>
        /// Toggles engineer scanning: the first click moves from Idle to ScanningEngineer and
        /// starts the transmit timer, and a second click returns to Idle.
        /// </summary>
        private void buttonEngScan_Click(object sender, EventArgs e)
        {
            if (!IsAskComPortSelected()) { return; }

            // Clicks in any other app state, such as another tab's scan, are ignored, so scans of
            // different kinds never overlap.
            if (AppState != Const.AppState.Idle && AppState != Const.AppState.ScanningEngineer) { return; }

            switch (AppState)
            {
                case Const.AppState.Idle:
                    UpdataAppState(Const.AppState.ScanningEngineer);
                    // The scan time value is passed as both timer arguments.
                    _txScanTimer.Start((uint)numericEngScanTime.Value, (uint)numericEngScanTime.Value);
                    break;

                case Const.AppState.ScanningEngineer:
                    UpdataAppState(Const.AppState.Idle);
                    break;
            }
        }

        /// <summary>
        /// Queues a ResetModule write with an empty payload and zero length; if no module has been
        /// bound yet, nothing is queued.
        /// </summary>
        private void buttonEngResetModule_Click(object sender, EventArgs e)
        {
            if (!IsAskComPortSelected()) { return; }
            Module module = (Module)buttonEngApply.Tag;

            byte[] data = new byte[0];
            if (module != null)
            {
                TxQueue.Instance().AddLast(new CptRequestWrite(ModuleComponents.CptParmsRequest, module.Node, (byte)BlockId.ResetModule, data, 0));
            }
        }

        /// <summary>
        /// Clears the local Tx, Rx and lockup counters and redisplays them before the port check,
        /// so they reset even when no COM port is selected. Only the EraseAbortData request to the
        /// module depends on a port and a bound module.
        /// </summary>
        private void buttonEngEraseErrors_Click(object sender, EventArgs e)
        {
            TxHandler.ClearRetries();
            RxHandler.ClearRetries();
            TxQueue.LockupCount = 0;

            EngineerTab_UpdateErrors();

            if (!IsAskComPortSelected()) { return; }
            Module module = (Module)buttonEngApply.Tag;

            byte[] data = new byte[0];
            if (module  != null)
            {
                TxQueue.Instance().AddLast(new CptRequestWrite(ModuleComponents.CptParmsRequest, module.Node, (byte)BlockId.EraseAbortData, data, 0));
            }
        }

        private void buttonEngDevOpSend_Click(object sender, EventArgs e)
        {
            if (!IsAskComPortSelected()) { return; }
            Module module = (Module)buttonEngApply.Tag;

            // The Safe value forms the low byte and the Haz value the high byte, e.g. Safe 3 and
            // Haz 1 give 3 + 1 * 256 = 259 = 0x0103. A Haz value above 255 would reach past the
            // high byte, and a sum above 65535 makes Convert.ToUInt16 throw.
            ushort devOp = Convert.ToUInt16((numericUpDown_EngDevOpSafe.Value + (numericUpDown_EngDevOpHaz.Value * 256)));
            // BitConverter uses the machine's byte order, which is little-endian on Windows, so
            // the safe byte is sent first.
            byte[] data = BitConverter.GetBytes(devOp);
            // Both bytes are sent, e.g. 259 goes out as { 0x03, 0x01 }.
            if (module != null)
            {
                TxQueue.Instance().AddLast(new CptRequestWrite(ModuleComponents.CptParmsRequest, module.Node, (byte)BlockId.WriteDevOperation, data, 2));
            }
        }

        // add read commands related to engineering
        private void TxTimerTick_Engineer()
        {
            // For each tick, queues numericEngScanLoops rounds of five block reads (Data,
            // StatusLong, Ident, SafeAbortData, HazAbortData), e.g. 3 loops put 15 requests on the
            // queue. With 0 loops or no bound module nothing is queued, but the error counters are
            // still refreshed.
            Module module = (Module)buttonEngApply.Tag;
            if (module != null)
            {
                for (int i = 0; i < numericEngScanLoops.Value; i++)
                {
                    // Each read asks only for that block's ReadRange, so its length follows the
                    // module's block definition.
                    TxQueue.Instance().AddLast(new CptRequestRead(ModuleComponents.CptParmsRequest, module.Node, (byte)BlockId.Data, module.blocks[BlockId.Data].ReadRange));
                    TxQueue.Instance().AddLast(new CptRequestRead(ModuleComponents.CptParmsRequest, module.Node, (byte)BlockId.StatusLong, module.blocks[BlockId.StatusLong].ReadRange));
                    TxQueue.Instance().AddLast(new CptRequestRead(ModuleComponents.CptParmsRequest, module.Node, (byte)BlockId.Ident, module.blocks[BlockId.Ident].ReadRange));
                    TxQueue.Instance().AddLast(new CptRequestRead(ModuleComponents.CptParmsRequest, module.Node, (byte)BlockId.SafeAbortData, module.blocks[BlockId.SafeAbortData].ReadRange));
                    TxQueue.Instance().AddLast(new CptRequestRead(ModuleComponents.CptParmsRequest, module.Node, (byte)BlockId.HazAbortData, module.blocks[BlockId.HazAbortData].ReadRange));
                }
            }

            EngineerTab_UpdateErrors();
        }

        private void EngineerTab_UpdateErrors()
        {
            // Before EngineerTabCreate has run for a module the Tag is null; no module sits at
            // node 255, so the module counters show zero and the totals are still refreshed.
            byte moduleNode = buttonEngApply.Tag is Module module ? module.Node : byte.MaxValue;

            // CommsErrors is keyed by node; a node with no entry yet shows zero instead of
            // throwing on lookup.
            if (TxHandler.CommsErrors.ContainsKey(moduleNode))
            {
                textBoxEngTxRetryMod1.Text = TxHandler.CommsErrors[moduleNode].Retry1.ToString();
                textBoxEngTxRetryMod2.Text = TxHandler.CommsErrors[moduleNode].Retry2.ToString();
                textBoxEngTxRetryModFail.Text = TxHandler.CommsErrors[moduleNode].RetryFail.ToString();
            }
            else
            {
                textBoxEngTxRetryMod1.Text = "0";
                textBoxEngTxRetryMod2.Text = "0";
                textBoxEngTxRetryModFail.Text = "0";
            }

            if (RxHandler.CommsErrors.ContainsKey(moduleNode))
            {
                textBoxEngRxRetryMod1.Text = RxHandler.CommsErrors[moduleNode].Retry1.ToString();
                textBoxEngRxRetryMod2.Text = RxHandler.CommsErrors[moduleNode].Retry2.ToString();
                textBoxEngRxRetryModFail.Text = RxHandler.CommsErrors[moduleNode].RetryFail.ToString();
            }
            else
            {
                textBoxEngRxRetryMod1.Text = "0";
                textBoxEngRxRetryMod2.Text = "0";
                textBoxEngRxRetryModFail.Text = "0";
            }

            // The totals array is read by position: index 0 is retry 1, index 1 is retry 2 and
            // index 2 is retry fail, matching the per-module fields above.
            int[] txAllModuleRetries = TxHandler.GetAllModulesRetries();
            textBoxEngTxRetry1.Text = txAllModuleRetries[0].ToString();
            textBoxEngTxRetry2.Text = txAllModuleRetries[1].ToString();
            textBoxEngTxRetryFail.Text = txAllModuleRetries[2].ToString();

            int[] rxAllModuleRetries = RxHandler.GetAllModulesRetries();
            textBoxEngRxRetry1.Text = rxAllModuleRetries[0].ToString();
            textBoxEngRxRetry2.Text = rxAllModuleRetries[1].ToString();
            textBoxEngRxRetryFail.Text = rxAllModuleRetries[2].ToString();

            // The lockup count is global and not tied to a module, and Erase Errors sets it back
            // to zero.
            textBoxEngTxLockup.Text = TxQueue.LockupCount.ToString();
        }

        /// <summary>
        /// Sets fixed hover texts for the upgrade, scan, config and tag controls and for the three
        /// status-bar labels.
        /// </summary>
        private void ToolTipInitialise()
        {

            toolTip1.SetToolTip(this.button_UpgradeAuto, "Start auto firmware upgrade.");
            toolTip1.SetToolTip(this.groupBox11, "Select processor type for manual upgrade.");
            toolTip1.SetToolTip(this.numericUpDownUpgradeChannel, "Select required channel for manual upgrade.");
            toolTip1.SetToolTip(this.button_UpgradeManualUpgrade, "Start manual firmware upgrade.");

            toolTip1.SetToolTip(this.buttonOverScan, "Start scan of all detected modules.\r\nClick again to stop.");
            toolTip1.SetToolTip(this.buttonDetailScan, "Start scan of selected module.\r\nClick again to stop.");

            toolTip1.SetToolTip(this.buttonConfigApply, "Apply any configuration changes.\r\nChanges are not saved to the unit until Send Config is performed.");
            toolTip1.SetToolTip(this.buttonConfigCancel, "Clear any changes not already applied.");

            toolTip1.SetToolTip(this.overTextBoxObserverBpTag, "Backplane tag.");
            toolTip1.SetToolTip(this.textBoxDetailObserverBpTag, "Backplane tag.");

            toolStripStatusLabelAppStatus.ToolTipText = "Configurator status.";
            toolStripStatusLabelMsg.ToolTipText = "Configurator message.";
            toolStripStatusLabelPwLevel.ToolTipText = "Password level.";
        }


        /// <summary>
        /// Walks only two levels: top nodes get the overview text and their children get a
        /// per-module text built from TextPrefix. The foreach casts every child to
        /// TreeNodeObserver, so a child of any other type throws InvalidCastException.
        /// </summary>
        private void ToolTipUpdateTreeView(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                node.ToolTipText = "Show unit overview";

                foreach(TreeNodeObserver module in node.Nodes)
                {
                    module.ToolTipText = string.Format("Show {0} module detail", module.TextPrefix);
                }
            }
        }

        /// <summary>
        /// Leaves only the overview page in the tab control. Controls.Remove detaches the other
        /// pages without disposing them, so the page fields stay usable and can be added back
        /// later.
        /// </summary>
        private void TabControlReset()
        {
            tabControl.SelectTab(tabPageOver);
            AcceptButton = buttonOverScan;

            tabControl.Controls.Remove(this.tabPageDetail);
            tabControl.Controls.Remove(this.tabPageConfig);
            tabControl.Controls.Remove(this.tabPageUpgrade);
            tabControl.Controls.Remove(this.tabPageEng);
            tabControl.Controls.Remove(this.tabPageAcm);
        }

        /// <summary>
        /// Any tab selection drops the app back to Idle, so a scan started on one tab does not keep
        /// running on another.
        /// </summary>
        private void tabControl_Selected(object sender, TabControlEventArgs e)
        {
            UpdataAppState(Const.AppState.Idle);
        }

        /// <summary>
        /// Points AcceptButton at the main button of the selected page, so Return triggers that
        /// page's scan or apply.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl.SelectedTab == tabPageOver)
            {
                AcceptButton = buttonOverScan;
                // Indexing Nodes[0] requires the tree to hold at least one node when the overview
                // page is shown.
                treeView1.SelectedNode = treeView1.Nodes[0];
            }
            else if (tabControl.SelectedTab == tabPageDetail)
            {
                AcceptButton = buttonDetailScan;
            }
            else if (tabControl.SelectedTab == tabPageConfig)
            {
                // The config page is rebuilt from the module registers each time it is shown, so
                // edits that were not applied are replaced.
                ConfigTabRefresh();
                AcceptButton = buttonConfigApply;
            }
            else if (tabControl.SelectedTab == tabPageUpgrade)
            {
                AcceptButton = button_UpgradeAuto;
            }
            else if (tabControl.SelectedTab == tabPageEng)
            {
                AcceptButton = buttonEngScan;
            }
            else if (tabControl.SelectedTab == tabPageAcm)
            {
                AcceptButton = buttonAcmScan;
            }

            // need to place INPUT FOCUS site on a control that does not have AcceptButton function
            // otherwise focus of site to this control causes the corresponding button to click if return pressed
            treeView1.Focus();
        }

        private void tabControl_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Fills the config control lists and seeds the constraint table. Clearing each collection
        /// first means a repeated call rebuilds them instead of adding duplicates.
        /// </summary>
        private void ConfigTabInitialise()
        {
            _configComboBoxes.Clear();
            _configComboBoxes.Add(comboBoxConfigModuleType);
            _configComboBoxes.Add(comboBoxConfigHazType);
            _configComboBoxes.Add(comboBoxConfigSafeType);
            _configComboBoxes.Add(comboBoxConfigLfdOperation);
            _configComboBoxes.Add(comboBoxConfigFilterSettings);

            _configNumericUpDowns.Clear();
            _configNumericUpDowns.Add(numericUpConfigHazSupply);
            _configNumericUpDowns.Add(numericUpConfigSafeSupply);
            _configNumericUpDowns.Add(numericUpConfigInputVoltScale);
            _configNumericUpDowns.Add(numericUpConfigOnThreshold);
            _configNumericUpDowns.Add(numericUpConfigOffThreshold);
            _configNumericUpDowns.Add(numericUpConfigLowRange);
            _configNumericUpDowns.Add(numericUpConfigHighRange);

            _configConstraints.Clear();
            // The RegisterId.Null entry holds the "*all*" constraint that
            // ConfigUtil.UpdateComboBox receives with the rest of the table.
            _configConstraints[RegisterId.Null] = "*all*";
        }

        private void ConfigTabReset()
        {
        }

        private void ConfigTabRefresh()
        {
            // Before any module has been bound to the config tab the Tag is null, so there is
            // nothing to rebuild.
            if (buttonConfigApply.Tag != null)
            {
                ConfigTabCreate((Module)buttonConfigApply.Tag);
            }
        }

        /// <summary>
        /// Binds the config tab to a module and looks up the module's Config block template, then
        /// fills every control from the module's register values through the cascade. The module
        /// type is decoded from the Config ModuleType register when present and otherwise taken
        /// from module.Type.
        /// </summary>
        private void ConfigTabCreate(Module module)
        {
            ModuleType moduleType;
            Register reg = null;

            buttonConfigApply.Tag = module;
            buttonConfigCancel.Tag = module;

            // create combo boxes
            if (module.GetRegister(BlockId.Config, RegisterId.ModuleType, out reg))
            {
                moduleType = Util.MapModuleNameToModuleType(reg.DecodeToString());
            }
            else
            {
                moduleType = module.Type;
            }
            // ModuleComponents.Modules must hold an entry for this type; Find returns null
            // otherwise, and the next line needs mc.
            ModuleComponent mc = ModuleComponents.Modules.Find((MC) => MC.Id == moduleType);
            // _configModuleBlock is the block template that every UpdateComboBox call in the
            // cascade uses for choices.
            _configModuleBlock = mc.Blocks.Find((B) => B.Id == BlockId.Config);


            textBoxConfigChannel.Text = string.Format("Channel {0}", module.Channel);

            string strBase = "noBase";
            // Without a BaseType register the base shows as "noBase", which gives the constraint
            // "BaseType.noBase".
            if (module.GetRegister(BlockId.Config, RegisterId.BaseType, out reg))
            {
                strBase = reg.DecodeToString();
            }
            textBoxConfigBase.Text = strBase;
            string subConstraint = string.Format("{0}.{1}", RegisterId.BaseType.ToString(), strBase);
            // Stored before the cascade starts, so every combo box built below sees the base
            // constraint.
            _configConstraints[RegisterId.BaseType] = subConstraint;

            // ValueRegister is passed down unchanged through each step of the cascade.
            ConfigUpdateControlsAll(Const.ConfigUpdateType.ValueRegister);

            if (module.GetRegister(BlockId.Config, RegisterId.ConfigLock, out reg))
            {
                textBoxConfigLocked.Subscribe(new List<RegisterSubject>(){ reg }, true, false, ",");
            }
        }

        /// <summary>
        /// Fills the tag boxes and the module type combo, then starts the cascade. It reads the
        /// module from buttonConfigApply.Tag, so ConfigTabCreate must have stored one first.
        /// </summary>
        private void ConfigUpdateControlsAll(Const.ConfigUpdateType configUpdateType)
        {
            Register r;
            Module module = (Module)buttonConfigApply.Tag;

            // update backplane tag
            if (module.GetRegister(BlockId.BackplaneTag, RegisterId.Tag, out r))
            {
                // The tag boxes show the register's ToString text; a missing tag register leaves
                // the box's earlier text in place.
                textBoxConfigBackplaneTag.Text = r.ToString();
            }

            // update display tag
            if (module.GetRegister(BlockId.ChannelTag, RegisterId.Tag, out r))
            {
                textBoxConfigChannelTag.Text = r.ToString();
            }


            // create the combobox for ModuleType
            ConfigUtil.UpdateComboBox(labelConfigModuleType, comboBoxConfigModuleType, module, _configModuleBlock, RegisterId.ModuleType, configUpdateType, _configConstraints);

            // The combo text chosen by UpdateComboBox becomes _configModuleType, which the next
            // step checks for "unconfig".
            string strModuleType = comboBoxConfigModuleType.Text;
            _configModuleType = strModuleType;

            ConfigUpdateControlsModuleChanged(configUpdateType);
        }
        
        /// <summary>
        /// Updates Apply's enabled state from the module type, then builds the Haz type combo under
        /// the current constraints and passes on to the Safe step.
        /// </summary>
        private void ConfigUpdateControlsModuleChanged(Const.ConfigUpdateType configUpdateType)
        {
            // create combo box for Hazard type
            Module module = (Module)buttonConfigApply.Tag;

            // disable button upon selecting unconfig
            if (_configModuleType == "unconfig")
            {
                buttonConfigApply.Enabled = false;
            }
            else
            {
                buttonConfigApply.Enabled = true;
            }

            ConfigUtil.UpdateComboBox(labelConfigHazType, comboBoxConfigHazType, module, _configModuleBlock, RegisterId.HazType, configUpdateType, _configConstraints);

            string strHazType = comboBoxConfigHazType.Text;
            string subConstraint = string.Format("{0}.{1}", RegisterId.HazType.ToString(), strHazType);
            // Stored as "HazType." plus the combo text, e.g. a Haz combo showing "X" gives
            // "HazType.X". Because it is keyed by RegisterId, rerunning the cascade replaces the
            // old entry instead of adding another.
            _configConstraints[RegisterId.HazType] = subConstraint;

            ConfigUpdateControlsHazChanged(configUpdateType);
        }

        /// <summary>
        /// Builds the Safe type combo under constraints that now include the Haz choice, records
        /// the Safe choice the same way and passes on.
        /// </summary>
        private void ConfigUpdateControlsHazChanged(Const.ConfigUpdateType configUpdateType)
        {
            // create combo box for Safe type
            Module module = (Module)buttonConfigApply.Tag;

            ConfigUtil.UpdateComboBox(labelConfigSafeType, comboBoxConfigSafeType, module, _configModuleBlock, RegisterId.SafeType, configUpdateType, _configConstraints);

            string strSafeType = comboBoxConfigSafeType.Text;
            string subConstraint = string.Format("{0}.{1}", RegisterId.SafeType.ToString(), strSafeType);
            _configConstraints[RegisterId.SafeType] = subConstraint;

            ConfigUpdateControlsSafeChanged(configUpdateType);
        }

        /// <summary>
        /// Builds the filter combo, records it as "FilterSettings.&lt;text&gt;", then builds the
        /// Lfd combo.
        /// </summary>
        private void ConfigUpdateControlsSafeChanged(Const.ConfigUpdateType configUpdateType)
        {
            // create combo box for Filter setting
            Module module = (Module)buttonConfigApply.Tag;

            ConfigUtil.UpdateComboBox(labelConfigFilterSettings, comboBoxConfigFilterSettings, module, _configModuleBlock, RegisterId.FilterSettings, configUpdateType, _configConstraints);

            string strFilterSettings = comboBoxConfigFilterSettings.Text;
            string subConstraint = string.Format("{0}.{1}", RegisterId.FilterSettings.ToString(), strFilterSettings);
            _configConstraints[RegisterId.FilterSettings] = subConstraint;

            // create combo box for Lfd operation
            ConfigUtil.UpdateComboBox(labelConfigLfdOperation, comboBoxConfigLfdOperation, module, _configModuleBlock, RegisterId.LfdOperation, configUpdateType, _configConstraints);

            ConfigUpdateControlsModeChanged(configUpdateType);
        }
    }
}
