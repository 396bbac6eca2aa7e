using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Deployment.Application;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;

using UIConfigurator.Comms;
using UIConfigurator.Comms.Cpts;
using UIConfigurator.Misc;
using UIConfigurator.Model;
using UIConfigurator.View;
using UIConfigurator.View.Tool;

//*****************************************************************************
// Summary         :	FormUiConfigurator class
//*****************************************************************************

namespace UIConfigurator
{
	public partial class Form1 : Form
	{
		#region Misc Configuration

		/// <summary>
		/// Update controls for misc mode changed.
		/// </summary>
		private void ConfigUpdateControlsModeChanged(Misc.Const.ConfigUpdateType configUpdateType)
		{
			Module module = (Module)buttonConfigApply.Tag;
			Register miscRegister;

			groupBoxConfigMisc.Tag = null;
			if (module.GetRegister(BlockId.Config, RegisterId.Misc, out miscRegister))
			{
				groupBoxConfigMisc.Tag = miscRegister;
				ConfigUtil.UpdateMisc(miscRegister, 1, groupBoxConfigMiscMode, _configModuleBlock,
									  radioButtonConfigMiscModeOff, radioButtonConfigMiscModeOn,
									  configUpdateType, _configConstraints);

				string state;
				if (radioButtonConfigMiscModeOn.Checked)
				{
					state = radioButtonConfigMiscModeOn.Text;
				}
				else
				{
					state = radioButtonConfigMiscModeOff.Text;
				}

				// The Misc constraint key is built from the text of the checked radio button, so
				// that text must match the constraint names ConfigUtil uses.
				string miscMask = string.Format("Misc.Mode.{0}", state);
				_configConstraints[RegisterId.Misc] = miscMask;
			}

			ConfigUpdateMiscControls(configUpdateType);
			ConfigUpdateUpDownControls(configUpdateType);
		}

		/// <summary>
		/// Update misc controls.
		/// </summary>
		private void ConfigUpdateMiscControls(Misc.Const.ConfigUpdateType configUpdateType)
		{
			Module module = (Module)buttonConfigApply.Tag;
			Register miscRegister;

			groupBoxConfigMisc.Tag = null;
			if (module.GetRegister(BlockId.Config, RegisterId.Misc, out miscRegister))
			{
				groupBoxConfigMisc.Tag = miscRegister;
				ConfigUtil.UpdateMisc(miscRegister, 2, groupBoxConfigMisc1in2out, _configModuleBlock,
									  radioButtonConfigMisc1in2outOff, radioButtonConfigMisc1in2outOn,
									  configUpdateType, _configConstraints);
				ConfigUtil.UpdateMisc(miscRegister, 4, groupBoxConfigMiscSignalPolarity, _configModuleBlock,
									  radioButtonConfigMiscSignalPolarityOff, radioButtonConfigMiscSignalPolarityOn,
									  configUpdateType, _configConstraints);
				ConfigUtil.UpdateMisc(miscRegister, 8, groupBoxConfigMiscTripDirection, _configModuleBlock,
									  radioButtonConfigMiscTripDirectionOff, radioButtonConfigMiscTripDirectionOn,
									  configUpdateType, _configConstraints);
				ConfigUtil.UpdateMisc(miscRegister, 16, groupBoxConfigMiscNamur, _configModuleBlock,
									  radioButtonConfigMiscNamurOff, radioButtonConfigMiscNamurOn,
									  configUpdateType, _configConstraints);
			}
		}

