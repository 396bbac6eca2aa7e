using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using UIConfigurator.Misc;
using UIConfigurator.Model;

namespace UIConfigurator.Tests
{
    /// <summary>
    /// The device stand-in (stubs/backplane.sh) on a pseudo-terminal linked as Port, for one test.
    /// </summary>
    public sealed class Backplane : IDisposable
    {
        /// <summary>
        /// UIC_TEST_PORT lets runs side by side use their own link.
        /// </summary>
        public static readonly string Port = Environment.GetEnvironmentVariable("UIC_TEST_PORT") ?? "/dev/ttyUSB7";

        public static readonly string Repo = FindRepo();

        private readonly Process _process;

        public Backplane(params string[] modules)
        {
            _process = Process.Start(new ProcessStartInfo("bash", $"{Repo}/stubs/backplane.sh {Port} {string.Join(" ", modules)}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            var started = System.Threading.Tasks.Task.Run(() =>
            {
                string line;
                while ((line = _process.StandardOutput.ReadLine()) != null && !line.StartsWith("Backplane on"))
                {
                }
            });
            if (!started.Wait(60000))
            {
                Dispose();
                throw new TimeoutException("the backplane stand-in did not start");
            }
        }

        /// <summary>
        /// Chooses Port in the ComPort menu, as a user does.
        /// </summary>
        public static void Choose(Form1 form)
        {
            ToolStripMenuItem com = Ui.Field<ToolStripMenuItem>(form, "toolStripMenuItemCom");
            com.ShowDropDown();
            Ui.Pump(() => com.DropDownItems.Count > 0);
            com.DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == Port).PerformClick();
            com.HideDropDown();
        }

        /// <summary>
        /// A started form, its port chosen and Detect Unit run to its end.
        /// </summary>
        public static Form1 Detected(Const.PasswordLevel level = Const.PasswordLevel.ADMIN)
        {
            Form1 form = Ui.Start();
            Pass.PasswordLevel = level;
            Choose(form);
            Ui.Field<ToolStripMenuItem>(form, "detectToolStripMenuItem").PerformClick();
            Ui.Pump(() => form.Detect.DetectRun && form.AppState == Const.AppState.Idle, 30000);
            return form;
        }

        public static void Select(Form1 form, int channel)
        {
            TreeView tree = Ui.Field<TreeView>(form, "treeView1");
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text.StartsWith($"Ch{channel}:"));
        }

        public void Dispose()
        {
            Process.Start("kill", $"-TERM {_process.Id}").WaitForExit(5000);
            _process.WaitForExit(5000);
        }

        private static string FindRepo()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return dir;
        }
    }
}
