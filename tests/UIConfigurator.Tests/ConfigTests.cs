/*
 * Drives Form1 the way a user would and checks the effect on the module registers held in
 * Modules.modules. Most UI tests open a Backplane from "node:type" pairs, take the detected form,
 * reach controls by field name through F, and change them with Pick, Type and Check, which focus a
 * control before changing it. Actions that raise dialogs run inside Ui.WithDialogs with answer
 * functions listed in the order the dialogs appear. The file helpers build on each other: Temp
 * names a file, SaveAs and Open answer the file dialogs, and EditedFile saves and then patches
 * cells. The last tests call Util, ConfigUtil and the register classes directly, with no form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UIConfigurator.Misc;
using UIConfigurator.Model;
using Xunit;

namespace UIConfigurator.Tests
{
    /// <summary>
    /// The configuration operations (Config tab, Send/Lock/Erase Config, configuration files), run
    /// through Form1 against the device stand-in.
    /// </summary>
    public class ConfigTests
    {
        /// <summary>
        /// Every control in these tests is reached through this lookup of a private Form1 field by
        /// its designer name.
        /// </summary>
        private static T F<T>(Form1 form, string name) => Ui.Field<T>(form, name);

        /// <summary>
        /// The channel's Config tab, shown as a user gets it: tree node, then the tab.
        /// </summary>
        private static void ShowConfig(Form1 form, int channel)
        {
            // The tree selection comes first because it decides which channel the Config tab is
            // filled from; the short pump lets the form process the tab change before the controls
            // are read.
            Backplane.Select(form, channel);
            F<TabControl>(form, "tabControl").SelectTab(F<TabPage>(form, "tabPageConfig"));
            Ui.Pump(50);
        }

        /// <summary>
        /// A choice made by the user: the handlers act only on a focused control.
        /// </summary>
        private static void Pick(ComboBox combo, string item)
        {
            combo.Focus();
            Ui.Pump(() => combo.Focused);
            combo.SelectedItem = item;
        }

        /// <summary>
        /// Follows the same focus-then-set order as Pick. The box may clamp or refuse the value,
        /// and ThresholdsAndRangesStayApart relies on that.
        /// </summary>
        private static void Type(NumericUpDown box, decimal value)
        {
            box.Focus();
            Ui.Pump(() => box.Focused);
            box.Value = value;
        }

        /// <summary>
        /// PerformClick is used instead of setting Checked, so the radio's click path runs as it
        /// does for a user.
        /// </summary>
        private static void Check(RadioButton radio)
        {
            radio.Focus();
            Ui.Pump(() => radio.Focused);
            radio.PerformClick();
        }

        /// <summary>
        /// Runs the menu item's Click handlers synchronously, so any dialog it opens must be
        /// answered inside Ui.WithDialogs.
        /// </summary>
        private static void Menu(Form1 form, string item) => F<ToolStripMenuItem>(form, item).PerformClick();

        /// <summary>
        /// Reads the register as decoded text, the same form the combo boxes show, for example
        /// "relay" for SafeType.
        /// </summary>
        private static string Reg(byte node, RegisterId id) => Modules.modules[node].GetRegister(BlockId.Config, id).DecodeToString();

        [Fact]
        public void ConfigTabFillsFromTheChannelsRegisters()
        {
            // Node 0 carries Channel 1 and node 1 carries Channel 2, as the tree texts "Ch1"/"Ch2"
            // in later tests show. Each channel's tag starts as TAG-n.
            using (new Backplane("0:DI", "1:AI"))
            using (Form1 form = Backplane.Detected())
            {
                ShowConfig(form, 2);
                Assert.Equal("Channel 2", F<TextBox>(form, "textBoxConfigChannel").Text);
                Assert.Equal("TAG-2", F<TextBox>(form, "textBoxConfigChannelTag").Text);
                Assert.Equal("BACKPLANE 1", F<TextBox>(form, "textBoxConfigBackplaneTag").Text);
                Assert.Equal("universal", F<TextBox>(form, "textBoxConfigBase").Text);
                Assert.Equal("AI", F<ComboBox>(form, "comboBoxConfigModuleType").Text);
                Assert.Equal("4-20mA", F<ComboBox>(form, "comboBoxConfigHazType").Text);
                Assert.Equal("4-20mA", F<ComboBox>(form, "comboBoxConfigSafeType").Text);
                Assert.True(F<Button>(form, "buttonConfigApply").Enabled);

                ShowConfig(form, 1);
                Assert.Equal("DI", F<ComboBox>(form, "comboBoxConfigModuleType").Text);
                Assert.Equal("contact", F<ComboBox>(form, "comboBoxConfigHazType").Text);
                Assert.Equal("relay", F<ComboBox>(form, "comboBoxConfigSafeType").Text);
                // A DI channel with contact input and relay output offers only "off" for LFD
                // operation and leaves the input voltage scale disabled.
                Assert.Equal(new object[] { "off" }, F<ComboBox>(form, "comboBoxConfigLfdOperation").Items.Cast<object>());
                Assert.False(F<NumericUpDown>(form, "numericUpConfigInputVoltScale").Enabled);
            }
        }

        [Fact]
        public void ChangingTypesReappliesDefaultsAndLimits()
        {
            using (new Backplane("0:DI"))
            using (Form1 form = Backplane.Detected())
            {
                ShowConfig(form, 1);
                NumericUpDown scale = F<NumericUpDown>(form, "numericUpConfigInputVoltScale");
                NumericUpDown on = F<NumericUpDown>(form, "numericUpConfigOnThreshold");
                NumericUpDown off = F<NumericUpDown>(form, "numericUpConfigOffThreshold");
                NumericUpDown safeSupply = F<NumericUpDown>(form, "numericUpConfigSafeSupply");

                // Choosing progV enables the voltage scale at its default of 24 and resets the
                // thresholds to on 12 and off 6.
                Pick(F<ComboBox>(form, "comboBoxConfigHazType"), "progV");
                Assert.True(scale.Enabled);
                Assert.Equal(24m, scale.Value);
                Assert.Equal(new[] { 12m, 6m }, new[] { on.Value, off.Value });
                // progV with a relay output: the thresholds stop at the input voltage scale.
                Assert.Equal(24m, on.Maximum);
                Assert.Contains("on", F<ComboBox>(form, "comboBoxConfigLfdOperation").Items.Cast<object>());

                // Switching the output to oc enables the safe supply at 24 and raises the
                // on-threshold limit from 24 to 30, so the limit is no longer tied to the voltage
                // scale.
                Pick(F<ComboBox>(form, "comboBoxConfigSafeType"), "oc");
                Assert.True(safeSupply.Enabled);
                Assert.Equal(24m, safeSupply.Value);
                Assert.Equal(30m, on.Maximum);
                Assert.False(F<RadioButton>(form, "radioButtonConfigMisc1in2outOn").Visible);

                // A filter change keeps the values and re-applies the limits.
                Type(on, 20m);
                // The 20 typed just before must survive the filter change, whereas a type change
                // resets values to defaults.
                Pick(F<ComboBox>(form, "comboBoxConfigFilterSettings"), "10 ms");
                Assert.Equal(20m, on.Value);

                // Moving the module to AI resets the hazardous type to 4-20mA and swaps the
                // voltage fields for a range whose high end defaults to 100.
                Pick(F<ComboBox>(form, "comboBoxConfigModuleType"), "AI");
                Assert.Equal("4-20mA", F<ComboBox>(form, "comboBoxConfigHazType").Text);
                // The assertion passes whether the scale box is hidden or only disabled.
                Assert.False(scale.Visible && scale.Enabled);
                Assert.True(F<NumericUpDown>(form, "numericUpConfigLowRange").Enabled);
                Assert.Equal(100m, F<NumericUpDown>(form, "numericUpConfigHighRange").Value);
            }
        }
    
        [Fact]
        public void MiscRadioPairsFollowTheModeAndSafeType()
        {
            using (new Backplane("1:AI"))
            using (Form1 form = Backplane.Detected())
            {
                // Node 1 is Channel 2, so the channel under test here is an AI.
                ShowConfig(form, 2);
                RadioButton rangeOff = F<RadioButton>(form, "radioButtonConfigMiscModeOff");
                RadioButton tripOn = F<RadioButton>(form, "radioButtonConfigMiscModeOn");
                RadioButton directionOn = F<RadioButton>(form, "radioButtonConfigMiscTripDirectionOn");
                // A 4-20mA output has no trip mode: the pair shows range only.
                Assert.True(rangeOff.Visible && rangeOff.Checked);
                Assert.False(tripOn.Visible);

                // A relay output brings the second radio, labelled "trip", into view. The pair
                // still starts on "range", so the range boxes stay enabled and the thresholds
                // disabled.
                Pick(F<ComboBox>(form, "comboBoxConfigSafeType"), "relay");
                Assert.Equal(new[] { "range", "trip" }, new[] { rangeOff.Text, tripOn.Text });
                Assert.True(tripOn.Visible && rangeOff.Checked);
                Assert.False(directionOn.Visible);
                Assert.True(F<NumericUpDown>(form, "numericUpConfigLowRange").Enabled);
                Assert.False(F<NumericUpDown>(form, "numericUpConfigOnThreshold").Enabled);

                // Switching to trip flips which fields are active: the thresholds take over at an
                // on-threshold default of 80, the range boxes are disabled, and the direction pair
                // appears with Off selected.
                Check(tripOn);
                Assert.False(rangeOff.Checked);
                Assert.True(directionOn.Visible && F<RadioButton>(form, "radioButtonConfigMiscTripDirectionOff").Checked);
                Assert.True(F<NumericUpDown>(form, "numericUpConfigOnThreshold").Enabled);
                Assert.Equal(80m, F<NumericUpDown>(form, "numericUpConfigOnThreshold").Value);
                Assert.False(F<NumericUpDown>(form, "numericUpConfigLowRange").Enabled);
            }
        }

        [Fact]
        public void ThresholdsAndRangesStayApart()
        {
            using (new Backplane("1:AI"))
            using (Form1 form = Backplane.Detected())
            {
                ShowConfig(form, 2);
                NumericUpDown low = F<NumericUpDown>(form, "numericUpConfigLowRange");
                NumericUpDown high = F<NumericUpDown>(form, "numericUpConfigHighRange");
                // High is set to 100 first, so the low value typed next can be checked against it.
                Type(high, 100m);
                Type(low, 100m);
                // The low range is held 0.1 below the high range: typing 100 against a high of 100
                // leaves 99.9.
                Assert.Equal(99.9m, low.Value);
                Type(high, 50m);
                // The change is refused rather than clamped: 50 would fall below the low of 99.9,
                // so high stays at 100.
                Assert.Equal(100m, high.Value);

                Pick(F<ComboBox>(form, "comboBoxConfigSafeType"), "relay");
                // Trip mode enables the thresholds, and the on threshold starts at its default of
                // 80.
                Check(F<RadioButton>(form, "radioButtonConfigMiscModeOn"));
                NumericUpDown on = F<NumericUpDown>(form, "numericUpConfigOnThreshold");
                NumericUpDown off = F<NumericUpDown>(form, "numericUpConfigOffThreshold");
                Type(off, 90m);
                // Off is held 0.1 below on: 90 against an on of 80 becomes 79.9.
                Assert.Equal(79.9m, off.Value);
                Type(on, 5m);
                // The on value of 5 would fall below the off of 79.9, so it is refused and on
                // keeps 80.
                Assert.Equal(80m, on.Value);
            }
        }

        [Fact]
        public void ApplyAsksTheFirstTimeThenWritesTheRegistersAndMarksTheModule()
        {
            using (new Backplane("0:DI", "1:AI"))
            using (Form1 form = Backplane.Detected())
            {
                // The setting is forced on so the first-apply question appears whatever earlier
                // tests left in Settings.Default.
                Properties.Settings.Default.FirstConfig = true;
                ShowConfig(form, 2);
                Pick(F<ComboBox>(form, "comboBoxConfigSafeType"), "relay");
                F<TextBox>(form, "textBoxConfigChannelTag").Text = "PUMP-2";
                Button apply = F<Button>(form, "buttonConfigApply");

                // No, with the box unticked: nothing is written and the question comes again.
                Ui.WithDialogs(() => apply.PerformClick(), Ui.Click("No"));
                Assert.Equal("4-20mA", Reg(1, RegisterId.SafeType));
                Assert.True(Properties.Settings.Default.FirstConfig);

                // Single requires the question dialog to hold exactly one check box. Ticking it
                // with Yes clears FirstConfig, so later applies go straight through.
                Ui.WithDialogs(() => apply.PerformClick(), Ui.Click("Yes", d => Ui.All(d).OfType<CheckBox>().Single().Checked = true));
                Assert.False(Properties.Settings.Default.FirstConfig);
                Assert.Equal("relay", Reg(1, RegisterId.SafeType));
                Assert.Equal("PUMP-2", Modules.modules[1].GetRegister(BlockId.ChannelTag, RegisterId.Tag).ToString());
                // Apply only marks the module as changed. Its module state reads ConfigFault until
                // a send, while the untouched node 0 stays Normal.
                Assert.True(Modules.modules[1].IsValueChanged());
                Assert.Equal(Const.ModuleState.ConfigFault, Modules.modules[1].GetModuleStatusDecode());
                Assert.Equal(Const.ModuleState.Normal, Modules.modules[0].GetModuleStatusDecode());
            }
        }

        [Fact]
        public void CancelRestoresTheRegistersAndUnconfigDisablesApply()
        {
            using (new Backplane("1:AI"))
            using (Form1 form = Backplane.Detected())
            {
                ShowConfig(form, 2);
                ComboBox lfd = F<ComboBox>(form, "comboBoxConfigLfdOperation");
                RadioButton trip = F<RadioButton>(form, "radioButtonConfigMiscModeOn");
                Pick(F<ComboBox>(form, "comboBoxConfigSafeType"), "relay");
                Check(trip);
                Pick(lfd, "upscale");
                // This apply writes the trip mode, the upscale LFD and the relay output into the
                // registers, and those become the state that Cancel returns to.
                F<Button>(form, "buttonConfigApply").PerformClick();

                Check(F<RadioButton>(form, "radioButtonConfigMiscModeOff"));
                Pick(lfd, "downscale");
                F<TextBox>(form, "textBoxConfigChannelTag").Text = "X";
                // Cancel refills the tab from the registers, so the unapplied range choice,
                // downscale and tag "X" are all dropped.
                F<Button>(form, "buttonConfigCancel").PerformClick();
                Assert.True(trip.Checked);
                Assert.Equal("upscale", lfd.Text);
                Assert.Equal("TAG-2", F<TextBox>(form, "textBoxConfigChannelTag").Text);

                // An unconfigured module hides the hazardous type and leaves nothing to apply.
                Pick(F<ComboBox>(form, "comboBoxConfigModuleType"), "unconfig");
                Assert.False(F<Button>(form, "buttonConfigApply").Enabled);
                Assert.False(F<ComboBox>(form, "comboBoxConfigHazType").Visible);
            }
        }

        /// <summary>
        /// Waits until the read-back queued after a send has come in (the device holds no
        /// mismatch, so the module state returns to normal), then runs Detect Unit again.
        /// </summary>
        private static void Redetect(Form1 form)
        {
            // The first wait ends once every module reads Normal, which happens when the read-back
            // after the send has come in; the extra pump gives the form further time before
            // detection is started.
            Ui.Pump(() => Modules.modules.Values.All(m => m.GetModuleStatusDecode() == Const.ModuleState.Normal));
            Ui.Pump(500);
            // DetectRun is cleared first so the wait below can only end on the new detection run,
            // and never on the one already finished.
            form.Detect.DetectRun = false;
            Menu(form, "detectToolStripMenuItem");
            Ui.Pump(() => form.Detect.DetectRun && form.AppState == Const.AppState.Idle, 30000);
        }

        [Fact]
        public void SendChangesOnlyWritesTheAppliedConfigToTheDevice()
        {
            using (new Backplane("0:DI", "1:AI"))
            using (Form1 form = Backplane.Detected())
            {
                ShowConfig(form, 2);
                Pick(F<ComboBox>(form, "comboBoxConfigSafeType"), "relay");
                F<TextBox>(form, "textBoxConfigChannelTag").Text = "PUMP-2";
                F<Button>(form, "buttonConfigApply").PerformClick();

                // Sending changes clears the changed flag at once. Redetect then reads the device
                // again, so the asserts check what the device holds and not what the form
                // remembers.
                Menu(form, "changesOnlyToolStripMenuItem");
                Assert.False(Modules.modules[1].IsValueChanged());
                Redetect(form);
                Assert.Equal("relay", Reg(1, RegisterId.SafeType));
                TreeView tree = F<TreeView>(form, "treeView1");
                // Tree nodes read "ChN: tag", so the applied tag reaches the tree after the
                // read-back.
                Assert.Equal(new[] { "Ch1: TAG-1", "Ch2: PUMP-2" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each call yields a fresh file
        /// name in the temp folder.
        /// </summary>
        private static string Temp(string name) => Path.Combine(Path.GetTempPath(), $"uic-{Guid.NewGuid():N}-{name}");

        /// <summary>
        /// Answers the Open/Save dialog with this path.
        /// </summary>
        private static Func<Form, bool> FileName(string path, string button) => Ui.Click(button, d =>
            Ui.All(d).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("(*")).Text = path);

        /// <summary>
        /// Saves through the Save As menu item, typing the path into the dialog's file-name box.
        /// </summary>
        private static void SaveAs(Form1 form, string path) => Ui.WithDialogs(() => Menu(form, "saveAsFileToolStripMenuItem"), FileName(path, "Save"));

        /// <summary>
        /// The file-name answer always comes first, followed by answers for any message boxes the
        /// open raises.
        /// </summary>
        private static void Open(Form1 form, string path, params Func<Form, bool>[] then) =>
            Ui.WithDialogs(() => Menu(form, "openFileToolStripMenuItem"), new[] { FileName(path, "Open") }.Concat(then).ToArray());

        [Fact]
        public void SendAllWritesAnOpenedFileToTheDevice()
        {
            string path = Temp("all.csv");
            using (new Backplane("0:DI", "1:AI"))
            using (Form1 form = Backplane.Detected())
            {
                SaveAs(form, path);
                // The saved CSV is edited as text, so the tag reaches the device only through Open
                // and Send All.
                System.IO.File.WriteAllText(path, System.IO.File.ReadAllText(path).Replace("TAG-1", "VALVE-1"));
                Open(form, path);
                // Right after opening a file, sending only the changes is unavailable; it becomes
                // available once Send All has run.
                Assert.False(F<ToolStripMenuItem>(form, "changesOnlyToolStripMenuItem").Enabled);

                Menu(form, "sendAllToolStripMenuItem");
                Assert.True(F<ToolStripMenuItem>(form, "changesOnlyToolStripMenuItem").Enabled);
                Redetect(form);
                Assert.Equal("VALVE-1", Modules.modules[0].GetRegister(BlockId.ChannelTag, RegisterId.Tag).ToString());
            }
        }

        /// <summary>
        /// Ticks these channels in the Lock/Erase dialog and sends.
        /// </summary>
        private static Func<Form, bool> Tick(params string[] channels) => Ui.Click("Apply  Send", d =>
        {
            foreach (CheckBox box in Ui.All(d).OfType<CheckBox>())
            {
                // Every box is set, so a channel not listed is unticked rather than left as the
                // dialog showed it. Matching uses the box text, such as "Channel 2".
                box.Checked = channels.Contains(box.Text);
            }
        });

        [Fact]
        public void LockConfigWritesTheLockOfTheTickedChannels()
        {
            using (new Backplane("0:DI", "1:AI"))
            using (Form1 form = Backplane.Detected())
            {
                // Channel 2 sits on node 1, so only modules[1] should receive the lock.
                Ui.WithDialogs(() => Menu(form, "lockConfigToolStripMenuItem"), Tick("Channel 2"));
                // The wait ends once the lock register reads "1". The later read after Redetect
                // proves that the device kept the lock.
                Ui.Pump(() => Modules.modules[1].GetRegister(BlockId.Config, RegisterId.ConfigLock).ToString() == "1");
                Redetect(form);
                Assert.Equal("1", Modules.modules[1].GetRegister(BlockId.Config, RegisterId.ConfigLock).ToString());
                Assert.Equal("0", Modules.modules[0].GetRegister(BlockId.Config, RegisterId.ConfigLock).ToString());
            }
        }

        [Fact]
        public void EraseConfigErasesTheTickedChannels()
        {
            using (new Backplane("0:DI", "1:AI"))
            using (Form1 form = Backplane.Detected())
            {
                // Channel 1 is node 0; erasing it leaves that module Unconfigured while node 1
                // keeps its AI type.
                Ui.WithDialogs(() => Menu(form, "eraseConfigToolStripMenuItem"), Tick("Channel 1"));
                Ui.Pump(() => Modules.modules[0].GetModuleStatusDecode() == Const.ModuleState.Unconfigured);
                Assert.Equal("unconfig", Reg(0, RegisterId.ModuleType));
                Assert.Equal("AI", Reg(1, RegisterId.ModuleType));
            }
        }

        [Fact]
        public void LockAndEraseSayWhenNoModulesAreDetected()
        {
            // Ui.Start with no Backplane gives a form that has detected no modules.
            using (Form1 form = Ui.Start())
            {
                var seen = new List<string>();
                Ui.WithDialogs(() => Menu(form, "lockConfigToolStripMenuItem"), Ui.Message(seen.Add));
                Ui.WithDialogs(() => Menu(form, "eraseConfigToolStripMenuItem"), Ui.Message(seen.Add));
                Assert.All(seen, text => Assert.Contains("No modules have been detected", text));
                // Assert.All passes on an empty list, so the count confirms that both menu items
                // showed their message.
                Assert.Equal(2, seen.Count);
            }
        }

        [Fact]
        public void SaveAsSaveAndOpenKeepTheConfiguration()
        {
            string path = Temp("unit.csv");
            using (new Backplane("0:DI", "1:AI"))
            {
                using (Form1 form = Backplane.Detected())
                {
                    SaveAs(form, path);
                    // After Save As, the window title carries the file name.
                    Assert.Equal($"UIConfigurator - {Path.GetFileName(path)}", form.Text);
                    string[] rows = System.IO.File.ReadAllLines(path);
                    // The layout check is positional: a header at row 1, channel names at row 5
                    // with two columns per channel, module types at row 8 and base types at row
                    // 22. EditedFile's cell addresses rely on these same positions.
                    Assert.Equal(36, rows.Length);
                    Assert.StartsWith("UI Backplane,", rows[0]);
                    Assert.StartsWith("Channel 1,,Channel 2,,Channel 3,", rows[4]);
                    Assert.StartsWith("Module Type,DI,Module Type,AI,", rows[7]);
                    Assert.StartsWith("Base Type,universal,", rows[21]);

                    // The comma and the quotes in this tag exercise CSV quoting on Save.
                    Modules.modules[1].GetRegister(BlockId.ChannelTag, RegisterId.Tag).UpdateFromString("SAVED, \"2\"");
                    Menu(form, "saveFileToolStripMenuItem");
                    // The cell is wrapped in quotes because it holds a comma, and each inner quote
                    // is doubled: SAVED, "2" is written as "SAVED, ""2""".
                    Assert.StartsWith("Channel Tag,TAG-1,Channel Tag,\"SAVED, \"\"2\"\"\",,", System.IO.File.ReadAllLines(path)[5]);
                }
                // A fresh form with no detection rebuilds nodes 0 and 1 from the file alone, and
                // the quoted tag comes back intact.
                using (Form1 form = Ui.Start())
                {
                    Backplane.Choose(form);
                    Open(form, path);
                    Assert.Equal(new byte[] { 0, 1 }, Modules.modules.Keys.OrderBy(k => k));
                    Assert.Equal("AI", Reg(1, RegisterId.ModuleType));
                    TreeView tree = F<TreeView>(form, "treeView1");
                    Assert.Equal(new[] { "Ch1: TAG-1", "Ch2: SAVED, \"2\"" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                    ShowConfig(form, 2);
                    Assert.Equal("AI", F<ComboBox>(form, "comboBoxConfigModuleType").Text);
                    // Opening a file leaves the form Idle, so it is ready for further commands.
                    Assert.Equal(Const.AppState.Idle, form.AppState);
                }
            }
        }

        /// <summary>
        /// A file the program saved with no modules, with cells ("row:column:value|...") changed.
        /// </summary>
        private static string EditedFile(Form1 form, string cells)
        {
            string path = Temp("edit.csv");
            SaveAs(form, path);
            // Rows are split on plain commas, so the helper fits files whose cells hold no quoted
            // commas, as a save with no modules gives.
            string[][] rows = System.IO.File.ReadAllLines(path).Select(r => r.Split(',')).ToArray();
            foreach (string[] cell in cells.Split('|').Select(c => c.Split(':')))
            {
                // Addresses are 1-based. For example, "8:2:AI" sets rows[7][1], channel 1's module
                // type, and "5:5:Channel 9" replaces the fifth cell of the channel-name row, where
                // "Channel 3" stands.
                rows[int.Parse(cell[0]) - 1][int.Parse(cell[1]) - 1] = cell[2];
            }
            System.IO.File.WriteAllLines(path, rows.Select(r => string.Join(",", r)));
            return path;
        }

        /// <summary>
        /// Each case breaks one thing: the product name in the header, a channel name, an AI module
        /// on channel 1 whose base (row 22, column 2) is changed to digital, or a Haz Type value
        /// that DI does not list.
        /// </summary>
        [Theory]
        [InlineData("1:1:Other Product", "Incorrect product name: Other Product")]
        [InlineData("5:5:Channel 9", "Incorrect channel name: Channel 9")]
        [InlineData("8:1:Module Type|8:2:AI|22:2:digital", "Incorrect ModuleType for base: AI")]
        [InlineData("8:1:Module Type|8:2:DI|9:1:Haz Type|9:2:bogus", "Incorrect config value for Haz Type: bogus")]
        public void OpenRefusesAFileThatDoesNotFit(string cells, string message)
        {
            using (Form1 form = Ui.Start())
            {
                string path = EditedFile(form, cells);
                string seen = null;
                Open(form, path, Ui.Message(text => seen = text));
                Assert.Contains(message, seen);
                // The title carries no file name, which shows that the refused file was not taken
                // in.
                Assert.Equal("UIConfigurator", form.Text);
            }
        }

        [Fact]
        public void OpenRefusesAShortRow()
        {
            using (Form1 form = Ui.Start())
            {
                string path = Temp("short.csv");
                // A header row with only one empty field after the product name is rejected before
                // any other check runs.
                System.IO.File.WriteAllText(path, "UI Backplane,\n");
                string seen = null;
                Open(form, path, Ui.Message(text => seen = text));
                Assert.Contains("Incorrect file format row 1", seen);
            }
        }

        [Fact]
        public void FindConstraintRules()
        {
            // These choices state the current selection: the Null key holds "*all*", so
            // constraints tagged "*all*" always match here.
            var choices = new Dictionary<RegisterId, string>
            {
                { RegisterId.Null, "*all*" }, { RegisterId.HazType, "HazType.progV" }, { RegisterId.SafeType, "SafeType.oc" }
            };
            var exclude = new Constraint { Tag = "*all*", Tagx = "SafeType.oc" };
            var first = new Constraint { Tag = "HazType.progV" };
            var second = new Constraint { Tag = "*all*" };
            var needsBoth = new Constraint { Tag = "HazType.progV", TagAnd = "SafeType.relay" };

            // An exclusion wins even when a matching include comes earlier in the list: Tagx names
            // the chosen oc output, so Exclude is returned and exclude is found.
            Assert.Equal(Const.ConstraintResult.Exclude, Util.FindConstraint(choices, new List<Constraint> { first, exclude }, out Constraint found));
            Assert.Same(exclude, found);
            // needsBoth is skipped because its TagAnd asks for relay while oc is chosen. The first
            // matching include is returned, so second is never reached.
            Assert.Equal(Const.ConstraintResult.Include, Util.FindConstraint(choices, new List<Constraint> { needsBoth, first, second }, out found));
            Assert.Same(first, found);
            // Neither constraint fits the choices, and found is left null.
            Assert.Equal(Const.ConstraintResult.NoMatch, Util.FindConstraint(choices, new List<Constraint> { needsBoth, new Constraint { Tag = "Misc.Mode.trip" } }, out found));
            Assert.Null(found);
            // An empty list is reported separately from a list in which nothing matches.
            Assert.Equal(Const.ConstraintResult.NoConstraints, Util.FindConstraint(choices, new List<Constraint>(), out found));
            Assert.Null(found);
        }

        [Fact]
        public void MiscBitShowsTheLabelsItsConstraintGives()
        {
            var misc = new ModuleRegister { Id = RegisterId.Misc, Data = DataType.Uint16, Units = UnitType.Bitmapped2 };
            // The constraint's labels replace the bit's own labels, so bit 1 shows span/alarm
            // instead of range/trip.
            misc.Bits2.Add(new Decode2 { Id = 1, Function = "Mode", ValueLo = "range", ValueHi = "trip", Constraints = { new Constraint { Tag = "*all*", ValueLo = "span", ValueHi = "alarm" } } });
            misc.Bits2.Add(new Decode2 { Id = 2, Function = "Hold", ValueLo = "off", Constraints = { new Constraint { Tag = "*all*", ValueLo = "released" } } });
            var block = new ModuleBlock { Registers = { misc } };
            var register = new RegisterUint16(misc, 0, false);
            var choices = new Dictionary<RegisterId, string> { { RegisterId.Null, "*all*" } };
            var function = new Label();
            var off = new RadioButton();
            var on = new RadioButton();

            ConfigUtil.UpdateMisc(register, 1, function, block, off, on, Const.ConfigUpdateType.ValueDefault, choices);
            Assert.Equal(new[] { "span", "alarm" }, new[] { off.Text, on.Text });
            // A bit with no on label of its own or its constraint's cannot be switched on.
            ConfigUtil.UpdateMisc(register, 2, function, block, off, on, Const.ConfigUpdateType.ValueDefault, choices);
            Assert.Equal(new[] { "released", "" }, new[] { off.Text, on.Text });
            // With no on label, the function label is disabled as well.
            Assert.False(function.Enabled);
        }

        [Fact]
        public void RegistersKeepWideEnumIdsScaledDefaultsAndHexText()
        {
            // Id 300 does not fit in a byte, so the round trip checks that both the 16- and 32-bit
            // enum registers keep the full id.
            var wide = new List<Decode> { new Decode { Id = 300, Value = "wide" } };
            Register enum16 = new RegisterUint16(new ModuleRegister { Id = RegisterId.HazType, Data = DataType.Uint16, Units = UnitType.Enum, Enums = wide }, 0, false);
            Register enum32 = new RegisterUint32(new ModuleRegister { Id = RegisterId.HazType, Data = DataType.Uint32, Units = UnitType.Enum, Enums = wide }, 0, false);
            enum16.UpdateFromString("wide");
            enum32.UpdateFromString("wide");
            Assert.Equal(new[] { "wide", "wide" }, new[] { enum16.DecodeToString(), enum32.DecodeToString() });

            var scaled = new RegisterUint16(new ModuleRegister { Id = RegisterId.OnThreshold, Data = DataType.Uint16, Units = UnitType.Numeric, Scale = 10, Default = "2.5" }, 0, false);
            // With a Scale of 10, the default of 2.5 is read back as 2.5 and not as the scaled
            // figure.
            Assert.Equal("2.5", scaled.ToString());

            // Hex registers are saved as "0x..." text, which a file open validates.
            foreach (DataType data in new[] { DataType.Uint8, DataType.Uint16, DataType.Uint32 })
            {
                // Each width is built through Block, as a file load would build it, and then
                // looked up by its id.
                Register hex = new Block(new ModuleBlock { Registers = { new ModuleRegister { Id = RegisterId.SafeCrc, Data = data, Units = UnitType.Hex } } }, 0).registers[RegisterId.SafeCrc];
                Assert.True(hex.Validate(hex.DecodeToString()), data.ToString());
            }
        }
    }
}
