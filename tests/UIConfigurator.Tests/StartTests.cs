/*
 * Starts Form1 through Ui.Start with reset settings and checks the window before any module is
 * found: the title, the idle status text, one tree node, the overview tab with sixteen channel
 * group boxes, and four top menus. Controls are read by their private field names, so renaming a
 * designer field breaks the test.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace UIConfigurator.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheEmptyMainWindow()
        {
            using (Form1 form = Ui.Start())
            {
                Assert.StartsWith("UIConfigurator", form.Text);
                StatusStrip status = Ui.Field<StatusStrip>(form, "statusStrip1");
                Assert.Equal("Idle No Modules...", status.Items[0].Text);
                TreeView tree = Ui.Field<TreeView>(form, "treeView1");
                Assert.Single(tree.Nodes);
                TabControl tabs = Ui.Field<TabControl>(form, "tabControl");
                Assert.Same(Ui.Field<TabPage>(form, "tabPageOver"), tabs.SelectedTab);
                Assert.Equal(16, tabs.SelectedTab.Controls.OfType<GroupBox>().Count(g => g.Name.StartsWith("Channel ")));
                MenuStrip menu = Ui.Field<MenuStrip>(form, "menuStrip1");
                Assert.Equal(new[] { "File", "Tools", "ComPort", "Help" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text.Replace("&", "")));
            }
        }
    }
}
