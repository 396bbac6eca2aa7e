/*
 * Shows a modal dialog that turns on password protection, or changes the Engineer or Administrator
 * password and the logout timeout kept through Pass. The constructor enables controls from
 * Pass.IsPasswordSet and the caller's level. The enable checkbox and the level radio buttons then
 * reset the fields and load the chosen level's timeout. Apply runs a chain of checks. Each check
 * either leaves the dialog open, closes it with Abort after too many wrong old passwords, or saves
 * and closes it with OK. PwChangeBox wraps the form, shows it modally and hands back its
 * DialogResult.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using System.Management;
using UIConfigurator.Misc;

namespace UIConfigurator.View.Tool
{
    public class PwChangeForm : System.Windows.Forms.Form
    {
        // Controls
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TextBox textBox_NewPassword;
        private System.Windows.Forms.Label labelNewPw;
        private System.Windows.Forms.CheckBox checkBox_EnablePasswords;
        private System.Windows.Forms.CheckBox checkBoxShowPw;
        private System.Windows.Forms.Label labelConPw;
        private System.Windows.Forms.TextBox textBox_ConfirmPassword;
        private System.Windows.Forms.Label labelOldPw;
        private System.Windows.Forms.TextBox textBox_OldPassword;
        private System.Windows.Forms.Label label_PasswordChangeNote;
        private System.Windows.Forms.RadioButton radioButton_Admin;
        private System.Windows.Forms.RadioButton radioButton_Eng;
        private System.Windows.Forms.GroupBox groupBox_Level;
        private System.Windows.Forms.GroupBox groupBox_Password;
        private System.Windows.Forms.GroupBox groupBox_LogoutTimeout;
        private System.Windows.Forms.ComboBox comboBox_LogoutTimeout;

        // State variables
        private int _attemptCount;
        /// <summary>
        /// Level the caller is working at. ADMIN lets the user pick either radio button; any other
        /// value locks the form to Engineer.
        /// </summary>
        private Const.PasswordLevel _currentLevel;

        // Control Designer required variable
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// InitializeComponent must run before anything else here, because it creates every control
        /// the following lines touch.
        /// </summary>
        public PwChangeForm(Const.PasswordLevel currentLevel)
        {
            // Required designer constructor
            InitializeComponent();

            _attemptCount = 0;
            _currentLevel = currentLevel;

            // Set up the combo box
            comboBox_LogoutTimeout.DataSource = new BindingSource(Const.LogoutTimeouts, null);
            comboBox_LogoutTimeout.DisplayMember = "Key";
            comboBox_LogoutTimeout.ValueMember = "Value";

            // When the user hits the enter key buttonApply_OnClick will be fired.
            AcceptButton = buttonApply;

            // Clear the text entry boxes
            textBox_OldPassword.Text = string.Empty;        // AdminOld or EngOld entry
            textBox_NewPassword.Text = string.Empty;        // New entry
            textBox_ConfirmPassword.Text = string.Empty;    // Confirm new entry

            // The radio buttons and lower box are enabled if a password has already been set
            groupBox_Level.Enabled = Pass.IsPasswordSet();
            groupBox_Password.Enabled = Pass.IsPasswordSet();
            groupBox_LogoutTimeout.Enabled = Pass.IsPasswordSet();
            buttonApply.Enabled = Pass.IsPasswordSet();

            // Rogue users can't disable password protection !
            checkBox_EnablePasswords.Checked = Pass.IsPasswordSet();
            checkBox_EnablePasswords.Enabled = !Pass.IsPasswordSet();

            // Password change instruction to user
            StringBuilder sb = new StringBuilder();
            sb.Append("When enabling passwords, both Engineer and Administrator passwords will be set to be the same.\r\n");
            sb.Append("These can be changed later.\r\n");
            sb.Append("Once passwords are enabled, they may be disabled by changing the Administrator password to blank. ");
            label_PasswordChangeNote.Text = sb.ToString();

            // Enable the correct password level
            if (_currentLevel == Const.PasswordLevel.ADMIN)
            {
                // The designer leaves Engineer checked, so this switch raises
                // radioButton_LevelCheckedChanged, which loads the Administrator timeout and
                // clears the fields.
                radioButton_Admin.Checked = true;
            }
            else
            {
                // Blindly set at lowest level; Engineer is checked already, so no change event
                // shows its stored timeout: show it here
                radioButton_Eng.Checked = true;
                comboBox_LogoutTimeout.SelectedValue = Pass.GetLogoutTimeout(Const.PasswordLevel.ENG);
                // With the level group disabled, a non-admin caller cannot move to the
                // Administrator radio button.
                groupBox_Level.Enabled = false;
            }
        }

        /// <summary>
        /// The controls stay enabled only while the box is ticked. Because the box is disabled once
        /// a password is stored, ticking it in practice means enabling passwords for the first
        /// time.
        /// </summary>
        private void checkBoxEnablePasswords_CheckedChanged(object sender, System.EventArgs e)
        {
            // Change the enable status of controls based on 'Enable Passwords' status
            groupBox_Level.Enabled = checkBox_EnablePasswords.Checked;
            groupBox_Password.Enabled = checkBox_EnablePasswords.Checked;
            groupBox_LogoutTimeout.Enabled = checkBox_EnablePasswords.Checked;
            buttonApply.Enabled = checkBox_EnablePasswords.Checked;

            if (checkBox_EnablePasswords.Checked)
            {
                if (!Pass.IsPasswordSet())
                {
                    // Leaving both radio buttons unchecked is exactly what buttonApply_Click reads
                    // as first-time setup. The level group is disabled next so the user cannot
                    // check either one.
                    radioButton_Eng.Checked = false;
                    radioButton_Admin.Checked = false;
                    // Leave the password box and radiobuttons disabled until one of the radio buttons is clicked
                    groupBox_Level.Enabled = false;

                    // If this is a forst time password it is AUTOMATICALLY Admin level, so old password does not make sense
                    textBox_OldPassword.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Both radio buttons share this handler. Any level change discards typed passwords, so an
        /// old password entered for one level is never checked against the other.
        /// </summary>
        private void radioButton_LevelCheckedChanged(object sender, System.EventArgs e)
        {
            // Level has been changed and enabled, so clear all password fields
            textBox_OldPassword.Text = string.Empty;
            ClearNewPasswords();

            // The else branch covers Administrator and also the case where neither button is
            // checked; in both it loads the ADMIN timeout.
            if (radioButton_Eng.Checked)
            {
                comboBox_LogoutTimeout.SelectedValue = Pass.GetLogoutTimeout(Const.PasswordLevel.ENG);
            }
            else
            {
                comboBox_LogoutTimeout.SelectedValue = Pass.GetLogoutTimeout(Const.PasswordLevel.ADMIN);
            }
        }

        private void checkBoxShowPw_CheckedChanged(object sender, System.EventArgs e)
        {
            // Ticking Show Passwords displays plain text in all three boxes, and unticking masks
            // them again.
            textBox_OldPassword.UseSystemPasswordChar = !checkBoxShowPw.Checked;
            textBox_NewPassword.UseSystemPasswordChar = !checkBoxShowPw.Checked;
            textBox_ConfirmPassword.UseSystemPasswordChar = !checkBoxShowPw.Checked;
        }

        /// <summary>
        /// Every failed check below shows a message, if any, and returns with the dialog still
        /// open. Only the final lines close it with OK.
        /// </summary>
        private void buttonApply_Click(object sender, System.EventArgs e)
        {
            bool oldPasswordCorrect = false;

            // Set logoutTimeout
            if (radioButton_Eng.Checked)
            {
                Pass.SetLogoutTimeout((int)comboBox_LogoutTimeout.SelectedValue, Const.PasswordLevel.ENG);
            }
            else
            {
                Pass.SetLogoutTimeout((int)comboBox_LogoutTimeout.SelectedValue, Const.PasswordLevel.ADMIN);
            }

            // Both buttons end up unchecked only after checkBoxEnablePasswords_CheckedChanged
            // cleared them with no password stored. That case skips verification of the old
            // password.
            bool firstTimePasswords = (!(radioButton_Eng.Checked || radioButton_Admin.Checked));

            if (firstTimePasswords)
            {
                oldPasswordCorrect = true;
            }
            else if (radioButton_Eng.Checked)
            {
                oldPasswordCorrect = Pass.VerifyEngPassword(textBox_OldPassword.Text);
            }
            else
            {
                oldPasswordCorrect = Pass.VerifyAdminPassword(textBox_OldPassword.Text);
            }

            // Only ask for old password if password is set
            if ((textBox_OldPassword.Text == string.Empty) && (!firstTimePasswords))
            {
                return;
            }

            // Whether we are enabling passwords for the first time or changing them, the password must be correct
            if (!oldPasswordCorrect)
            {
                // The delay grows with each failure. For example, if Const.PasswordAttemptsMax
                // were 3, the third wrong entry would close the form with Abort, which
                // PwChangeBox.Show returns to the caller.
                _attemptCount++;
                Util.SleepWaitCursor(_attemptCount);
                MessageBoxExclamation("The old password is incorrect");
                textBox_OldPassword.Text = string.Empty;
                // To protect from rogue users a max number of attempts are allowed, after which exit to main screen
                if (_attemptCount >= Const.PasswordAttemptsMax)
                {
                    this.DialogResult = DialogResult.Abort;
                    this.Close();
                    return;
                }
                return;
            }

            // Check for changing password to a new identical one, which is a waste of everbody's time
            if ((!firstTimePasswords) && (textBox_OldPassword.Text == textBox_NewPassword.Text))
            {
                MessageBoxExclamation("The new password must be different from old password");
                ClearNewPasswords();
                return;
            }

            // Check for enabling passwords and new password not entered
            if (firstTimePasswords && (textBox_NewPassword.Text == string.Empty))
            {
                MessageBoxExclamation("The new Password must contain at least 6 characters with at least one upper and lower case letter, and one number");
                ClearNewPasswords();
                return;
            }

            // Check a non blank Engineer password is created
            if (radioButton_Eng.Checked && textBox_NewPassword.Text == string.Empty)
            {
                MessageBoxExclamation("Engineer password must not be blank");
                ClearNewPasswords();
                return;
            }

            // Validate the new password for characters and length (password can be zero length which allows level to be disabled)
            if ((textBox_NewPassword.Text != string.Empty) && !Pass.ValidatePassword(textBox_NewPassword.Text))
            {
                MessageBoxExclamation("The new Password must contain at least 6 characters with at least one upper and lower case letter, and one number");
                ClearNewPasswords();
                return;
            }

            // Check that the two new passwords are identical
            if (textBox_NewPassword.Text != textBox_ConfirmPassword.Text)
            {
                MessageBoxExclamation("The passwords you entered do not match");
                ClearNewPasswords();
                return;
            }

            // If we reach this point then this is a valid password change

            if (firstTimePasswords)
            {
                // Set both passwords to be the same
                Pass.SaveEngPassword(textBox_NewPassword.Text);
                Pass.SaveAdminPassword(textBox_NewPassword.Text);
                // It's simpler to set both timeouts, regardless of radio button selection
                Pass.SetLogoutTimeout((int)comboBox_LogoutTimeout.SelectedValue, Const.PasswordLevel.ENG);
                Pass.SetLogoutTimeout((int)comboBox_LogoutTimeout.SelectedValue, Const.PasswordLevel.ADMIN);
            }
            else
            {
                // A normal change writes only the selected level's password, leaving the other
                // level as stored.
                if (radioButton_Eng.Checked)
                {
                    // Save the new Engineer password
                    Pass.SaveEngPassword(textBox_NewPassword.Text);
                }
                else if (radioButton_Admin.Checked)
                {
                    // If the New password is blank then the admin wishes to disable password protection altogether.
                    // If this is the case then clear eng password also.
                    if (textBox_NewPassword.Text == string.Empty)
                    {
                        // Ask to confirm removal of password protection
                        DialogResult dialogResult = MessageBox.Show(this, "All passwords will be disabled, do you want to proceed?", string.Format("{0} - Change Password", Const.AppName), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                        // If the user answers No, nothing is cleared and execution continues to
                        // close the form with OK.
                        if (dialogResult == DialogResult.Yes)
                        {
                            Pass.SaveEngPassword(string.Empty);
                            Pass.SaveAdminPassword(string.Empty);
                            // Blanking both stored passwords turns protection off. The ralrevan
                            // password is cleared along with them, and both timeouts go back to
                            // the default.
                            Pass.ClearRalrevanPassword();
                            // Set both logouts to default
                            Pass.SetLogoutTimeout(Const.PasswordLogoutDefault, Const.PasswordLevel.ENG);
                            Pass.SetLogoutTimeout(Const.PasswordLogoutDefault, Const.PasswordLevel.ADMIN);
                        }
                    }
                    else
                    {
                        Pass.SaveAdminPassword(textBox_NewPassword.Text); 
                    }
                }
            }

            // PwChangeBox.Show returns this OK to the caller.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel closes without saving anything.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void MessageBoxExclamation(string text)
        {
            // Shows the text as a warning owned by this form, with Const.AppName in the title.
            MessageBox.Show(this, text, string.Format("{0} - Change Password Error", Const.AppName), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
        }
        private void ClearNewPasswords()
        {
            // Only the new and confirm boxes are cleared. The old password stays so the user can
            // retry, except after a wrong old password, where the caller clears it itself.
            textBox_NewPassword.Text = string.Empty;
            textBox_ConfirmPassword.Text = string.Empty;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit Dispose, not from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.textBox_NewPassword = new System.Windows.Forms.TextBox();
            this.labelNewPw = new System.Windows.Forms.Label();
            this.checkBox_EnablePasswords = new System.Windows.Forms.CheckBox();
            this.checkBoxShowPw = new System.Windows.Forms.CheckBox();
            this.labelConPw = new System.Windows.Forms.Label();
            this.textBox_ConfirmPassword = new System.Windows.Forms.TextBox();
            this.labelOldPw = new System.Windows.Forms.Label();
            this.textBox_OldPassword = new System.Windows.Forms.TextBox();
            this.label_PasswordChangeNote = new System.Windows.Forms.Label();
            this.radioButton_Admin = new System.Windows.Forms.RadioButton();
            this.radioButton_Eng = new System.Windows.Forms.RadioButton();
            this.groupBox_Level = new System.Windows.Forms.GroupBox();
            this.groupBox_Password = new System.Windows.Forms.GroupBox();
            this.groupBox_LogoutTimeout = new System.Windows.Forms.GroupBox();
            this.comboBox_LogoutTimeout = new System.Windows.Forms.ComboBox();
            this.groupBox_Level.SuspendLayout();
            this.groupBox_Password.SuspendLayout();
            this.groupBox_LogoutTimeout.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(297, 271);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(75, 23);
            this.buttonApply.TabIndex = 2;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseCompatibleTextRendering = true;
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(378, 271);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // textBox_NewPassword
            // 
            this.textBox_NewPassword.Location = new System.Drawing.Point(107, 43);
            this.textBox_NewPassword.MaxLength = 80;
            this.textBox_NewPassword.Name = "textBox_NewPassword";
            this.textBox_NewPassword.ShortcutsEnabled = false;
            this.textBox_NewPassword.Size = new System.Drawing.Size(175, 20);
            this.textBox_NewPassword.TabIndex = 1;
            this.textBox_NewPassword.UseSystemPasswordChar = true;
            this.textBox_NewPassword.WordWrap = false;
            // 
            // labelNewPw
            // 
            this.labelNewPw.AutoSize = true;
            this.labelNewPw.Location = new System.Drawing.Point(12, 46);
            this.labelNewPw.Name = "labelNewPw";
            this.labelNewPw.Size = new System.Drawing.Size(78, 13);
            this.labelNewPw.TabIndex = 5;
            this.labelNewPw.Text = "New Password";
            // 
            // checkBox_EnablePasswords
            // 
            this.checkBox_EnablePasswords.AutoSize = true;
            this.checkBox_EnablePasswords.Location = new System.Drawing.Point(12, 12);
            this.checkBox_EnablePasswords.Name = "checkBox_EnablePasswords";
            this.checkBox_EnablePasswords.Size = new System.Drawing.Size(108, 17);
            this.checkBox_EnablePasswords.TabIndex = 4;
            this.checkBox_EnablePasswords.Text = "Enable Paswords";
            this.checkBox_EnablePasswords.UseVisualStyleBackColor = true;
            this.checkBox_EnablePasswords.CheckedChanged += new System.EventHandler(this.checkBoxEnablePasswords_CheckedChanged);
            // 
            // checkBoxShowPw
            // 
            this.checkBoxShowPw.AutoSize = true;
            this.checkBoxShowPw.Location = new System.Drawing.Point(294, 71);
            this.checkBoxShowPw.Name = "checkBoxShowPw";
            this.checkBoxShowPw.Size = new System.Drawing.Size(102, 17);
            this.checkBoxShowPw.TabIndex = 3;
            this.checkBoxShowPw.Text = "Show Paswords";
            this.checkBoxShowPw.UseVisualStyleBackColor = true;
            this.checkBoxShowPw.CheckedChanged += new System.EventHandler(this.checkBoxShowPw_CheckedChanged);
            // 
            // labelConPw
            // 
            this.labelConPw.AutoSize = true;
            this.labelConPw.Location = new System.Drawing.Point(12, 72);
            this.labelConPw.Name = "labelConPw";
            this.labelConPw.Size = new System.Drawing.Size(91, 13);
            this.labelConPw.TabIndex = 6;
            this.labelConPw.Text = "Confirm Password";
            // 
            // textBox_ConfirmPassword
            // 
            this.textBox_ConfirmPassword.Location = new System.Drawing.Point(107, 69);
            this.textBox_ConfirmPassword.MaxLength = 80;
            this.textBox_ConfirmPassword.Name = "textBox_ConfirmPassword";
            this.textBox_ConfirmPassword.ShortcutsEnabled = false;
            this.textBox_ConfirmPassword.Size = new System.Drawing.Size(175, 20);
            this.textBox_ConfirmPassword.TabIndex = 2;
            this.textBox_ConfirmPassword.UseSystemPasswordChar = true;
            this.textBox_ConfirmPassword.WordWrap = false;
            // 
            // labelOldPw
            // 
            this.labelOldPw.AutoSize = true;
            this.labelOldPw.Location = new System.Drawing.Point(12, 20);
            this.labelOldPw.Name = "labelOldPw";
            this.labelOldPw.Size = new System.Drawing.Size(72, 13);
            this.labelOldPw.TabIndex = 4;
            this.labelOldPw.Text = "Old Password";
            // 
            // textBox_OldPassword
            // 
            this.textBox_OldPassword.Location = new System.Drawing.Point(107, 17);
            this.textBox_OldPassword.MaxLength = 80;
            this.textBox_OldPassword.Name = "textBox_OldPassword";
            this.textBox_OldPassword.ShortcutsEnabled = false;
            this.textBox_OldPassword.Size = new System.Drawing.Size(175, 20);
            this.textBox_OldPassword.TabIndex = 0;
            this.textBox_OldPassword.UseSystemPasswordChar = true;
            this.textBox_OldPassword.WordWrap = false;
            // 
            // label_PasswordChangeNote
            // 
            this.label_PasswordChangeNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_PasswordChangeNote.Location = new System.Drawing.Point(12, 197);
            this.label_PasswordChangeNote.Name = "label_PasswordChangeNote";
            this.label_PasswordChangeNote.Size = new System.Drawing.Size(259, 101);
            this.label_PasswordChangeNote.TabIndex = 5;
            this.label_PasswordChangeNote.Text = "{text}";
            // 
            // radioButton_Admin
            // 
            this.radioButton_Admin.AutoSize = true;
            this.radioButton_Admin.Location = new System.Drawing.Point(79, 15);
            this.radioButton_Admin.Name = "radioButton_Admin";
            this.radioButton_Admin.Size = new System.Drawing.Size(85, 17);
            this.radioButton_Admin.TabIndex = 1;
            this.radioButton_Admin.Text = "Administrator";
            this.radioButton_Admin.UseVisualStyleBackColor = true;
            this.radioButton_Admin.CheckedChanged += new System.EventHandler(this.radioButton_LevelCheckedChanged);
            // 
            // radioButton_Eng
            // 
            this.radioButton_Eng.AutoSize = true;
            this.radioButton_Eng.Checked = true;
            this.radioButton_Eng.Location = new System.Drawing.Point(6, 15);
            this.radioButton_Eng.Name = "radioButton_Eng";
            this.radioButton_Eng.Size = new System.Drawing.Size(67, 17);
            this.radioButton_Eng.TabIndex = 0;
            this.radioButton_Eng.TabStop = true;
            this.radioButton_Eng.Text = "Engineer";
            this.radioButton_Eng.UseVisualStyleBackColor = true;
            this.radioButton_Eng.CheckedChanged += new System.EventHandler(this.radioButton_LevelCheckedChanged);
            // 
            // groupBox_Level
            // 
            this.groupBox_Level.Controls.Add(this.radioButton_Admin);
            this.groupBox_Level.Controls.Add(this.radioButton_Eng);
            this.groupBox_Level.Location = new System.Drawing.Point(21, 35);
            this.groupBox_Level.Name = "groupBox_Level";
            this.groupBox_Level.Size = new System.Drawing.Size(175, 38);
            this.groupBox_Level.TabIndex = 1;
            this.groupBox_Level.TabStop = false;
            this.groupBox_Level.Text = "Level";
            // 
            // groupBox_Password
            // 
            this.groupBox_Password.Controls.Add(this.textBox_NewPassword);
            this.groupBox_Password.Controls.Add(this.labelNewPw);
            this.groupBox_Password.Controls.Add(this.checkBoxShowPw);
            this.groupBox_Password.Controls.Add(this.labelOldPw);
            this.groupBox_Password.Controls.Add(this.textBox_ConfirmPassword);
            this.groupBox_Password.Controls.Add(this.textBox_OldPassword);
            this.groupBox_Password.Controls.Add(this.labelConPw);
            this.groupBox_Password.Location = new System.Drawing.Point(21, 79);
            this.groupBox_Password.Name = "groupBox_Password";
            this.groupBox_Password.Size = new System.Drawing.Size(422, 103);
            this.groupBox_Password.TabIndex = 0;
            this.groupBox_Password.TabStop = false;
            this.groupBox_Password.Text = "Pasword";
            // 
            // groupBox_LogoutTimeout
            // 
            this.groupBox_LogoutTimeout.Controls.Add(this.comboBox_LogoutTimeout);
            this.groupBox_LogoutTimeout.Location = new System.Drawing.Point(297, 188);
            this.groupBox_LogoutTimeout.Name = "groupBox_LogoutTimeout";
            this.groupBox_LogoutTimeout.Size = new System.Drawing.Size(146, 52);
            this.groupBox_LogoutTimeout.TabIndex = 2;
            this.groupBox_LogoutTimeout.TabStop = false;
            this.groupBox_LogoutTimeout.Text = "Logout Timeout";
            // 
            // comboBox_LogoutTimeout
            // 
            this.comboBox_LogoutTimeout.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBox_LogoutTimeout.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBox_LogoutTimeout.FormattingEnabled = true;
            this.comboBox_LogoutTimeout.Location = new System.Drawing.Point(29, 19);
            this.comboBox_LogoutTimeout.Name = "comboBox_LogoutTimeout";
            this.comboBox_LogoutTimeout.Size = new System.Drawing.Size(100, 21);
            this.comboBox_LogoutTimeout.TabIndex = 6;
            // 
            // PwChangeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(467, 307);
            this.Controls.Add(this.groupBox_LogoutTimeout);
            this.Controls.Add(this.groupBox_Password);
            this.Controls.Add(this.groupBox_Level);
            this.Controls.Add(this.label_PasswordChangeNote);
            this.Controls.Add(this.checkBox_EnablePasswords);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PwChangeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Password";
            this.groupBox_Level.ResumeLayout(false);
            this.groupBox_Level.PerformLayout();
            this.groupBox_Password.ResumeLayout(false);
            this.groupBox_Password.PerformLayout();
            this.groupBox_LogoutTimeout.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

    /// <summary>
    /// Gives callers a one-line way to run the dialog without managing the form's lifetime.
    /// </summary>
    public static class PwChangeBox
    {
        public static DialogResult Show(Const.PasswordLevel currentLevel)
        {
            // The using block disposes the form once the dialog has closed and its result has been
            // read.
            using(PwChangeForm pwform = new PwChangeForm(currentLevel))
            {
                pwform.ShowDialog();
                // A modal form closed with the title-bar close box reports Cancel, so the caller
                // can get OK, Cancel or Abort.
                return pwform.DialogResult;
            }
        }
    }
}