		/// <summary>
		/// Update NumericUpDowns.
		/// </summary>
		private void ConfigUpdateUpDownControls(Misc.Const.ConfigUpdateType configUpdateType)
		{
			Module module = (Module)buttonConfigApply.Tag;

			ConfigUtil.UpdateNumericUpDown(labelConfigHazSupply, numericUpConfigHazSupply, module, _configModuleBlock,
										   RegisterId.HazSupplyV, configUpdateType, _configConstraints);
			ConfigUtil.UpdateNumericUpDown(labelConfigSafeSupply, numericUpConfigSafeSupply, module, _configModuleBlock,
										   RegisterId.SafeSupplyV, configUpdateType, _configConstraints);
			ConfigUtil.UpdateNumericUpDown(labelConfigInputVoltScale, numericUpConfigInputVoltScale, module, _configModuleBlock,
										   RegisterId.InputVoltScale, configUpdateType, _configConstraints);
			ConfigUtil.UpdateNumericUpDown(labelConfigOnThreshold, numericUpConfigOnThreshold, module, _configModuleBlock,
										   RegisterId.OnThreshold, configUpdateType, _configConstraints);
			ConfigUtil.UpdateNumericUpDown(labelConfigOffThreshold, numericUpConfigOffThreshold, module, _configModuleBlock,
										   RegisterId.OffThreshold, configUpdateType, _configConstraints);
			ConfigUtil.UpdateNumericUpDown(labelConfigLowRange, numericUpConfigLowRange, module, _configModuleBlock,
										   RegisterId.LowRange, configUpdateType, _configConstraints);
			ConfigUtil.UpdateNumericUpDown(labelConfigHighRange, numericUpConfigHighRange, module, _configModuleBlock,
										   RegisterId.HighRange, configUpdateType, _configConstraints);

			// With a progV hazardous input and any safe side other than oc, the on and off
			// thresholds cannot go above the current input voltage scale.
			if (_configConstraints[RegisterId.HazType] == "HazType.progV" &&
				_configConstraints[RegisterId.SafeType] != "SafeType.oc")
			{
				numericUpConfigOnThreshold.Maximum = numericUpConfigInputVoltScale.Value;
				numericUpConfigOffThreshold.Maximum = numericUpConfigInputVoltScale.Value;
			}
		}

		/// <summary>
		/// ModuleType SelectedIndexChanged Event.
		/// </summary>
		private void comboBoxConfigModuleType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only react to a change made by the user. Changes made from code while the tab is
			// being filled happen without focus, so they are ignored here and do not reset the
			// other settings to their defaults.
			if (((ComboBox)sender).Focused == false)
			{
				return;
			}

			_configModuleType = comboBoxConfigModuleType.Text;
			ModuleType type = Util.MapModuleNameToModuleType(_configModuleType);
			ModuleComponent moduleComponent = ModuleComponents.Modules.Find(x => x.Id == type);
			_configModuleBlock = moduleComponent.Blocks.Find(x => x.Id == BlockId.Config);
			ConfigUpdateControlsModuleChanged(Misc.Const.ConfigUpdateType.ValueDefault);
		}

		/// <summary>
		/// HazType SelectedIndexChanged Event.
		/// </summary>
		private void comboBoxConfigHazType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (((ComboBox)sender).Focused == false)
			{
				return;
			}

