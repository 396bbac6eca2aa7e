using System.Drawing;
using System.Windows.Forms;

namespace UIConfigurator.View.Tool
{
    /// <summary>
    /// Progress of Detect Unit over the nodes probed.
    /// </summary>
    public class DetectProgress : Form
    {
        private readonly ProgressBar _progress = new ProgressBar { Location = new Point(12, 12), Size = new Size(360, 20), Step = 1 };

        public DetectProgress(Form owner)
        {
            Text = "Detecting Modules";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(384, 44);
            Controls.Add(_progress);
        }

        public void Init(int steps)
        {
            _progress.Maximum = steps;
            _progress.Value = 0;
        }

        public void PerformStep()
        {
            _progress.PerformStep();
        }
    }
}
