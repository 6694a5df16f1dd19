/*
 * Shows and changes where downloaded details are kept: Settings.dataStoreLocation, the data
 * store folder, and Settings.defaultStore, 1 to keep details there and 0 to keep them in each
 * movie's own folder. OK saves both and rescans the movies.
 */
using System;
using System.Windows.Forms;

using Movies.Properties;

namespace Movies
{
    public class FormDataStoreLocation : Form
    {
        private System.Windows.Forms.Label locationLabel;
        private System.Windows.Forms.TextBox locationText;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.RadioButton dataStoreRadio;
        private System.Windows.Forms.RadioButton movieFolderRadio;
        private System.Windows.Forms.FolderBrowserDialog selectFolder;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;

        public FormDataStoreLocation()
        {
            this.InitializeComponent();
            // Shows the saved values; any defaultStore other than 1 selects the movie-folder
            // option, so exactly one of the two radios is checked.
            this.locationText.Text = Settings.Default.dataStoreLocation;
            this.dataStoreRadio.Checked = Settings.Default.defaultStore == 1;
            this.movieFolderRadio.Checked = Settings.Default.defaultStore != 1;
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            // The dialog opens at the typed folder; if the user cancels, the text box keeps its
            // value.
            this.selectFolder.SelectedPath = this.locationText.Text;
            if (this.selectFolder.ShowDialog(this) == DialogResult.OK)
            {
                this.locationText.Text = this.selectFolder.SelectedPath;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The path is trimmed of surrounding spaces; both settings are stored and saved before
            // the rescan starts.
            Settings.Default.dataStoreLocation = this.locationText.Text.Trim();
            Settings.Default.defaultStore = this.dataStoreRadio.Checked ? 1 : 0;
            Settings.Default.Save();
            // The rescan runs on this thread before the dialog closes.
            HelperDataProvider.getDataStore().scanMoviesDetailsChanges();
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Closes without touching Settings.
            this.Close();
        }

        private void InitializeComponent()
        {
            this.locationLabel = new System.Windows.Forms.Label();
            this.locationText = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.dataStoreRadio = new System.Windows.Forms.RadioButton();
            this.movieFolderRadio = new System.Windows.Forms.RadioButton();
            this.selectFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // locationLabel
            // 
            this.locationLabel.AutoSize = true;
            this.locationLabel.Location = new System.Drawing.Point(12, 12);
            this.locationLabel.Name = "locationLabel";
            this.locationLabel.Text = "Data Store Location";
            // 
            // locationText
            // 
            this.locationText.Location = new System.Drawing.Point(12, 32);
            this.locationText.Name = "locationText";
            this.locationText.Size = new System.Drawing.Size(330, 20);
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(348, 30);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(75, 23);
            this.browseButton.Text = "Browse...";
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // dataStoreRadio
            // 
            this.dataStoreRadio.AutoSize = true;
            this.dataStoreRadio.Location = new System.Drawing.Point(12, 64);
            this.dataStoreRadio.Name = "dataStoreRadio";
            this.dataStoreRadio.Text = "Keep downloaded details in the data store";
            // 
            // movieFolderRadio
            // 
            this.movieFolderRadio.AutoSize = true;
            this.movieFolderRadio.Location = new System.Drawing.Point(12, 88);
            this.movieFolderRadio.Name = "movieFolderRadio";
            this.movieFolderRadio.Text = "Keep downloaded details in each movie's folder";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(267, 120);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(348, 120);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // FormDataStoreLocation
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(435, 155);
            this.Controls.Add(this.locationLabel);
            this.Controls.Add(this.locationText);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.dataStoreRadio);
            this.Controls.Add(this.movieFolderRadio);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDataStoreLocation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Data Store Location";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
