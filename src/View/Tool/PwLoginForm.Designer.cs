namespace UIConfigurator.View.Tool
{
    /// <summary>   Form of PW Login used for Admin and Engineer </summary>
    partial class PwLoginForm
    {
        /// <summary>   Required designer variable. </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>   Clean up any resources being used. </summary>
        ///
        /// <param name="disposing">    True to release both managed and unmanaged resources; false to
        ///                             release only unmanaged resources. </param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>   
        /// Required method for Designer support - do not modify the contents of this method with the
        /// code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.textBox_Pw = new System.Windows.Forms.TextBox();
            this.label_WarnAdminPwNotSet = new System.Windows.Forms.Label();
            this.checkBox_ShowPw = new System.Windows.Forms.CheckBox();
            this.groupBox_Level = new System.Windows.Forms.GroupBox();
            this.radioButton_Admin = new System.Windows.Forms.RadioButton();
            this.radioButton_Eng = new System.Windows.Forms.RadioButton();
            this.groupBox_Password = new System.Windows.Forms.GroupBox();
            this.groupBox_Level.SuspendLayout();
            this.groupBox_Password.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(194, 167);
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
            this.buttonCancel.Location = new System.Drawing.Point(275, 167);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // textBox_Pw
            // 
            this.textBox_Pw.Location = new System.Drawing.Point(17, 19);
            this.textBox_Pw.MaxLength = 200;
            this.textBox_Pw.Name = "textBox_Pw";
            this.textBox_Pw.Size = new System.Drawing.Size(175, 20);
            this.textBox_Pw.TabIndex = 0;
            this.textBox_Pw.UseSystemPasswordChar = true;
            this.textBox_Pw.WordWrap = false;
            // 
            // label_WarnAdminPwNotSet
            // 
            this.label_WarnAdminPwNotSet.AutoSize = true;
            this.label_WarnAdminPwNotSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_WarnAdminPwNotSet.Location = new System.Drawing.Point(13, 20);
            this.label_WarnAdminPwNotSet.Name = "label_WarnAdminPwNotSet";
            this.label_WarnAdminPwNotSet.Size = new System.Drawing.Size(32, 13);
            this.label_WarnAdminPwNotSet.TabIndex = 4;
            this.label_WarnAdminPwNotSet.Text = "{text}";
            // 
            // checkBox_ShowPw
            // 
            this.checkBox_ShowPw.AutoSize = true;
            this.checkBox_ShowPw.Location = new System.Drawing.Point(211, 21);
            this.checkBox_ShowPw.Name = "checkBox_ShowPw";
            this.checkBox_ShowPw.Size = new System.Drawing.Size(97, 17);
            this.checkBox_ShowPw.TabIndex = 1;
            this.checkBox_ShowPw.Text = "Show Pasword";
            this.checkBox_ShowPw.UseVisualStyleBackColor = true;
            this.checkBox_ShowPw.CheckedChanged += new System.EventHandler(this.checkBoxShowPw_CheckedChanged);
            // 
            // groupBox_Level
            // 
            this.groupBox_Level.Controls.Add(this.radioButton_Admin);
            this.groupBox_Level.Controls.Add(this.radioButton_Eng);
            this.groupBox_Level.Location = new System.Drawing.Point(16, 46);
            this.groupBox_Level.Name = "groupBox_Level";
            this.groupBox_Level.Size = new System.Drawing.Size(175, 38);
            this.groupBox_Level.TabIndex = 1;
            this.groupBox_Level.TabStop = false;
            this.groupBox_Level.Text = "Level";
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
            this.radioButton_Admin.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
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
            this.radioButton_Eng.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // groupBox_Password
            // 
            this.groupBox_Password.Controls.Add(this.checkBox_ShowPw);
            this.groupBox_Password.Controls.Add(this.textBox_Pw);
            this.groupBox_Password.Location = new System.Drawing.Point(16, 90);
            this.groupBox_Password.Name = "groupBox_Password";
            this.groupBox_Password.Size = new System.Drawing.Size(326, 55);
            this.groupBox_Password.TabIndex = 0;
            this.groupBox_Password.TabStop = false;
            this.groupBox_Password.Text = "Password";
            // 
            // PwLoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(362, 202);
            this.Controls.Add(this.groupBox_Password);
            this.Controls.Add(this.groupBox_Level);
            this.Controls.Add(this.label_WarnAdminPwNotSet);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PwLoginForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Login";
            this.groupBox_Level.ResumeLayout(false);
            this.groupBox_Level.PerformLayout();
            this.groupBox_Password.ResumeLayout(false);
            this.groupBox_Password.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TextBox textBox_Pw;
        /// <summary>
        /// The designer text is a placeholder; the constructor replaces it and sets its visibility
        /// from whether passwords are set.
        /// </summary>
        private System.Windows.Forms.Label label_WarnAdminPwNotSet;
        private System.Windows.Forms.CheckBox checkBox_ShowPw;
        private System.Windows.Forms.GroupBox groupBox_Level;
        private System.Windows.Forms.RadioButton radioButton_Admin;
        /// <summary>
        /// Engineer is the checked default, so Apply tries the engineer password unless
        /// Administrator is picked.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton_Eng;
        private System.Windows.Forms.GroupBox groupBox_Password;
    }
}
