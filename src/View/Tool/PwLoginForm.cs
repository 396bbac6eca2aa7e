using System;
using System.Windows.Forms;
using UIConfigurator.Misc;

namespace UIConfigurator.View.Tool
{
    /// <summary>   Form of PW Login used for Admin and Engineer </summary>
    public partial class PwLoginForm : Form
    {
        /// <summary>   Number of attempts. </summary>
        private int _attemptCount;

        /// <summary>   The current PW access level. </summary>
        private Const.PasswordLevel _currentLevel;

        /// <summary>   Initializes a new instance of the <see cref="PwLoginForm"/> class. </summary>
        ///
        /// <param name="currentLevel"> The current level. </param>
        public PwLoginForm(Const.PasswordLevel currentLevel)
        {
            InitializeComponent();
            _attemptCount = 0;
            _currentLevel = currentLevel;
            AcceptButton = buttonApply;
            label_WarnAdminPwNotSet.Text = "Passwords have not been set - see 'Change Password'";
            label_WarnAdminPwNotSet.ForeColor = Const.InvalidColour;

            label_WarnAdminPwNotSet.Visible = !Pass.IsPasswordSet(); // if pw not set warn
            groupBox_Level.Enabled = Pass.IsPasswordSet(); // if pw not set then level selection is not needed
        }

        /// <summary>   Handles a radio button selection changes. </summary>
        ///
        /// <param name="sender">    . </param>
        /// <param name="e">         . </param>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>   Event handler. Called by checkBoxShowPw for checked changed events. </summary>
        ///
        /// <param name="sender">    . </param>
        /// <param name="e">         . </param>
        private void checkBoxShowPw_CheckedChanged(object sender, EventArgs e)
        {
            textBox_Pw.UseSystemPasswordChar = !checkBox_ShowPw.Checked;
        }

        /// <summary>   Event handler. Called by buttonApply for click events. </summary>
        ///
        /// <param name="sender">    . </param>
        /// <param name="e">         . </param>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            // sets the dialog result if matching else 
            // stays on screen to allow user to enter password again
            // to many attempts disables the buttons and forces a screen close
            try
            {
                bool match = false;
                DialogResult = DialogResult.None;

                if (radioButton_Admin.Checked && Pass.IsAdminPasswordSet() && Pass.VerifyAdminPassword(textBox_Pw.Text))
                {   // user logging in at 'admin' level
                    match = true;
                    DialogResult = DialogResult.Yes;
                }
                else if (radioButton_Eng.Checked && Pass.IsEngPasswordSet() && Pass.VerifyEngPassword(textBox_Pw.Text))
                {   // user logging in at 'engineer' level
                    match = true;
                    DialogResult = DialogResult.No;
                }
                else if (_currentLevel == Const.PasswordLevel.ADMIN && Pass.RegisterVerifyRalrevanPassword(textBox_Pw.Text))
                {   // user registering ralrevan password at 'admin' level
                    match = true;
                    DialogResult = DialogResult.OK;
                }
                else if (!Pass.IsPasswordSet())
                {   // User entered something when no passwords had been set so allow through
                    match = true;
                    DialogResult = DialogResult.Cancel;
                }

                if (!match) // incorrect pw re-prompt pw 
                {
                    _attemptCount++;
                    Util.SleepWaitCursor(_attemptCount); // more attempts, increased sleep time (an amelioration)
                    MessageBoxExclamation("The password is incorrect");

                    if (_attemptCount >= Const.PasswordAttemptsMax)
                    {
                        DialogResult = DialogResult.Abort;
                    }
                }
            }
            catch
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }

            textBox_Pw.Text = ""; // clear user entered pw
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

        /// <summary>   Message box exclamation. </summary>
        ///
        /// <param name="text"> The text. </param>
        private void MessageBoxExclamation(string text)
        {
            MessageBox.Show(this, text, $"{Const.AppName} - Login Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
        }
    }

    /// <summary>   Password login message box. </summary>
    public static class PwLoginBox
    {
        /// <summary>   Shows the given currentLevel. </summary>
        ///
        /// <param name="currentLevel"> The current level. </param>
        ///
        /// <returns>   A DialogResult. </returns>
        public static DialogResult Show(Const.PasswordLevel currentLevel)
        {
            using (var form = new PwLoginForm(currentLevel))
            {
                form.ShowDialog();
                return form.DialogResult;
            }
        }
    }
}
