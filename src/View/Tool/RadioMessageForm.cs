using System;
using System.Drawing;
using System.Windows.Forms;
using UIConfigurator.Misc;

namespace UIConfigurator.View.Tool
{
    /// <summary>   A radio message form containing checkboxes. </summary>
    public partial class RadioMessageForm : Form
    {
        /// <summary>   The radio message form's check boxes. </summary>
        private readonly CheckBox[] _checkBoxes;

        /// <summary>   Initializes a new instance of the <see cref="RadioMessageForm"/> class. </summary>
        public RadioMessageForm()
        {
            InitializeComponent();
        }

        /// <summary>   Initializes a new instance of the <see cref="RadioMessageForm"/> class. </summary>
        ///
        /// <param name="title">        The title. </param>
        /// <param name="checkBoxes">   The check boxes. </param>
        public RadioMessageForm(string title, CheckBox[] checkBoxes)
        {
            InitializeComponent();

            _checkBoxes = checkBoxes;
            buttonApply.Enabled = false; // disabled until a selection is made

            Text = title;

            int cols = 0; // 4 columns per row
            Point columnPos = new Point(20, 20);

            foreach (var cb in checkBoxes) // Set up the user page selection check boxes
            {
                cb.Location = columnPos;
                cb.CheckedChanged += CheckBox_Changed;

                Controls.Add(cb);
                columnPos.X += 110;
                if ((++cols % 4) == 0)
                {
                    columnPos = new Point(20, columnPos.Y += 25);
                }
            }
        }

        /// <summary>   Event handler. Called by checkBox for changed events. </summary>
        ///
        /// <param name="sender">    . </param>
        /// <param name="e">         . </param>
        private void CheckBox_Changed(object sender, EventArgs e)
        {
            buttonApply.Enabled = true; // enabled as a selection is made
        }

        /// <summary>   Event handler. Called by buttonClearAll for click events. </summary>
        ///
        /// <param name="sender">    . </param>
        /// <param name="e">         . </param>
        private void buttonClearAll_Click(object sender, EventArgs e)
        {
            foreach (var ch in _checkBoxes)
            {
                ch.Checked = false;
            }
        }

        /// <summary>   Event handler. Called by buttonSelectAll for click events. </summary>
        ///
        /// <param name="sender">    . </param>
        /// <param name="e">         . </param>
        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            foreach (var ch in _checkBoxes)
            {
                if (ch.Enabled)
                {
                    ch.Checked = true;
                }
            }
        }

        /// <summary>   Event handler. Called by buttonApply for click events. </summary>
        ///
        /// <param name="sender">    . </param>
        /// <param name="e">         . </param>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>   Event handler. Called by buttonCancel for click events. </summary>
        ///
        /// <param name="sender">    . </param>
        /// <param name="e">         . </param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }

    /// <summary>   A radio message box with check boxes used for command block selection. </summary>
    public static class RadioMessageBox
    {
        /// <summary>   Shows the given title and check boxes. </summary>
        ///
        /// <param name="title">        The title. </param>
        /// <param name="checkBoxes">   The check boxes. </param>
        ///
        /// <returns>   A DialogResult. </returns>
        public static DialogResult Show(string title, CheckBox[] checkBoxes)
        {
            using (var form = new RadioMessageForm(title, checkBoxes))
            {
                form.ShowDialog();
                return form.DialogResult;
            }
        }

    }
}
