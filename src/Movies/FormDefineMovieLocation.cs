/*
 * Keeps a list box of folder paths in step with the data store. Loading fills the list from the
 * stored folders, and each add or remove writes the whole list back through updateMovieFolder. A
 * placeholder item set in InitializeComponent stands in while the list is empty, and the add and
 * load paths clear it before the first real path goes in; while it is there nothing is written.
 * Other windows are reached only through WinDisplayControllor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

namespace Movies
{
    public class FormDefineMovieLocation : Form
    {
        #region Variable Declaration

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel movieDefBottomPanel;
        private System.Windows.Forms.Button movieDefRemove;
        private System.Windows.Forms.Button movieDefAdd;
        public System.Windows.Forms.FolderBrowserDialog selectFolder;
        private System.Windows.Forms.Label movieDefLabel;
        public System.Windows.Forms.ListBox folderList;
        private System.Windows.Forms.Button downloadDetailsButton;
        private System.Windows.Forms.Button doneButton;

        #endregion // End of Variable Declaration

        #region Constructor
        public FormDefineMovieLocation()
        {
            InitializeComponent();
        }
        #endregion // End of Constructor

        #region Events
        /// <summary>
        /// With nothing selected, SelectedIndex is -1, so RemoveAt throws
        /// ArgumentOutOfRangeException, a SystemException that is handed to OmitWarning; the list
        /// is saved either way, unless it still holds the placeholder.
        /// </summary>
        private void movieDefRemove_Click(object sender, EventArgs e)
        {
            try
            {
                int index = folderList.SelectedIndex;
                folderList.Items.RemoveAt(index);
            }
            catch (SystemException ex)
            {
                HelperContentProvider.OmitWarning(ex);
            }
            updateMovieFolder();
        }

        /// <summary>
        /// The dialog's result is not checked; only an empty SelectedPath skips the add, and the
        /// list is saved even when nothing was added, unless it still holds the placeholder.
        /// </summary>
        private void movieDefAdd_Click(object sender, EventArgs e)
        {
            selectFolder.ShowDialog();
            string selectedFolder = selectFolder.SelectedPath;
            if (selectedFolder != "")
            {
                // Drops the placeholder before the first real path, so it does not sit beside the
                // chosen folders.
                if (folderList.Items.Contains("------ Add Folders ------"))
                    folderList.Items.Clear();
                folderList.Items.Add(selectedFolder);
            }
            updateMovieFolder();
        }

        /// <summary>
        /// Passes an enumerator over the live items, so the store receives the whole list in
        /// display order rather than only the change just made.
        /// </summary>
        private void updateMovieFolder()
        {
            if (folderList.Items.Contains("------ Add Folders ------"))
                return;
            IEnumerator currentList = folderList.Items.GetEnumerator();
            HelperDataProvider.getDataStore().updateMoviesFolder(currentList);
        }

        private void movieDefOk_Click(object sender, EventArgs e)
        {
            Form displayMovie = new FormDisplayMoviesInList();
            displayMovie.MdiParent = Form.ActiveForm;
            displayMovie.Show();
        }

        private void downloadDetailsButton_Click(object sender, EventArgs e)
        {
            WinDisplayControllor.ShowDetailsDownloadWin();
        }

        private void MovieDef_Load(object sender, EventArgs e)
        {
            List<string> listOfFolder = HelperDataProvider.getDataStore().getMoviesFolder();
            // A null list leaves the placeholder in place.
            if (listOfFolder == null)
                return;
            foreach (string movieFolder in listOfFolder)
            {
                string trimmedFolder = movieFolder.Trim();
                // Only the first pass can find the placeholder; later passes skip the clear.
                if (folderList.Items.Contains("------ Add Folders ------"))
                    folderList.Items.Clear();
                folderList.Items.Add(trimmedFolder);
            }
        }

        private void doneButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MovieDef_FormClosed(object sender, FormClosedEventArgs e)
        {
            WinDisplayControllor.ApplyChangesOnLoadedWin();
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDefineMovieLocation));
            this.movieDefBottomPanel = new System.Windows.Forms.Panel();
            this.doneButton = new System.Windows.Forms.Button();
            this.downloadDetailsButton = new System.Windows.Forms.Button();
            this.movieDefRemove = new System.Windows.Forms.Button();
            this.movieDefAdd = new System.Windows.Forms.Button();
            this.selectFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.folderList = new System.Windows.Forms.ListBox();
            this.movieDefLabel = new System.Windows.Forms.Label();
            this.movieDefBottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // movieDefBottomPanel
            // 
            this.movieDefBottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.movieDefBottomPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.movieDefBottomPanel.Controls.Add(this.doneButton);
            this.movieDefBottomPanel.Controls.Add(this.downloadDetailsButton);
            this.movieDefBottomPanel.Controls.Add(this.movieDefRemove);
            this.movieDefBottomPanel.Controls.Add(this.movieDefAdd);
            this.movieDefBottomPanel.Location = new System.Drawing.Point(12, 271);
            this.movieDefBottomPanel.Name = "movieDefBottomPanel";
            this.movieDefBottomPanel.Size = new System.Drawing.Size(716, 66);
            this.movieDefBottomPanel.TabIndex = 1;
            // 
            // doneButton
            // 
            this.doneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.doneButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.doneButton.Location = new System.Drawing.Point(624, 11);
            this.doneButton.Name = "doneButton";
            this.doneButton.Size = new System.Drawing.Size(73, 37);
            this.doneButton.TabIndex = 4;
            this.doneButton.Text = "Done";
            this.doneButton.UseVisualStyleBackColor = true;
            this.doneButton.Click += new System.EventHandler(this.doneButton_Click);
            // 
            // downloadDetailsButton
            // 
            this.downloadDetailsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.downloadDetailsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.downloadDetailsButton.Location = new System.Drawing.Point(433, 11);
            this.downloadDetailsButton.Name = "downloadDetailsButton";
            this.downloadDetailsButton.Size = new System.Drawing.Size(169, 38);
            this.downloadDetailsButton.TabIndex = 3;
            this.downloadDetailsButton.Text = "Download Missing Details";
            this.downloadDetailsButton.UseVisualStyleBackColor = true;
            this.downloadDetailsButton.Click += new System.EventHandler(this.downloadDetailsButton_Click);
            // 
            // movieDefRemove
            // 
            this.movieDefRemove.Location = new System.Drawing.Point(148, 11);
            this.movieDefRemove.Name = "movieDefRemove";
            this.movieDefRemove.Size = new System.Drawing.Size(136, 38);
            this.movieDefRemove.TabIndex = 2;
            this.movieDefRemove.Text = "Remove Selected Folder";
            this.movieDefRemove.UseVisualStyleBackColor = true;
            this.movieDefRemove.Click += new System.EventHandler(this.movieDefRemove_Click);
            // 
            // movieDefAdd
            // 
            this.movieDefAdd.Location = new System.Drawing.Point(17, 11);
            this.movieDefAdd.Name = "movieDefAdd";
            this.movieDefAdd.Size = new System.Drawing.Size(125, 38);
            this.movieDefAdd.TabIndex = 1;
            this.movieDefAdd.Text = "Add Folder to List";
            this.movieDefAdd.UseVisualStyleBackColor = true;
            this.movieDefAdd.Click += new System.EventHandler(this.movieDefAdd_Click);
            // 
            // folderList
            // 
            this.folderList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.folderList.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.folderList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.folderList.FormattingEnabled = true;
            this.folderList.ItemHeight = 16;
            this.folderList.Items.AddRange(new object[] {
            "------ Add Folders ------"});
            this.folderList.Location = new System.Drawing.Point(12, 33);
            this.folderList.Name = "folderList";
            this.folderList.Size = new System.Drawing.Size(715, 228);
            this.folderList.TabIndex = 2;
            // 
            // movieDefLabel
            // 
            this.movieDefLabel.AutoSize = true;
            this.movieDefLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.movieDefLabel.Location = new System.Drawing.Point(9, 9);
            this.movieDefLabel.Name = "movieDefLabel";
            this.movieDefLabel.Size = new System.Drawing.Size(396, 16);
            this.movieDefLabel.TabIndex = 3;
            this.movieDefLabel.Text = "The Application will look in following folder(s) for Movies";
            // 
            // MovieDef
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 349);
            this.Controls.Add(this.movieDefLabel);
            this.Controls.Add(this.folderList);
            this.Controls.Add(this.movieDefBottomPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MovieDef";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " Define Movie Folders";
            this.Load += new System.EventHandler(this.MovieDef_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MovieDef_FormClosed);
            this.movieDefBottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
