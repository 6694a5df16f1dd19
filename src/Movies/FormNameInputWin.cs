/*
 * Asks for the user's first name, last name and nickname and saves them to Properties.Settings.
 * At start (isChange false) it also offers not to be asked again, which turns NameChangeInterest
 * off; from Options > Change Personal Details (isChange true) it shows the saved names to change.
 */
using System;
using System.Windows.Forms;

using Movies.Properties;

namespace Movies
{
    public class FormNameInputWin : Form
    {
        private System.Windows.Forms.Label firstNameLabel;
        private System.Windows.Forms.Label lastNameLabel;
        private System.Windows.Forms.Label nickNameLabel;
        private System.Windows.Forms.TextBox firstNameText;
        private System.Windows.Forms.TextBox lastNameText;
        private System.Windows.Forms.TextBox nickNameText;
        private System.Windows.Forms.CheckBox dontAskCheck;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        /// <summary>
        /// Set once by the constructor; it decides whether the checkbox is shown and whether
        /// saveAndClose may turn NameChangeInterest off.
        /// </summary>
        private bool isChange;

        public FormNameInputWin(bool isChange)
        {
            this.InitializeComponent();
            this.isChange = isChange;
            // In change mode the box is hidden, and saveAndClose also checks isChange, so that
            // mode never touches NameChangeInterest.
            this.dontAskCheck.Visible = !isChange;
            // Both modes prefill the boxes from the saved values, so pressing OK without edits
            // saves the same names again, only trimmed.
            this.firstNameText.Text = Settings.Default.firstName;
            this.lastNameText.Text = Settings.Default.lastName;
            this.nickNameText.Text = Settings.Default.nickName;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Surrounding spaces are dropped, so " Ann " is saved as "Ann"; an empty box saves an
            // empty string.
            Settings.Default.firstName = this.firstNameText.Text.Trim();
            Settings.Default.lastName = this.lastNameText.Text.Trim();
            Settings.Default.nickName = this.nickNameText.Text.Trim();
            this.saveAndClose();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Cancel keeps the saved names but still applies a checked "Don't ask me again" and
            // saves.
            this.saveAndClose();
        }

        private void saveAndClose()
        {
            if (!this.isChange && this.dontAskCheck.Checked)
            {
                Settings.Default.NameChangeInterest = false;
            }
            // Save runs for both buttons, so a changed NameChangeInterest is kept even when the
            // names are not.
            Settings.Default.Save();
            this.Close();
        }

        /// <summary>
        /// Only OK is the AcceptButton, so Enter acts as OK; closing by the title bar does not call
        /// saveAndClose, and nothing is saved then.
        /// </summary>
        private void InitializeComponent()
        {
            this.firstNameLabel = new System.Windows.Forms.Label();
            this.lastNameLabel = new System.Windows.Forms.Label();
            this.nickNameLabel = new System.Windows.Forms.Label();
            this.firstNameText = new System.Windows.Forms.TextBox();
            this.lastNameText = new System.Windows.Forms.TextBox();
            this.nickNameText = new System.Windows.Forms.TextBox();
            this.dontAskCheck = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // firstNameLabel
            // 
            this.firstNameLabel.AutoSize = true;
            this.firstNameLabel.Location = new System.Drawing.Point(12, 15);
            this.firstNameLabel.Name = "firstNameLabel";
            this.firstNameLabel.Text = "First Name";
            // 
            // lastNameLabel
            // 
            this.lastNameLabel.AutoSize = true;
            this.lastNameLabel.Location = new System.Drawing.Point(12, 43);
            this.lastNameLabel.Name = "lastNameLabel";
            this.lastNameLabel.Text = "Last Name";
            // 
            // nickNameLabel
            // 
            this.nickNameLabel.AutoSize = true;
            this.nickNameLabel.Location = new System.Drawing.Point(12, 71);
            this.nickNameLabel.Name = "nickNameLabel";
            this.nickNameLabel.Text = "Nickname";
            // 
            // firstNameText
            // 
            this.firstNameText.Location = new System.Drawing.Point(100, 12);
            this.firstNameText.Name = "firstNameText";
            this.firstNameText.Size = new System.Drawing.Size(200, 20);
            this.firstNameText.TabIndex = 0;
            // 
            // lastNameText
            // 
            this.lastNameText.Location = new System.Drawing.Point(100, 40);
            this.lastNameText.Name = "lastNameText";
            this.lastNameText.Size = new System.Drawing.Size(200, 20);
            this.lastNameText.TabIndex = 1;
            // 
            // nickNameText
            // 
            this.nickNameText.Location = new System.Drawing.Point(100, 68);
            this.nickNameText.Name = "nickNameText";
            this.nickNameText.Size = new System.Drawing.Size(200, 20);
            this.nickNameText.TabIndex = 2;
            // 
            // dontAskCheck
            // 
            this.dontAskCheck.AutoSize = true;
            this.dontAskCheck.Location = new System.Drawing.Point(15, 98);
            this.dontAskCheck.Name = "dontAskCheck";
            this.dontAskCheck.Text = "Don't ask me again";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(144, 126);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(225, 126);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // FormNameInputWin
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(314, 161);
            this.Controls.Add(this.firstNameLabel);
            this.Controls.Add(this.lastNameLabel);
            this.Controls.Add(this.nickNameLabel);
            this.Controls.Add(this.firstNameText);
            this.Controls.Add(this.lastNameText);
            this.Controls.Add(this.nickNameText);
            this.Controls.Add(this.dontAskCheck);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNameInputWin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Personal Details";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
