using System.Drawing;
using System.Windows.Forms;

namespace UIConfigurator.View.Extended
{
    /// <summary>
    /// Progress of the processor being upgraded and of the whole upgrade.
    /// </summary>
    public class UpgradeProgress : Form
    {
        private readonly ProgressBar _processor = new ProgressBar { Location = new Point(12, 30), Size = new Size(360, 20), Step = 1 };
        private readonly ProgressBar _system = new ProgressBar { Location = new Point(12, 80), Size = new Size(360, 20), Step = 1 };

        public UpgradeProgress(Form owner)
        {
            Text = "Upgrade Progress";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(384, 112);
            Controls.Add(new Label { Text = "Processor", Location = new Point(12, 10), AutoSize = true });
            Controls.Add(new Label { Text = "System", Location = new Point(12, 60), AutoSize = true });
            Controls.Add(_processor);
            Controls.Add(_system);
        }

        public void InitProcessor(int steps)
        {
            _processor.Maximum = steps;
            _processor.Value = 0;
        }

        public void InitSystem(int steps)
        {
            _system.Maximum = steps;
            _system.Value = 0;
        }

        public void PerformStepProcessor()
        {
            _processor.PerformStep();
        }

        public void PerformStepSystem()
        {
            _system.PerformStep();
        }
    }
}
