/*
 * Lists the video files under a source folder in a two-column grid and opens the chosen one with
 * the shell's default program. On Load a new thread is started, but it hands the work straight
 * back to the UI thread through Invoke, so loadMovieNames fills the grid on the thread that owns
 * it. Each row's Tag holds the row's base folder joined with its file name. The Play button, a
 * double-click and the Enter key all start that path, and the mark button also does so after
 * setting IsAlreadySeen on the MovieDetails passed in. The path-and-mode constructor leaves
 * movieDetails null, so the mark button only plays, and, when findMode is true, disposes it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Movies.CopyUtility;

namespace Movies
{
    public class FormShowMovies : Form
    {
        #region Delegate Definition
        private delegate void InitMovieLoad();
        #endregion

        #region controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView MovieNamesGrid;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button closeButton;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.DataGridViewTextBoxColumn MovieName;
        private System.Windows.Forms.DataGridViewTextBoxColumn movieLocation;
        private System.Windows.Forms.Button markNClose;
        private System.Windows.Forms.Button playButton;
        #endregion

        #region variables
        /// <summary>
        /// Folder handed to HelperFileDetailsGuide when the grid is filled; it is read only then.
        /// </summary>
        string source;
        /// <summary>
        /// Set only by the MovieDetails constructor; markNClose_Click writes IsAlreadySeen through
        /// it.
        /// </summary>
        MovieDetails movieDetails = null;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormShowMovies));
            this.MovieNamesGrid = new System.Windows.Forms.DataGridView();
            this.MovieName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.movieLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.playButton = new System.Windows.Forms.Button();
            this.markNClose = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.MovieNamesGrid)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // MovieNamesGrid
            // 
            this.MovieNamesGrid.AllowUserToAddRows = false;
            this.MovieNamesGrid.AllowUserToDeleteRows = false;
            this.MovieNamesGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MovieNamesGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.MovieNamesGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MovieNamesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MovieName,
            this.movieLocation});
            this.MovieNamesGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.MovieNamesGrid.Location = new System.Drawing.Point(1, 0);
            this.MovieNamesGrid.Name = "MovieNamesGrid";
            this.MovieNamesGrid.ReadOnly = true;
            this.MovieNamesGrid.RowHeadersVisible = false;
            this.MovieNamesGrid.RowHeadersWidth = 5;
            this.MovieNamesGrid.Size = new System.Drawing.Size(563, 210);
            this.MovieNamesGrid.TabIndex = 0;
            this.MovieNamesGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MovieNamesGrid_CellDoubleClick);
            this.MovieNamesGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MovieNamesGrid_KeyDown);
            this.MovieNamesGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MovieNamesGrid_KeyPress);
            this.MovieNamesGrid.SelectionChanged += new System.EventHandler(this.MovieNamesGrid_SelectionChanged);
            // 
            // MovieName
            // 
            this.MovieName.HeaderText = "Movie Name";
            this.MovieName.Name = "MovieName";
            this.MovieName.ReadOnly = true;
            this.MovieName.Width = 400;
            // 
            // movieLocation
            // 
            this.movieLocation.HeaderText = "Movie Location";
            this.movieLocation.Name = "movieLocation";
            this.movieLocation.ReadOnly = true;
            this.movieLocation.Width = 150;
            // 
            // panelBottom
            // 
            this.panelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBottom.Controls.Add(this.playButton);
            this.panelBottom.Controls.Add(this.markNClose);
            this.panelBottom.Controls.Add(this.closeButton);
            this.panelBottom.Location = new System.Drawing.Point(1, 216);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(563, 50);
            this.panelBottom.TabIndex = 2;
            // 
            // playButton
            // 
            this.playButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.playButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.playButton.Location = new System.Drawing.Point(468, 13);
            this.playButton.Name = "playButton";
            this.playButton.Size = new System.Drawing.Size(84, 23);
            this.playButton.TabIndex = 1;
            this.playButton.Text = "Play";
            this.playButton.UseVisualStyleBackColor = true;
            this.playButton.Click += new System.EventHandler(this.playButton_Click);
            // 
            // markNClose
            // 
            this.markNClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.markNClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.markNClose.Location = new System.Drawing.Point(313, 13);
            this.markNClose.Name = "markNClose";
            this.markNClose.Size = new System.Drawing.Size(145, 23);
            this.markNClose.TabIndex = 2;
            this.markNClose.Text = "Mark Seen and Play";
            this.markNClose.UseVisualStyleBackColor = true;
            this.markNClose.Click += new System.EventHandler(this.markNClose_Click);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.closeButton.Location = new System.Drawing.Point(12, 13);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(84, 23);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // FormShowMovies
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 266);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.MovieNamesGrid);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormShowMovies";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Play Movie";
            this.Load += new System.EventHandler(this.FormShowMovies_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MovieNamesGrid)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        public FormShowMovies(MovieDetails curMovieDetails)
        {
            this.InitializeComponent();
            this.source = curMovieDetails.LoadLocation;
            this.movieDetails = curMovieDetails;
        }

        public FormShowMovies(string sourceFile,bool findMode)
        {
            this.source = sourceFile;
            this.InitializeComponent();
            // Disposing the button removes it from the panel, which is why loadMovieNames checks
            // IsDisposed before making it visible.
            if (findMode) this.markNClose.Dispose();
        }

        #region FormShowMovies_Load()
        private void FormShowMovies_Load(object sender, EventArgs e)
        {
            try
            {
                // The thread does no loading of its own: initiateMovieNameLoadFromThread finds
                // InvokeRequired true and re-queues itself on the grid's UI thread.
                System.Threading.Thread movieNameLoaderThread = new System.Threading.Thread(
                    delegate() 
                    {
                        this.initiateMovieNameLoadFromThread(); 
                    });
                movieNameLoaderThread.Start();
            }
            catch (Exception loadExcep)
            {
                HelperContentProvider.OmitWarning(loadExcep);
            }
        }
	    #endregion 
        
        #region loadMovieNames()
        private void loadMovieNames()
        {
            try
            {
                //
                // Create the linked list to get all movie files
                //
                HelperFileDetailsGuide hlpFd = new HelperFileDetailsGuide(this.source);
                DTOFileMovementReport reportFiles = hlpFd.getReport();
                List<DTOFileMovementDetails> listFiles = reportFiles.ValidList;
                string[] extList = HelperDataStoreManager.GetExtList();

                foreach (DTOFileMovementDetails details in listFiles)
                {
                    foreach (string ext in extList)
                    {
                        // Both sides are lowercased, so "Film.AVI" matches an extension "avi". A
                        // file that ends with two entries of the list, such as "avi" and ".avi",
                        // is added once for each match.
                        if (details.IsFile && details.Name.ToLower().EndsWith(ext.ToLower()))
                        {
                            try
                            {
                                //
                                // Fill up the DataGridViewNames
                                //
                                string[] temp = new string[2];

                                temp[0] = details.Name;
                                temp[1] = details.BaseFolder;
                                int rowNeeded = this.MovieNamesGrid.Rows.Add(temp);
                                // The play path is plain concatenation with no separator inserted,
                                // e.g. folder "D:\Films\" and name "a.avi" give "D:\Films\a.avi".
                                this.MovieNamesGrid.Rows.SharedRow(rowNeeded).Tag = temp[1] + temp[0];
                                if(!this.markNClose.IsDisposed)this.markNClose.Visible = true;
                            }
                            catch (Exception insertEx)
                            {
                                // A failure on one row is swallowed so the remaining files still
                                // load.
                                HelperContentProvider.OmitWarning(insertEx);
                            }
                        }
                    }
                }
            }
            catch (Exception loadMoviesEx)
            {
                // Any failure while building the report or reading the extension list leaves the
                // grid with whatever rows were added so far.
                HelperContentProvider.OmitWarning(loadMoviesEx);
            }
        }
        #endregion

        private void initiateMovieNameLoadFromThread()
        {
            // Invoke the backgroundThread to start the execution 
            if (this.InvokeRequired)
            {
                InitMovieLoad initMovieLoad = new InitMovieLoad(this.initiateMovieNameLoadFromThread);
                // Invoke blocks this worker thread until loadMovieNames has finished on the UI
                // thread, so the thread ends right after the grid is filled.
                this.MovieNamesGrid.Invoke(initMovieLoad);
                return;
            }
            this.loadMovieNames();
        }

        #region closeButton_Click
        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }
        #endregion

        private void MovieNamesGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Widens any cell selection to its whole row, so clicking one cell highlights the full
            // movie entry.
            DataGridViewSelectedCellCollection collection = this.MovieNamesGrid.SelectedCells;
            foreach (DataGridViewCell cellNeeded in collection)
            {
                cellNeeded.OwningRow.Selected = true;
            }
        }

        #region MovieNamesGrid_CellDoubleClick()
        private void MovieNamesGrid_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            DataGridViewRow currentRow = this.MovieNamesGrid.CurrentRow;
            // CurrentRow is the row holding the focused cell, and its Tag is the full path stored
            // by loadMovieNames; with no row there is nothing to play.
            if (currentRow == null) return;
            string source = currentRow.Tag.ToString();
            System.Diagnostics.Process.Start(source);
        }
        #endregion

        #region playButton_Click()
        private void playButton_Click(object sender, EventArgs e)
        {
            DataGridViewRow currentRow = this.MovieNamesGrid.CurrentRow;
            if (currentRow == null) return;
            string source = currentRow.Tag.ToString();
            System.Diagnostics.Process.Start(source);
        }
        #endregion

        #region MovieNamesGrid_KeyPress()
        private void MovieNamesGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        #endregion

        #region MovieNamesGrid_KeyDown()
        private void MovieNamesGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter plays the focused row, the same as a double-click or the Play button.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                DataGridViewRow currentRow = this.MovieNamesGrid.CurrentRow;
                if (currentRow == null) return;
                string source = currentRow.Tag.ToString();
                System.Diagnostics.Process.Start(source);
            }
        }
        #endregion

        #region markNClose_Click()
        private void markNClose_Click(object sender, EventArgs e)
        {
            //
            // Mark as movie seen
            //
            if (movieDetails != null)
            {
                movieDetails.IsAlreadySeen = true;
                movieDetails.SaveUserDetails();
            }
            //
            // Play the Movie
            //
            DataGridViewRow currentRow = this.MovieNamesGrid.CurrentRow;
            if (currentRow == null) return;
            // The seen flag is set and saved before the file is started, and the form is disposed
            // afterwards, which closes the window.
            string source = currentRow.Tag.ToString();
            System.Diagnostics.Process.Start(source);
            //
            // Close the form
            //
            this.Dispose();
            
        }
        #endregion
    }
}
