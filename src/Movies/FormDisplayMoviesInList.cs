/*
 * The detailed display: a grid with a row per movie that passes the filter, made from
 * MovieDetails.GetMovieDetailsAsArray with the movie's folder. Clicking a column header sorts by
 * it; a double-click opens the Play Movie window for the row's folder in find mode, and the
 * selected rows can be copied or moved to another folder.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Movies
{
    public class FormDisplayMoviesInList : Form
    {
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Button filterButton;
        private System.Windows.Forms.Button copyButton;
        private System.Windows.Forms.Button moveButton;
        private System.Windows.Forms.DataGridView moviesGrid;
        private System.Windows.Forms.Label noMoviesLabel;

        /// <summary>
        /// The column headers, in the order of DTOMoviesDetails' first slots; Plot is slot 11.
        /// </summary>
        private static readonly String[] COLUMNS = new String[] {
            "Title", "Rating", "Votes", "Runtime", "Year", "Rated", "Genres", "Director", "Writer", "Actor", "Plot" };

        /// <summary>
        /// Fills the grid at once, so the window shows the current movies as soon as it opens.
        /// </summary>
        public FormDisplayMoviesInList()
        {
            this.InitializeComponent();
            this.LoadMovies();
        }

        /// <summary>
        /// Rebuilds the rows from the data store's movies, keeping those the filter lets through.
        /// </summary>
        public void LoadMovies()
        {
            HelperDataProvider dataStore = HelperDataProvider.getDataStore();
            // The title marks an active filter, since filtered-out movies are simply absent from
            // the grid.
            this.Text = "My Movies - Details" + (dataStore.isFilterDefined() ? " [Filter on]" : "");
            this.moviesGrid.Rows.Clear();
            // With no movies defined only the hint label shows, and the grid stays empty after
            // Clear.
            this.noMoviesLabel.Visible = !dataStore.isMoviesDefined();
            if (!dataStore.isMoviesDefined())
                return;

            foreach (MovieDetails movie in dataStore.getMovieDefinitions())
            {
                if (!dataStore.isValidOnFilter(movie))
                    continue;
                DTOMoviesDetails details = new DTOMoviesDetails(movie.GetMovieDetailsAsArray(), movie.LoadLocation);
                String[] data = details.getDataArray();
                String[] row = new String[COLUMNS.Length];
                // COLUMNS.Length is 11, so slots 0 to 9 of the data array fill Title through
                // Actor, and the last column, Plot, is set from details.Plot.
                Array.Copy(data, row, COLUMNS.Length - 1);
                row[COLUMNS.Length - 1] = details.Plot;
                int index = this.moviesGrid.Rows.Add(row);
                // Tag keeps the details object, so double-click and copy or move read the folder
                // from it rather than from cell text.
                this.moviesGrid.Rows[index].Tag = details;
            }
        }

        private void moviesGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a double-click on the column header, which has no row or Tag.
            if (e.RowIndex < 0)
                return;
            DTOMoviesDetails details = (DTOMoviesDetails)this.moviesGrid.Rows[e.RowIndex].Tag;
            WinDisplayControllor.ShowMovie(new FormShowMovies(details.FolderLocation, true));
        }

        private void filterButton_Click(object sender, EventArgs e)
        {
            new FormFilter().ShowDialog(this);
        }

        /// <summary>
        /// Copy To and Move To share this handler; sender tells them apart, and true means move.
        /// </summary>
        private void fileActionButton_Click(object sender, EventArgs e)
        {
            List<String[]> sources = new List<String[]>();
            foreach (DataGridViewRow row in this.moviesGrid.SelectedRows)
            {
                DTOMoviesDetails details = (DTOMoviesDetails)row.Tag;
                // Each source is a pair of title and folder, taken from the selected rows.
                sources.Add(new String[] { details.Title, details.FolderLocation });
            }
            // With nothing selected the user is told to choose movies first, and no transfer
            // window opens.
            if (sources.Count == 0)
            {
                WinDisplayControllor.DisplayDialog("Select the movies first");
                return;
            }
            WinDisplayControllor.ShowFileMovement(sources, sender == this.moveButton);
        }

        private void InitializeComponent()
        {
            this.topPanel = new System.Windows.Forms.Panel();
            this.filterButton = new System.Windows.Forms.Button();
            this.copyButton = new System.Windows.Forms.Button();
            this.moveButton = new System.Windows.Forms.Button();
            this.moviesGrid = new System.Windows.Forms.DataGridView();
            this.noMoviesLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.moviesGrid)).BeginInit();
            this.topPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.filterButton);
            this.topPanel.Controls.Add(this.copyButton);
            this.topPanel.Controls.Add(this.moveButton);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(800, 32);
            // 
            // filterButton
            // 
            this.filterButton.Location = new System.Drawing.Point(4, 4);
            this.filterButton.Name = "filterButton";
            this.filterButton.Size = new System.Drawing.Size(84, 23);
            this.filterButton.Text = "Filter...";
            this.filterButton.Click += new System.EventHandler(this.filterButton_Click);
            // 
            // copyButton
            // 
            this.copyButton.Location = new System.Drawing.Point(94, 4);
            this.copyButton.Name = "copyButton";
            this.copyButton.Size = new System.Drawing.Size(84, 23);
            this.copyButton.Text = "Copy To...";
            this.copyButton.Click += new System.EventHandler(this.fileActionButton_Click);
            // 
            // moveButton
            // 
            this.moveButton.Location = new System.Drawing.Point(184, 4);
            this.moveButton.Name = "moveButton";
            this.moveButton.Size = new System.Drawing.Size(84, 23);
            this.moveButton.Text = "Move To...";
            this.moveButton.Click += new System.EventHandler(this.fileActionButton_Click);
            // 
            // moviesGrid
            // 
            this.moviesGrid.AllowUserToAddRows = false;
            this.moviesGrid.AllowUserToDeleteRows = false;
            this.moviesGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            foreach (String column in COLUMNS)
            {
                this.moviesGrid.Columns.Add(column, column);
            }
            this.moviesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.moviesGrid.Name = "moviesGrid";
            this.moviesGrid.ReadOnly = true;
            this.moviesGrid.RowHeadersVisible = false;
            this.moviesGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.moviesGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.moviesGrid_CellDoubleClick);
            // 
            // noMoviesLabel
            // 
            this.noMoviesLabel.AutoSize = true;
            this.noMoviesLabel.Location = new System.Drawing.Point(12, 64);
            this.noMoviesLabel.Name = "noMoviesLabel";
            this.noMoviesLabel.Text = "No movie folder is defined yet: use Movies > Define Movie Directories to add one.";
            // 
            // FormDisplayMoviesInList
            // 
            this.ClientSize = new System.Drawing.Size(1000, 520);
            this.Controls.Add(this.noMoviesLabel);
            this.Controls.Add(this.moviesGrid);
            this.Controls.Add(this.topPanel);
            this.Name = "FormDisplayMoviesInList";
            this.Text = "My Movies - Details";
            ((System.ComponentModel.ISupportInitialize)(this.moviesGrid)).EndInit();
            this.topPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
