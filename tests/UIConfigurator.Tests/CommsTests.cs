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
    /// The jobs that talk to the modules, run through Form1 against the device stand-in.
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
    }
}
