/*
 * Downloads the details of the movies that have none. For each movie TMDB is searched by the
 * movie's name, the result whose name matches best is fetched from IMDB by its id (or IMDB is
 * searched by name when TMDB has nothing), and the details are saved with the poster, in the data
 * store or in the movie's own folder as Settings.defaultStore says. The work runs on a worker
 * thread with its progress bar registered as a background process; the other candidates of a
 * downloaded movie can replace its details.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using IMDBAPI;
using Movies.Properties;
using TMDBAPI;

namespace Movies
{
    public class FormDownloadDetails : Form
    {
        /// <summary>
        /// Lets the worker thread hand one movie's result to the UI thread through Invoke.
        /// </summary>
        private delegate void ShowProgress(int index, String status);

        private System.Windows.Forms.ListView movieListView;
        private System.Windows.Forms.ColumnHeader movieColumn;
        private System.Windows.Forms.ColumnHeader statusColumn;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Label otherMatchesLabel;
        private System.Windows.Forms.ListBox otherMatchesList;
        private System.Windows.Forms.Button useMatchButton;
        private System.Windows.Forms.Button hideButton;
        private System.Windows.Forms.Button closeButton;

        private List<MovieDetails> toDownload = new List<MovieDetails>();
        private MovieDetails[] downloaded;
        /// <summary>
        /// True from the start of the job until showProgress handles the last movie; it is set and
        /// cleared on the UI thread.
        /// </summary>
        private bool running = false;

        public FormDownloadDetails()
        {
            this.InitializeComponent();
        }

        #region download
        /// <summary>
        /// Queues every movie whose HtmlLocation file does not exist and adds a Waiting row for it,
        /// in the same order.
        /// </summary>
        private void FormDownloadDetails_Load(object sender, EventArgs e)
        {
            HelperDataProvider dataStore = HelperDataProvider.getDataStore();
            if (dataStore.isMoviesDefined())
            {
                foreach (MovieDetails movie in dataStore.getMovieDefinitions())
                {
                    if (!File.Exists(movie.HtmlLocation))
                    {
                        this.toDownload.Add(movie);
                        this.movieListView.Items.Add(new ListViewItem(new String[] { movie.Name, "Waiting" }));
                    }
                }
            }
            if (this.toDownload.Count == 0)
            {
                this.statusLabel.Text = "Every movie has its details.";
                return;
            }
            // A null slot stays null until its movie is downloaded, or for good if it was not
            // found or failed.
            this.downloaded = new MovieDetails[this.toDownload.Count];
            // Maximum equals the queue length, so each finished movie moves the bar by one.
            this.progressBar.Maximum = this.toDownload.Count;
            this.running = true;
            this.statusLabel.Text = "Downloading the details of " + this.toDownload.Count + " movie(s)...";
            HelperBGProcesses.addBGProcess(this, this.progressBar, "Downloading Movie Details", true);
            // A new Thread is a foreground thread by default, so the process waits for the job to
            // finish.
            new System.Threading.Thread(this.downloadAll).Start();
        }

        /// <summary>
        /// Each movie is handled in turn; a failure is caught per movie, so the rest still run.
        /// When the loop ends, the data store is rescanned from this thread.
        /// </summary>
        private void downloadAll()
        {
            for (int i = 0; i < this.toDownload.Count; i++)
            {
                String status;
                try
                {
                    this.downloaded[i] = downloadMovie(this.toDownload[i]);
                    status = this.downloaded[i] == null ? "Not found" : "Downloaded: " + this.downloaded[i].Name;
                }
                catch (Exception ex)
                {
                    HelperContentProvider.OmitWarning(ex);
                    status = "Failed: " + ex.Message;
                }
                // Invoke blocks until the UI thread has shown the result; it works while the
                // window is hidden because closing is cancelled while the job runs.
                this.Invoke(new ShowProgress(this.showProgress), i, status);
            }
            HelperDataProvider.getDataStore().scanMoviesDetailsChanges();
        }

        /// <summary>
        /// For example, with 3 movies the call for index 2 sets Value to 3, which equals Maximum,
        /// so running is cleared and Done is shown.
        /// </summary>
        private void showProgress(int index, String status)
        {
            this.movieListView.Items[index].SubItems[1].Text = status;
            this.progressBar.Value = index + 1;
            if (index + 1 == this.toDownload.Count)
            {
                this.running = false;
                this.statusLabel.Text = "Done.";
            }
        }

        /// <summary>
        /// Returns the saved details, or null when neither service knows the movie.
        /// </summary>
        private static MovieDetails downloadMovie(MovieDetails movie)
        {
            // Steps: search TMDB by name, pick the best-named result, fetch its IMDB record, then
            // save the details together with the other results.
            ImdbAPI imdbApi = new ImdbAPI();
            TmdbMovie[] results = new TmdbAPI(Settings.Default.tmdbAPIKey).MovieSearch(movie.Name);
            TmdbMovie best = null;
            // Starting at -1 lets the first result win when its score is above -1, and the strict
            // > keeps the earlier result on ties; scores 0.4, 0.9, 0.9 pick the second.
            double bestScore = -1;
            foreach (TmdbMovie result in results)
            {
                double score = HelperNameUtil.GetDegreeMatch(movie.Name, result.Name);
                if (score > bestScore)
                {
                    best = result;
                    bestScore = score;
                }
            }
            List<String[]> otherResults = new List<String[]>();
            // Every result except the chosen one becomes a name and IMDB id pair; these pairs are
            // the candidates offered under other matches.
            foreach (TmdbMovie result in results)
            {
                if (result != best)
                    otherResults.Add(new String[] { result.Name, result.ImdbId });
            }

            // With no TMDB result best stays null, and IMDB is searched by the movie's name
            // instead.
            ImdbMovie imdbMovie = best != null ? imdbApi.GetMovieById(best.ImdbId) : imdbApi.GetMovieByName(movie.Name);
            if (imdbMovie == null)
                return null;
            // An empty TmdbMovie stands in when TMDB had nothing.
            MovieDetails details = new MovieDetails(imdbMovie, best ?? new TmdbMovie(), otherResults);
            details.DefSaveWithImage = true;
            details.LoadLocation = getSaveLocation(movie.LoadLocation);
            details.Save();
            return details;
        }

        /// <summary>
        /// With defaultStore 1 the details go to a folder of the data store named as the movie's
        /// folder, with a movie.url link to the movie's folder; otherwise to the movie's folder.
        /// </summary>
        private static String getSaveLocation(String movieFolder)
        {
            if (Settings.Default.defaultStore != 1)
                return movieFolder;
            String location = Path.Combine(Settings.Default.dataStoreLocation, Path.GetFileName(movieFolder));
            // CreateDirectory does nothing if the folder exists, and WriteAllText overwrites any
            // earlier movie.url.
            Directory.CreateDirectory(location);
            File.WriteAllText(Path.Combine(location, "movie.url"),
                "[InternetShortcut]\r\nURL=file:///" + movieFolder.Replace('\\', '/') + "/\r\n");
            return location;
        }
        #endregion

        #region other matches
        /// <summary>
        /// Lists the selected movie's other candidates as name (IMDB id); a movie not yet
        /// downloaded, not found or failed shows none.
        /// </summary>
        private void movieListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.otherMatchesList.Items.Clear();
            MovieDetails details = this.selectedDownload();
            if (details == null || details.SearchResult == null)
                return;
            foreach (String[] result in details.SearchResult)
            {
                this.otherMatchesList.Items.Add(result[0] + " (" + result[1] + ")");
            }
        }

        /// <summary>
        /// MultiSelect is off, so SelectedIndices[0] is the single selected row and also the index
        /// into downloaded.
        /// </summary>
        private MovieDetails selectedDownload()
        {
            if (this.downloaded == null || this.movieListView.SelectedIndices.Count == 0)
                return null;
            return this.downloaded[this.movieListView.SelectedIndices[0]];
        }

        /// <summary>
        /// Replaces the selected movie's details with the chosen candidate, fetched by its IMDB id
        /// and saved where the old details were.
        /// </summary>
        private void useMatchButton_Click(object sender, EventArgs e)
        {
            MovieDetails old = this.selectedDownload();
            // Ignored while the job runs, so the worker and this handler never write to downloaded
            // at once.
            if (old == null || this.running || this.otherMatchesList.SelectedIndex < 0)
                return;
            int index = this.movieListView.SelectedIndices[0];
            try
            {
                // The list box was filled in SearchResult order, so SelectedIndex picks the
                // matching pair, and slot 1 holds its IMDB id.
                String imdbId = old.SearchResult[this.otherMatchesList.SelectedIndex][1];
                ImdbMovie imdbMovie = new ImdbAPI().GetMovieById(imdbId);
                if (imdbMovie == null)
                {
                    WinDisplayControllor.DisplayDialog("No details were found for that match", false);
                    return;
                }
                // The old details are cleared before the new ones are saved in the same
                // LoadLocation.
                old.ClearDetails();
                // The same candidate list is passed on, so the user can pick again from it later.
                MovieDetails details = new MovieDetails(imdbMovie, new TmdbMovie(), old.SearchResult);
                details.DefSaveWithImage = true;
                details.LoadLocation = old.LoadLocation;
                details.Save();
                this.downloaded[index] = details;
                this.movieListView.Items[index].SubItems[1].Text = "Downloaded: " + details.Name;
            }
            catch (Exception ex)
            {
                HelperContentProvider.OmitWarning(ex);
                WinDisplayControllor.DisplayDialog("Unable to download that match: " + ex.Message, false);
            }
            // The rescan runs even when the download failed.
            HelperDataProvider.getDataStore().scanMoviesDetailsChanges();
        }
        #endregion

        /// <summary>
        /// Hiding leaves the worker running and the form alive, so its progress goes on.
        /// </summary>
        private void hideButton_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// While the download runs the window only hides, so the job can still report to it.
        /// </summary>
        private void FormDownloadDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the form and its handle alive for the worker's Invoke
            // calls; once running is false the window really closes.
            if (this.running)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        private void InitializeComponent()
        {
            this.movieListView = new System.Windows.Forms.ListView();
            this.movieColumn = new System.Windows.Forms.ColumnHeader();
            this.statusColumn = new System.Windows.Forms.ColumnHeader();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.statusLabel = new System.Windows.Forms.Label();
            this.otherMatchesLabel = new System.Windows.Forms.Label();
            this.otherMatchesList = new System.Windows.Forms.ListBox();
            this.useMatchButton = new System.Windows.Forms.Button();
            this.hideButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // movieListView
            // 
            this.movieListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.movieColumn,
            this.statusColumn});
            this.movieListView.FullRowSelect = true;
            this.movieListView.HideSelection = false;
            this.movieListView.Location = new System.Drawing.Point(12, 12);
            this.movieListView.MultiSelect = false;
            this.movieListView.Name = "movieListView";
            this.movieListView.Size = new System.Drawing.Size(400, 260);
            this.movieListView.View = System.Windows.Forms.View.Details;
            this.movieListView.SelectedIndexChanged += new System.EventHandler(this.movieListView_SelectedIndexChanged);
            this.movieColumn.Text = "Movie";
            this.movieColumn.Width = 180;
            this.statusColumn.Text = "Status";
            this.statusColumn.Width = 200;
            // 
            // otherMatchesLabel
            // 
            this.otherMatchesLabel.AutoSize = true;
            this.otherMatchesLabel.Location = new System.Drawing.Point(420, 12);
            this.otherMatchesLabel.Name = "otherMatchesLabel";
            this.otherMatchesLabel.Text = "Other matches of the selected movie";
            // 
            // otherMatchesList
            // 
            this.otherMatchesList.Location = new System.Drawing.Point(420, 32);
            this.otherMatchesList.Name = "otherMatchesList";
            this.otherMatchesList.Size = new System.Drawing.Size(240, 212);
            // 
            // useMatchButton
            // 
            this.useMatchButton.Location = new System.Drawing.Point(520, 250);
            this.useMatchButton.Name = "useMatchButton";
            this.useMatchButton.Size = new System.Drawing.Size(140, 23);
            this.useMatchButton.Text = "Use Selected Match";
            this.useMatchButton.Click += new System.EventHandler(this.useMatchButton_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 282);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(648, 20);
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(12, 312);
            this.statusLabel.Name = "statusLabel";
            // 
            // hideButton
            // 
            this.hideButton.Location = new System.Drawing.Point(440, 308);
            this.hideButton.Name = "hideButton";
            this.hideButton.Size = new System.Drawing.Size(130, 23);
            this.hideButton.Text = "Run in Background";
            this.hideButton.Click += new System.EventHandler(this.hideButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(585, 308);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // FormDownloadDetails
            // 
            this.ClientSize = new System.Drawing.Size(672, 343);
            this.Controls.Add(this.movieListView);
            this.Controls.Add(this.otherMatchesLabel);
            this.Controls.Add(this.otherMatchesList);
            this.Controls.Add(this.useMatchButton);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.hideButton);
            this.Controls.Add(this.closeButton);
            this.Name = "FormDownloadDetails";
            this.Text = "Download Movie Details";
            this.Load += new System.EventHandler(this.FormDownloadDetails_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDownloadDetails_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
