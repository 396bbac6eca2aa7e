using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using UIConfigurator.Comms;
using UIConfigurator.Comms.Cpts;
using UIConfigurator.Misc;
using UIConfigurator.Model;
using UIConfigurator.View.Observer;
using Xunit;

namespace UIConfigurator.Tests
{
    /// <summary>
    /// The operations that talk to the modules, run through Form1 against the device stand-in.
    /// </summary>
    public class CommsTests
    {
        [Fact]
        public void WithoutAPortDetectAsksForOne()
        {
            using (Form1 form = Ui.Start())
            {
                string seen = null;
                Ui.WithDialogs(() => Ui.Field<ToolStripMenuItem>(form, "detectToolStripMenuItem").PerformClick(), Ui.Message(text => seen = text));
                Assert.Contains("Please Select a Com Port", seen);
                Assert.Equal(Const.AppState.IdleNoModules, form.AppState);
            }
        }

        [Fact]
        public void DetectUnitFindsTheModulesAndFillsTheView()
        {
            using (new Backplane("0:DI", "1:AI", "3:DO"))
            using (Form1 form = Ui.Start())
            {
                var messages = new List<string>();
                ToolStripStatusLabel msg = Ui.Field<ToolStripStatusLabel>(form, "toolStripStatusLabelMsg");
                msg.TextChanged += (s, e) => messages.Add(msg.Text);
                Backplane.Choose(form);
                Ui.Field<ToolStripMenuItem>(form, "detectToolStripMenuItem").PerformClick();
                Ui.Pump(() => form.Detect.DetectRun && form.AppState == Const.AppState.Idle, 30000);

                Assert.Equal(new byte[] { 0, 1, 3 }, Modules.modules.Keys.OrderBy(k => k));
                Assert.Equal(ModuleType.AI, Modules.modules[1].Type);
                Assert.Contains("Channel 3 not found", messages);
                TreeView tree = Ui.Field<TreeView>(form, "treeView1");
                Assert.Equal(new[] { "Ch1: TAG-1", "Ch2: TAG-2", "Ch4: TAG-4" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                GroupBox channel2 = (GroupBox)Ui.Field<TabPage>(form, "tabPageOver").Controls["Channel 2"];
                Assert.Equal("AI", channel2.Controls["Module Type"].Text);
                Assert.Equal("BACKPLANE 1", Ui.Field<TextBox>(form, "overTextBoxObserverBpTag").Text);
                Assert.Equal("1", Acms.acms[128].GetRegister(BlockId.Ident, RegisterId.ModuleId).ToString());
            }
        }

        [Fact]
        public void DetectGoesOnWhenTheLastChannelHasAnUnknownType()
        {
            using (new Backplane("0:DI", "15:DI"))
            using (Form1 form = Ui.Start())
            {
                Backplane.Choose(form);
                TxQueue.Instance().AddLast(new CptRequestWrite(form.ModuleComponents.CptParmsRequest, 15, 4, new byte[] { 200 }, 1));
                Ui.Pump(500);
                string seen = null;
                Ui.WithDialogs(() => Ui.Field<ToolStripMenuItem>(form, "detectToolStripMenuItem").PerformClick(), Ui.Message(text => seen = text));
                Ui.Pump(() => form.Detect.DetectRun && form.AppState == Const.AppState.Idle, 30000);
                Assert.Contains("'200'", seen);
                Assert.Equal(new byte[] { 0 }, Modules.modules.Keys);
                Assert.True(form.Enabled);
            }
        }

        [Fact]
        public void ATreeNodeKeepsFollowingItsTagWhenAStatusRegisterGoes()
        {
            Register tag = new Block(new ModuleBlock { Registers = { new ModuleRegister { Id = RegisterId.Tag, Data = DataType.Asc16, Units = UnitType.Ascii } } }, 0).registers[RegisterId.Tag];
            Register status = new RegisterUint16(new ModuleRegister { Id = RegisterId.ModuleStatus, Data = DataType.Uint16, Units = UnitType.Hex }, 0, true);
            var node = new TreeNodeObserver("Ch1:", tag, new List<RegisterSubject> { status }, (n, i) => { });
            status.Dispose();
            tag.UpdateFromString("PUMP", true, true);
            Assert.Equal("Ch1: PUMP", node.Text);
        }
    
        [Fact]
        public void OverviewScanPollsTheDataAndAChannelClickSelectsItsNode()
        {
            using (new Backplane("0:DI", "1:AI"))
            using (Form1 form = Backplane.Detected())
            {
                GroupBox channel2 = (GroupBox)Ui.Field<TabPage>(form, "tabPageOver").Controls["Channel 2"];
                string value = channel2.Controls["System Value"].Text;
                Button scan = Ui.Field<Button>(form, "buttonOverScan");
                scan.PerformClick();
                Assert.Equal(Const.AppState.ScanningOverview, form.AppState);
                Ui.Pump(() => channel2.Controls["System Value"].Text != value);
                scan.PerformClick();
                Assert.Equal(Const.AppState.Idle, form.AppState);

                Ui.Call(form, "groupBox_Overview_Click", channel2.Controls["Module Type"], System.EventArgs.Empty);
                Assert.Equal("Ch2: TAG-2", Ui.Field<TreeView>(form, "treeView1").SelectedNode.Text);
                Assert.Same(Ui.Field<TabPage>(form, "tabPageDetail"), Ui.Field<TabControl>(form, "tabControl").SelectedTab);
            }
        }

        [Fact]
        public void DetailTabShowsTheChannelAndScans()
        {
            using (new Backplane("0:DI", "5:AI"))
            using (Form1 form = Backplane.Detected())
            {
                Backplane.Select(form, 6);
                Assert.Equal("TAG-6", Ui.Field<TextBox>(form, "textBoxObserverDetailChannelTag").Text);
                Assert.Equal("AI", Ui.Field<TextBox>(form, "textBoxObserverDetailType").Text);
                Assert.Equal("4-20mA", Ui.Field<TextBox>(form, "textBoxObserverDetailField").Text);
                Assert.Equal("Normal", Ui.Field<TextBox>(form, "textBoxObserverDetailState").Text);
                Assert.Equal("v01.00", Ui.Field<TextBox>(form, "textBoxObserverDetailSafeVer").Text);
                Assert.Equal("DMx Identification (channels 5-8)", Ui.Field<GroupBox>(form, "groupBox_ACM_Identification").Text);
                Assert.Equal("1129", Ui.Field<TextBox>(form, "textBoxObserverDetailAcmSerNum").Text);
                Assert.Equal("not fitted", Ui.Field<TextBox>(form, "bitTextBoxObserver_DetailSurge").Text);

                TextBox value = Ui.Field<TextBox>(form, "textBoxObserverDetailValue");
                string before = value.Text;
                Ui.Field<Button>(form, "buttonDetailScan").PerformClick();
                Assert.Equal(Const.AppState.ScanningDetail, form.AppState);
                Ui.Pump(() => value.Text != before);
                Ui.Field<Button>(form, "buttonDetailScan").PerformClick();
                Assert.Equal(Const.AppState.Idle, form.AppState);
            }
        }

        [Fact]
        public void EngineerTabScansAppliesIdentAndSendsCommands()
        {
            using (new Backplane("0:DI", "1:AI"))
            using (Form1 form = Backplane.Detected(Const.PasswordLevel.RALREVAN))
            {
                Backplane.Select(form, 2);
                Ui.Field<TabControl>(form, "tabControl").SelectedTab = Ui.Field<TabPage>(form, "tabPageEng");
                Ui.Field<NumericUpDown>(form, "numericEngScanLoops").Value = 2;
                Ui.Field<Button>(form, "buttonEngScan").PerformClick();
                Assert.Equal(Const.AppState.ScanningEngineer, form.AppState);
                TextBox abortCount = Ui.Field<TextBox>(form, "textBoxEngSafeAbortCount");
                Ui.Pump(() => abortCount.Text == "1");

                Ui.Field<TextBox>(form, "textBoxEngSerialNumber").Text = "4321";
                Ui.Field<Button>(form, "buttonEngApply").PerformClick();
                Ui.Field<Button>(form, "buttonEngResetModule").PerformClick();
                Ui.Field<Button>(form, "buttonEngDevOpSend").PerformClick();
                Ui.Field<Button>(form, "buttonEngEraseErrors").PerformClick();
                // The next scans read back what the module now holds.
                Ui.Pump(() => abortCount.Text == "0" && Modules.modules[1].GetRegisterString(BlockId.Ident, RegisterId.SerialNumber) == "4321");
                Assert.Equal("0", Ui.Field<TextBox>(form, "textBoxEngTxLockup").Text);
                Ui.Field<Button>(form, "buttonEngScan").PerformClick();
                Assert.Equal(Const.AppState.Idle, form.AppState);
            }
        }

        [Fact]
        public void AcmTabScansAppliesAndErasesAbortData()
        {
            using (new Backplane("0:DI"))
            using (Form1 form = Backplane.Detected(Const.PasswordLevel.RALREVAN))
            {
                TreeView tree = Ui.Field<TreeView>(form, "treeView1");
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                tree.SelectedNode = tree.Nodes[0];
                TabPage acmTab = Ui.Field<TabPage>(form, "tabPageAcm");
                Ui.Field<TabControl>(form, "tabControl").SelectedTab = acmTab;
                Ui.Field<Button>(form, "buttonAcmScan").PerformClick();
                Assert.Equal(Const.AppState.ScanningAcm, form.AppState);
                Control serial129 = Ui.All(acmTab).First(c => c.Name == "Serial Number" && c.Parent.Location.X > 200);
                Control abortCount129 = Ui.All(acmTab).First(c => c.Name == "Abort Count" && c.Parent.Location.X > 200);
                Ui.Pump(() => serial129.Text == "1129" && abortCount129.Text == "1");

                serial129.Text = "777";
                Ui.Field<Button>(form, "buttonAcmApply").PerformClick();
                Ui.Field<Button>(form, "buttonAcmEraseAbort").PerformClick();
                Ui.Pump(() => Acms.acms[129].GetRegisterString(BlockId.Ident, RegisterId.SerialNumber) == "777" && abortCount129.Text == "0");
                Ui.Field<Button>(form, "buttonAcmScan").PerformClick();
                Assert.Equal(Const.AppState.Idle, form.AppState);

                // Each Detect builds the tab anew and disposes what it built before.
                Ui.Field<ToolStripMenuItem>(form, "detectToolStripMenuItem").PerformClick();
                Assert.True(serial129.IsDisposed);
                Assert.Same(acmTab, Ui.Field<Button>(form, "buttonAcmScan").Parent);
                Ui.Pump(() => form.AppState == Const.AppState.Idle, 30000);
            }
        }
    }
}
