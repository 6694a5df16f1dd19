/*
 * Copies or moves the selected movies' folders to another folder. It shows their total size,
 * lets the user choose the destination (remembered in Settings.FileActionLastSelectedPath), shows
 * whether the movies fit and the folder may be written, and Start runs the transfer on a worker
 * thread with its progress bar registered as a background process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Movies.CopyUtility;
using Movies.Properties;

namespace Movies
{
    /// <summary>
    /// Dialog that copies or moves a set of movie folders; the move flag given to the constructor
    /// decides the title, the Start button text and which transfer runs.
    /// </summary>
    public class FormFileMovement : Form
    {
        private System.Windows.Forms.Label sizeLabel;
        private System.Windows.Forms.TextBox destinationText;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.Label reportLabel;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.FolderBrowserDialog selectFolder;

        /// <summary>
        /// Holds the sources and, after setDestination, the chosen destination; the worker thread
        /// started in startButton_Click uses this same instance.
        /// </summary>
        private HelperFileDetailsGuide guide;
        private bool move;

        public FormFileMovement(List<String[]> sources, bool move)
        {
            this.InitializeComponent();
            this.move = move;
            this.guide = new HelperFileDetailsGuide(sources);
            // Example: three sources with move set to true give the title "Move 3 Movie(s) To...".
            this.Text = (move ? "Move " : "Copy ") + sources.Count + " Movie(s) To...";
            this.startButton.Text = move ? "Start Move" : "Start Copy";
            this.sizeLabel.Text = "Size of the movies: " + this.guide.getTotalSize().ToString("0.00") + " MB";
            // Checks the remembered folder at once, so if it still fits, Start is enabled without
            // browsing; a null or blank saved path shows the prompt instead.
            this.setDestination(Settings.Default.FileActionLastSelectedPath);
        }

        /// <summary>
        /// The destination is handed on with a trailing separator, since the transfer joins it
        /// with the relative names as they are.
        /// </summary>
        private void setDestination(String folder)
        {
            this.destinationText.Text = folder;
            // Start stays disabled on every early return below, so only a writable destination
            // with enough room can enable it.
            this.startButton.Enabled = false;
            if (folder == null || folder.Trim().Equals(""))
            {
                this.reportLabel.Text = "Choose the destination folder.";
                return;
            }
            // Example: a chosen folder D:\Films reaches the guide as D:\Films\.
            if (!folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                folder += Path.DirectorySeparatorChar;
            DTOFileMovementReport report = this.guide.setDestination(folder);
            if (!report.IsDestinationWriteAllowed)
            {
                this.reportLabel.Text = "This folder can't be written.";
                return;
            }
            this.reportLabel.Text = "Free space: " + report.AvailableSize.ToString("0.00") + " MB. "
                + (report.IsSizeAvailable ? "The movies fit." : "The movies don't fit.");
            // Start needs both a destination in the report and enough free space.
            this.startButton.Enabled = report.Destination != null && report.IsSizeAvailable;
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            // Opens the dialog at the last remembered folder.
            this.selectFolder.SelectedPath = Settings.Default.FileActionLastSelectedPath;
            if (this.selectFolder.ShowDialog(this) == DialogResult.OK)
            {
                // The path is saved before it is checked, so even a folder that turns out
                // unwritable becomes the next starting point.
                Settings.Default.FileActionLastSelectedPath = this.selectFolder.SelectedPath;
                Settings.Default.Save();
                this.setDestination(this.selectFolder.SelectedPath);
            }
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            // Neither button is enabled again in this window, so the destination can't change and
            // no second transfer can start from here.
            this.startButton.Enabled = false;
            this.browseButton.Enabled = false;
            // Registers the progress bar as a background process under the moving or copying label
            // before the thread starts.
            HelperBGProcesses.addBGProcess(this, this.progressBar, this.move ? "Moving Movies" : "Copying Movies", true);
            new System.Threading.Thread(delegate()
            {
                if (this.move)
                    this.guide.startMove(this.progressBar);
                else
                    this.guide.startCopy(this.progressBar);
                // Runs on the worker only after the transfer call returns, so the data store
                // rescans movie details once the files are in place.
                HelperDataProvider.getDataStore().scanMoviesDetailsChanges();
            }).Start();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // Only closes the window; nothing here touches the worker thread started by Start.
            this.Close();
        }

        private void InitializeComponent()
        {
            this.sizeLabel = new System.Windows.Forms.Label();
            this.destinationText = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.reportLabel = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.startButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.selectFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // sizeLabel
            // 
            this.sizeLabel.AutoSize = true;
            this.sizeLabel.Location = new System.Drawing.Point(12, 12);
            this.sizeLabel.Name = "sizeLabel";
            // 
            // destinationText
            // 
            this.destinationText.Location = new System.Drawing.Point(12, 36);
            this.destinationText.Name = "destinationText";
            this.destinationText.ReadOnly = true;
            this.destinationText.Size = new System.Drawing.Size(330, 20);
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(348, 34);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(75, 23);
            this.browseButton.Text = "Browse...";
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // reportLabel
            // 
            this.reportLabel.AutoSize = true;
            this.reportLabel.Location = new System.Drawing.Point(12, 64);
            this.reportLabel.Name = "reportLabel";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 88);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(411, 20);
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(267, 118);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(75, 23);
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(348, 118);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // FormFileMovement
            // 
            this.ClientSize = new System.Drawing.Size(435, 153);
            this.Controls.Add(this.sizeLabel);
            this.Controls.Add(this.destinationText);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.reportLabel);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFileMovement";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