			string val = string.Format("{0}.{1}", RegisterId.HazType.ToString(), comboBoxConfigHazType.Text);
			_configConstraints[RegisterId.HazType] = val;
			ConfigUpdateControlsHazChanged(Misc.Const.ConfigUpdateType.ValueDefault);
		}

		/// <summary>
		/// SafeType SelectedIndexChanged Event.
		/// </summary>
		private void comboBoxConfigSafeType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (((ComboBox)sender).Focused == false)
			{
				return;
			}

			string val = string.Format("{0}.{1}", RegisterId.SafeType.ToString(), comboBoxConfigSafeType.Text);
			_configConstraints[RegisterId.SafeType] = val;
			ConfigUpdateControlsSafeChanged(Misc.Const.ConfigUpdateType.ValueDefault);
		}

		/// <summary>
		/// FilterSetting SelectedIndexChanged Event.
		/// </summary>
		private void comboBoxConfigFilterSettings_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (((ComboBox)sender).Focused == false)
			{
				return;
			}

			string val = string.Format("{0}.{1}", RegisterId.FilterSettings.ToString(), comboBoxConfigFilterSettings.Text);
			_configConstraints[RegisterId.FilterSettings] = val;
			// A filter change keeps the current values (ValueUnchanged). It only re-applies the
			// limits and enabled states that depend on the constraints.
			ConfigUpdateMiscControls(Misc.Const.ConfigUpdateType.ValueUnchanged);
			ConfigUpdateUpDownControls(Misc.Const.ConfigUpdateType.ValueUnchanged);
		}

		/// <summary>
		/// InputVoltagScale ValueChanged Event.
		/// </summary>
		private void numericUpConfigInputVoltScale_ValueChanged(object sender, EventArgs e)
		{
			NumericUpDown numeric = (NumericUpDown)sender;
			if (numeric.Focused)
			{
				// numeric.Text still holds the value from before this change, while Value is the
				// new one. The thresholds are rescaled by the ratio. For example, going from 10 to
				// 20 gives a ratio of 2, so an on threshold of 4 becomes 8. The scaling is skipped
				// when either value is 0, so there is no division by zero.
				decimal oldMaxVal = System.Convert.ToDecimal(numeric.Text);				// oldMaxVal used only for ratio during changes
				decimal newMaxVal = numeric.Value;
				if (oldMaxVal > 0 && newMaxVal > 0)
				{
					decimal ratio = newMaxVal / oldMaxVal;
					decimal val;

					val = numericUpConfigOnThreshold.Value * ratio;
					// The Maximum is raised or lowered before the scaled value is applied, so the
					// new value is checked against the new limit.
					numericUpConfigOnThreshold.Maximum = newMaxVal;
					Util.SetLimitNumericUpDown(numericUpConfigOnThreshold, val);

					val = numericUpConfigOffThreshold.Value * ratio;
					numericUpConfigOffThreshold.Maximum = newMaxVal;
					Util.SetLimitNumericUpDown(numericUpConfigOffThreshold, val);
				}
			}
		}

		/// <summary>
		/// NumericUpDown ValueChanged Event.
		/// </summary>
		private void numericUpDownHiLo_ValueChanged(object sender, EventArgs e)
		{
			NumericUpDown me = (NumericUpDown)sender;
			if (me.Focused == false)
			{
				return;
			}

			// The on threshold is kept at least one Increment above the off threshold, and the off
			// threshold at least one Increment below the on threshold. The check only applies
			// while the other control is enabled.
			if (me == numericUpConfigOnThreshold && numericUpConfigOffThreshold.Enabled)
			{
				me.Value = Math.Max(me.Value, numericUpConfigOffThreshold.Value + me.Increment);
				return;
			}

			if (me == numericUpConfigOffThreshold && numericUpConfigOnThreshold.Enabled)
			{
				me.Value = Math.Min(me.Value, numericUpConfigOnThreshold.Value - me.Increment);
				return;
			}

			// In the same way, the low and high range stay at least one Increment apart.
			if (me == numericUpConfigLowRange && numericUpConfigHighRange.Enabled)
			{
				me.Value = Math.Min(me.Value, numericUpConfigHighRange.Value - me.Increment);
				return;
			}

			if (me == numericUpConfigHighRange && numericUpConfigLowRange.Enabled)
			{
				me.Value = Math.Max(me.Value, numericUpConfigLowRange.Value + me.Increment);
			}
		}

		/// <summary>
		/// Module State ChangeValue Event.
		/// </summary>
		private void radioButtonConfigMiscModeOn_CheckedChanged(object sender, EventArgs e)
		{
			// As with the combo boxes, only a change made by the user resets to the mode's defaults;
			// filling the tab sets the pair from the register.
			if (!radioButtonConfigMiscModeOn.Focused && !radioButtonConfigMiscModeOff.Focused)
			{
				return;
			}

			string state;
			if (radioButtonConfigMiscModeOn.Checked)
			{
				state = radioButtonConfigMiscModeOn.Text;
			}
			else
			{
				state = radioButtonConfigMiscModeOff.Text;
			}
			string miscMask = string.Format("Misc.Mode.{0}", state);
			_configConstraints[RegisterId.Misc] = miscMask;
			Module module = (Module)buttonConfigApply.Tag;
			// When the mode changes, the LFD operation, the misc flags and the numeric limits are
			// reset to the defaults for that mode.
			ConfigUtil.UpdateComboBox(labelConfigLfdOperation, comboBoxConfigLfdOperation, module, _configModuleBlock,
									  RegisterId.LfdOperation, Const.ConfigUpdateType.ValueDefault, _configConstraints);
			ConfigUpdateMiscControls(Const.ConfigUpdateType.ValueDefault);
			ConfigUpdateUpDownControls(Const.ConfigUpdateType.ValueDefault);
		}

		/// <summary>
		/// 1-In,2-Out ChangeValue Event
		/// </summary>
		private void radioButtonConfigMisc1in2outOn_CheckedChanged(object sender, EventArgs e)
		{
		}

		#endregion
		#region Tab Config : Button Events

		/// <summary>
		/// Apply button Click Event.
		/// </summary>
		private void buttonConfigApply_Click(object sender, EventArgs e)
		{
			if (ConfigTabConfirmApply() == false)
			{
				return;
			}

			Module module = (Module)buttonConfigApply.Tag;
			Register register;

			// Transform the Module before changing value, so all registers are available to change
			ModuleType current = Util.MapModuleNameToModuleType(_configModuleType);
			if (current != module.Type)
			{
				module.TransformModuleType(current, ModuleComponents);
			}

			// Change Module Parameters
			foreach (ComboBox child in _configComboBoxes)
			{
				register = (Register)child.Tag;
				if (register != null)
				{
					register.UpdateFromString(child.Text, true, false);
				}
			}

			// Misc mask is a 16bit with 5bits defined as flags
			uint maskVal = 0;
			// The Tag is null when the module has no Misc register. In that case no mask is
			// written.
			register = (Register)groupBoxConfigMisc.Tag;
			if (register != null)
			{
				if (radioButtonConfigMiscModeOn.Checked) { maskVal |= 1u; }
				if (radioButtonConfigMisc1in2outOn.Checked) { maskVal |= 2u; }
				if (radioButtonConfigMiscSignalPolarityOn.Checked) { maskVal |= 4u; }
				if (radioButtonConfigMiscTripDirectionOn.Checked) { maskVal |= 8u; }
				if (radioButtonConfigMiscNamurOn.Checked) { maskVal |= 16u; }
				register.UpdateFromString(maskVal.ToString(), true, false);
			}

			foreach (NumericUpDown child in _configNumericUpDowns)
			{
				register = (Register)child.Tag;
				if (register != null)
				{
					register.UpdateFromString(child.Text, true, false);
				}
			}

			// Now change the backplane
			Util.SetBackplaneTag(textBoxConfigBackplaneTag.Text);

			if (module.GetRegister(BlockId.ChannelTag, RegisterId.Tag, out register))				// may not be fitted so test first
			{
				register.UpdateFromString(textBoxConfigChannelTag.Text, true, false);						// raises event so screen is updated
			}

			// Only modules that report changed values get the configure command. firstOne records
			// whether at least one command was sent, so the delay below happens only when needed.
			bool firstOne = false;
			foreach (Module m in Modules.modules.Values)
			{
				if (m.IsValueChanged())
				{
					firstOne = true;
					Util.SyncModuleStatus(m, ((int)ModuleStatus.ConfigMissmatch).ToString());			// Send configure signal to the module
				}
			}

			if (firstOne)												// small delay before 1st request
			{
				// Force a long delay for these requests
				Util.SleepWaitCursor(0.5);
			}
		}

		/// <summary>
		/// Confirm modules transfer operation if its first time through
		/// We have the registry key set this way, so you can add a new module to a already configured
		/// system , without losing all your config
		/// </summary>
		private bool ConfigTabConfirmApply()
		{
			bool result = false;

			// The confirmation dialog only appears while FirstConfig is still true. After that,
			// every apply goes ahead without asking.
			if (Properties.Settings.Default.FirstConfig == false)
			{
				result = true;
			}
			else
			{
				DialogResult mr = YesNoTickBoxDialog.Show("Apply Changes", "Critical settings may be changed,\r\n do you want to continue?");

				// if the yes or No then its not the first time through
				if (mr == DialogResult.Yes || mr == DialogResult.No)
				{
					Properties.Settings.Default.FirstConfig = false;
					Properties.Settings.Default.Save();
					Logger.Log("FirstConfig now set to false, dont show box ticked");
				}

				// if this message succeeds then write to the module EEPROM and exit
				if (mr == DialogResult.Yes || mr == DialogResult.OK)
				{
					result = true;
				}
			}
			return result;
		}

		private void buttonConfigCancel_Click(object sender, EventArgs e)
		{
			ConfigTabCreate((Module)buttonConfigCancel.Tag);
		}
		#endregion
		#region Tab Detail

		/// <summary>
		/// Reset the Detail Tab.
		/// Called when:
		///     1/ In Idle Mode, the COM Port is changed
		/// </summary>
		private void DetailTabReset()
		{
			moduleNodeDetail = -1;
			buttonDetailScan.Tag = null;
		}

		/// <summary>
		/// Create the Detail Tab.
		/// </summary>
		/// <param name="module">The selected Module</param>
		private void DetailTabCreate(Module module)
		{
			// The tab is only rebuilt when a different node is selected. DetailTabReset sets the
			// node to -1 so the next call always rebuilds.
			if (moduleNodeDetail == module.Node)
			{
				return;
			}

			moduleNodeDetail = module.Node;
			buttonDetailScan.Tag = module;

			Register register;

			// Observer data labels
			if (module.GetRegister(BlockId.BackplaneTag, RegisterId.Tag, out register))
			{
				textBoxDetailObserverBpTag.Subscribe(new List<RegisterSubject>{register}, false, false, ",");
			}

			textBoxDetailObserverBpTag.ReadOnly = true;

			textBoxDetailProduct.Text = MyProductName;
			// detail - Channel
			if (module.GetRegister(BlockId.Data, RegisterId.ModuleStatus, out register))
			{
				detailGroupBoxChannelx.Text = string.Format("Channel {0}", module.Channel);
			}

			if (module.GetRegister(BlockId.ChannelTag, RegisterId.Tag, out register))
			{
				textBoxObserverDetailChannelTag.Subscribe(new List<RegisterSubject>{register}, false, false, ",");
			}
			textBoxObserverDetailChannelTag.ReadOnly = true;

			if (module.GetRegister(BlockId.Data, RegisterId.ModuleStatus, out register))
			{
				textBoxObserverDetailState.Subscribe(new List<RegisterSubject>{register}, true);
			}

			// detail - Module Type, Field Safe, Haz System
			if (module.GetRegister(BlockId.Config, RegisterId.ModuleType, out register))
			{
				textBoxObserverDetailType.Subscribe(new List<RegisterSubject>{register}, true, false, ",");
			}
			textBoxObserverDetailType.ReadOnly = true;

			if (module.GetRegister(BlockId.Config, RegisterId.HazType, out register))
			{
				textBoxObserverDetailField.Subscribe(new List<RegisterSubject>{register}, true, false, ",");
			}
			textBoxObserverDetailField.ReadOnly = true;

			if (module.GetRegister(BlockId.Config, RegisterId.SafeType, out register))
			{
				textBoxObserverDetailSystem.Subscribe(new List<RegisterSubject>{register}, true, false, ",");
			}
			textBoxObserverDetailSystem.ReadOnly = true;

			// detail - Value
			if (module.GetRegister(BlockId.Data, RegisterId.PrimaryData, out register))
			{
				textBoxObserverDetailValue.Subscribe(new List<RegisterSubject>{register}, true, false, ",");
			}
			textBoxObserverDetailValue.ReadOnly = true;

			// detail - HardwareVersion, SerialNumber, SoftwareVersion
			if (module.GetRegister(BlockId.Ident, RegisterId.HardwareVer, out register))
			{
				textBoxObserverDetailHwVer.Subscribe(new List<RegisterSubject>{register}, true, false, ",");
			}
			textBoxObserverDetailHwVer.ReadOnly = true;
			if (module.GetRegister(BlockId.Ident, RegisterId.SerialNumber, out register))
			{
				textBoxObserverDetailSerNum.Subscribe(new List<RegisterSubject>{register}, false, false, ",");
			}
			textBoxObserverDetailSerNum.ReadOnly = true;
			if (module.GetRegister(BlockId.Ident, RegisterId.SafeVer, out register))
			{
				textBoxObserverDetailSafeVer.Subscribe(new List<RegisterSubject>{register}, true, false, ",");
			}
			textBoxObserverDetailSafeVer.ReadOnly = true;
			if (module.GetRegister(BlockId.Ident, RegisterId.HazVer, out register))
			{
				textBoxObserverDetailHazVer.Subscribe(new List<RegisterSubject>{register}, true, false, ",");
			}
			textBoxObserverDetailHazVer.ReadOnly = true;

			// detail - ACM HardwareVersion, SerialNumber, SoftwareVersion
			Module acm = Util.GetAcmFromModuleNode(module.Node);
			if (acm != null)
			{
				// Each DMx identification group covers four consecutive channels. For example,
				// node 5 gives start (5/4)*4+1 = 5 and end 8, shown as channels 5-8.
				int start = (module.Node / 4) * 4 + 1;
				int end = start + 4 - 1;
				groupBox_ACM_Identification.Text = string.Format("DMx Identification (channels {0}-{1})", start, end);
				if (acm.GetRegister(BlockId.Ident, RegisterId.HardwareVer, out register))
				{
					textBoxObserverDetailAcmHwVer.Subscribe(new List<RegisterSubject>{register}, true, false, ",");
				}
				textBoxObserverDetailAcmHwVer.ReadOnly = true;
				if (acm.GetRegister(BlockId.Ident, RegisterId.SerialNumber, out register))
				{
					textBoxObserverDetailAcmSerNum.Subscribe(new List<RegisterSubject>{register}, false, false, ",");
				}
				textBoxObserverDetailAcmSerNum.ReadOnly = true;
				if (acm.GetRegister(BlockId.Ident, RegisterId.SafeVer, out register))
				{
					textBoxObserverDetailAcmSafeVer.Subscribe(new List<RegisterSubject>{register}, true, false, ",");
				}
				textBoxObserverDetailAcmSafeVer.ReadOnly = true;
			}
			
			// detail - Surge Suppressor Fitted
			if (module.GetRegister(BlockId.Data, RegisterId.ModuleStatus, out register))
			{
				// The SurgeFitted bit of ModuleStatus is tested to choose between "not fitted" and
				// "fitted".
				bitTextBoxObserver_DetailSurge.SubscribeBit(new List<RegisterSubject>{register}, (uint)ModuleStatus.SurgeFitted, "not fitted", "fitted");
			}

			// detail - processor relay Fitted
			// process relay is hosted on Ch16 so read registers from that module
			acm = Util.GetAcmFromModuleNode(15);
			if (acm != null && acm.GetRegister(BlockId.StatusLong, RegisterId.ModuleStatus, out register))
			{
				bitTextBoxObserver_DetailProcRelay.SubscribeBit(new List<RegisterSubject>{register}, (uint)ModuleStatus.ProcesAlarmRelaysFitted, "relay not fitted", "relay fitted");
			}
			
			// detail - Status
			if (module.GetRegister(BlockId.StatusLong, RegisterId.ModuleStatus, out register))
			{
				textBoxObserverDetailStatus.Subscribe(new List<RegisterSubject>{register}, true, false, "\r\n");
			}
		}
		#endregion
		#region Tab Detail: Button Events

		/// <summary>
		/// Scan button Click Event.
		///     Toggles between Scanning mode and Idle mode
		/// </summary>
		private void buttonDetailScan_Click(object sender, EventArgs e)
		{
			// check we are able to open port and set the correct parity bit
			if (IsAskComPortSelected () == false)
			{
				return;
			}

			// ignore button if its not idle or scanning
			if (AppState != Const.AppState.Idle && AppState != Const.AppState.ScanningDetail)
			{
				return;
			}

			// else toggle button state
			switch (AppState)
			{
				case Const.AppState.Idle:
					UpdataAppState(Const.AppState.ScanningDetail);
					_txScanTimer.Start((uint)ModuleComponents.CommsParms.TxScanTime,
						               (uint)ModuleComponents.CommsParms.TxScanTime);
					break;

				case Const.AppState.ScanningDetail:
					UpdataAppState(Const.AppState.Idle);
					break;
			}
		}

		/// <summary>
		/// The Tx timer is called on an interval
		/// Add the next scan read message to the message queue
		/// Read the latest value from the module surge/relay 
		/// </summary>
		private void TxTimerTick_Detail()
		{
			Module module = (Module)buttonDetailScan.Tag;
			if (module != null)
			{
				// Every timer tick adds one read per block. These are the module's Ident block,
				// its DMx Ident block if one exists, and the module's Data and StatusLong blocks.
				TxQueue.Instance().AddLast(new CptRequestRead(ModuleComponents.CptParmsRequest, module.Node, (int)BlockId.Ident,
															  module.blocks[BlockId.Ident].ReadRange));

				Module acm = Util.GetAcmFromModuleNode(module.Node);
				if (acm != null)
				{
					TxQueue.Instance().AddLast(new CptRequestRead(ModuleComponents.CptParmsRequest, acm.Node, (int)BlockId.Ident,
															  acm.blocks[BlockId.Ident].ReadRange));
				}

				TxQueue.Instance().AddLast(new CptRequestRead(ModuleComponents.CptParmsRequest, module.Node, (int)BlockId.Data,
															  module.blocks[BlockId.Data].ReadRange));

				TxQueue.Instance().AddLast(new CptRequestRead(ModuleComponents.CptParmsRequest, module.Node, (int)BlockId.StatusLong,
															  module.blocks[BlockId.StatusLong].ReadRange));
			}
		}
		#endregion
		#region Tab Overview
		/// <summary>
		/// Initialise the Overview Tab.
		/// Called at Startup
		/// </summary>
		private void OverviewTabInitialise()
		{
			Point pairedPoint = new Point(10, 45);
			for (byte i = 0; i < 16; i++)
			{
				GroupBox groupBoxChannel = CreateOverviewTable(i, ref pairedPoint);
				this.tabPageOver.Controls.Add(groupBoxChannel);

				// Don't want tabstop on any of these controls
				foreach (object child in groupBoxChannel.Controls)
				{
					((Control)child).TabStop = false;
				}
				// The Tag stores the channel number counted from 1. groupBox_Overview_Click looks
				// up the tree node through it, so the group box and every child control get the
				// same value.
				groupBoxChannel.Tag = i + 1;											// the channel number
				EventHandler clickHandler = new EventHandler(this.groupBox_Overview_Click);
				groupBoxChannel.Click += clickHandler;

				foreach (Control child in groupBoxChannel.Controls)
				{
					child.Tag = i + 1;														// the channel number
					child.Click += clickHandler;
				}

				// every 2 inits add in a paired indicator to the right of the GroupBox
				// Want to layer the table first over this so do this afterwards in design
				if ((i % 2) == 0)
				{
					Panel tablePairIndicator = new Panel();
					tablePairIndicator.Location = new Point(pairedPoint.X - 10, pairedPoint.Y + 6);
					tablePairIndicator.Size = new Size(10, 141);
					tablePairIndicator.BackColor = Const.PairedIndicatorColour;
					tablePairIndicator.Name = string.Format("PairedIndicator {0}", i);
					tablePairIndicator.Hide();
					this.tabPageOver.Controls.Add(tablePairIndicator);
				}
			}
		}

		/// <summary>
		/// Selecting a Channel in the Overview tab will display the related module in the module tree
		/// Select the specified node which will raise an event to display the correct tab
		/// </summary>
		private void groupBox_Overview_Click(object sender, EventArgs e)
		{
			try
			{
				// The match is on a tree node text beginning with "Ch{n}:". Any failure is
				// swallowed, so a click that cannot be mapped does nothing.
				int channel = (int)((Control)sender).Tag;
				foreach (TreeNode node in treeView1.Nodes[0].Nodes)
				{
					if (node.Text.StartsWith(string.Format("Ch{0}:", channel)))
					{
						treeView1.SelectedNode = node;
						treeView1.Focus();
						break;
					}
				}
			}
			catch
			{
				;
			}
		}

		/// <summary>
		/// Reset the Overview Tab.
		/// Called when:
		///     1/ In Idle Mode, the COM Port is changed
		/// </summary>
		private void OverviewTabReset()
		{
			// Setting the checksum to -1 makes sure the next OverviewTabCreate rebuilds the
			// tables.
			modulesChecksumOv = -1;
			overTextBoxObserverBpTag.Unsubscribe();
			for (byte i = 0; i < 16; i++)
			{
				try
				{
					if ((i % 2) == 0)
						((Panel)this.tabPageOver.Controls[string.Format("PairedIndicator {0}", i)]).Hide();
					GroupBox groupBoxChannel = (GroupBox)this.tabPageOver.Controls[string.Format("Channel {0}", i + 1)];
					ResetOverviewTable(groupBoxChannel);
					OverviewTabEnableGroup(groupBoxChannel, false);
				}
				catch
				{
					;
				}
			}
		}

		/// <summary>
		/// Create the Overview Tab.
		/// </summary>
		/// <param name="modules">The Dictionaray container of Modules</param>
		private void OverviewTabCreate(Dictionary<byte, Module> modules)
		{
			bool first = false;
			Module module;
			Register register;
			GroupBox chan;
			int modulesChecksum = 0;

			// first determine if we have paired modules to display
			for (byte i = 0; i < 16; i++)
			{
				OverviewTabUpdatePaired(i);
			}

			foreach (Module m in Modules.modules.Values)
			{
				// Each channel that is present sets its own bit. For example, channels 0 and 3
				// give 1+8 = 9. If the set of channels has not changed, the rebuild is skipped.
				modulesChecksum += 1 << m.Channel;
			}

			if (modulesChecksumOv == modulesChecksum)
			{
				return;
			}
			modulesChecksumOv = modulesChecksum;

			overTextBoxProduct.Text = MyProductName;

			for (byte i = 0; i < 16; i++)
			{
				try
				{
					chan = (GroupBox)this.tabPageOver.Controls[string.Format("Channel {0}", i + 1)];
					// Modules are keyed by byte index 0 to 15, while the group box names count
					// from 1.
					if (Modules.modules.ContainsKey(i))
					{
						module = Modules.modules[i];
						UpdateOverviewTable(chan, module);
						OverviewTabEnableGroup(chan, true);

						// if this is the 1st accessable module then subscribe tag to the textboxObserver
						if (first == false && module.GetRegister(BlockId.BackplaneTag, RegisterId.Tag, out register))
						{
							if (module.GetRegister(BlockId.BackplaneTag, RegisterId.Tag, out register))
							{
								first = true;
								overTextBoxObserverBpTag.Subscribe(new List<RegisterSubject>{register}, false, false, ",");
							}
							overTextBoxObserverBpTag.ReadOnly = true;
						}
					}
					else
					{
						OverviewTabEnableGroup(chan, false);
					}
				}
				catch
				{
					;
				}
			}
		}

		/// <summary>
		/// Disabling the group also hides its children, so empty channels show as blank frames.
		/// </summary>
		private void OverviewTabEnableGroup(GroupBox groupBox, bool enable)
		{
			groupBox.Enabled = enable;
			if (enable)
			{
				foreach (Control c in groupBox.Controls)
				{
					c.Show();
				}
			}
			else
			{
				foreach (Control c in groupBox.Controls)
				{
					c.Hide();
				}
			}
		}

		private void OverviewTabUpdatePaired(byte node)
		{
		}

		/// <summary>
		/// Scan button
		///     Idle: go to overview scanning mode
		///     Overview: go to idle mode
		/// </summary>
		private void buttonOverScan_Click(object sender, EventArgs e)
		{
			// we need a comport selected
			if (IsAskComPortSelected() == false)
			{
				return;
			}

			// ignore button if its not idle
			if (AppState != Const.AppState.Idle && AppState != Const.AppState.ScanningOverview)
			{
				return;
			}

			// else toggle button state
			switch (AppState)
			{
				case Const.AppState.Idle:
					UpdataAppState(Const.AppState.ScanningOverview);
					_txScanTimer.Start((uint)ModuleComponents.CommsParms.TxScanTime,
						               (uint)ModuleComponents.CommsParms.TxScanTime);
					break;

				case Const.AppState.ScanningOverview:
					UpdataAppState(Const.AppState.Idle);
					break;
			}
		}

		private void TxTimerTick_Overview()
		{
			// In overview mode only the Data block of every module is polled on each tick.
			foreach (Module module in Modules.modules.Values)
			{
				TxQueue.Instance().AddLast(new CptRequestRead(ModuleComponents.CptParmsRequest, module.Node,
															  (int)BlockId.Data, module.blocks[BlockId.Data].ReadRange));
			}
		}

		#endregion
	}
}
