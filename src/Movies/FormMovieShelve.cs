/*
 * The icon display: one button per movie that passes the filter, showing the downloaded poster or
 * else the movie's name, sized by Settings.buttonSize on the background that matches that size.
 * Clicking a movie opens the Play Movie window for it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Movies
{
    /// <summary>
    /// Window with one poster button per movie that passes the filter; clicking a button opens that
    /// movie's play window.
    /// </summary>
    public class FormMovieShelve : Form
    {
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Button filterButton;
        private System.Windows.Forms.FlowLayoutPanel shelvePanel;
        private System.Windows.Forms.Label noMoviesLabel;

        /// <summary>
        /// Icon sizes for buttonSize 0 to 4.
        /// </summary>
        private static readonly Size[] ICON_SIZES = new Size[] {
            new Size(60, 90), new Size(80, 120), new Size(100, 150), new Size(130, 195), new Size(160, 240) };

        public FormMovieShelve()
        {
            this.InitializeComponent();
            this.LoadMovies();
        }

        /// <summary>
        /// Sizes 0 and 1 share NorBG, and anything from 4 up falls through to LargerBG.
        /// </summary>
        private static Image getBackground(int buttonSize)
        {
            switch (buttonSize)
            {
                case 0:
                case 1:
                    return Properties.Resources.NorBG;
                case 2:
                    return Properties.Resources.MedBG;
                case 3:
                    return Properties.Resources.LargBG;
                default:
                    return Properties.Resources.LargerBG;
            }
        }

        /// <summary>
        /// Rebuilds the shelf from the data store's movies, keeping those the filter lets through.
        /// </summary>
        public void LoadMovies()
        {
            HelperDataProvider dataStore = HelperDataProvider.getDataStore();
            // Clamps the saved setting to 0 through 4 (for example, 7 becomes 4 and -1 becomes 0),
            // so the ICON_SIZES index is always valid.
            int buttonSize = Math.Max(0, Math.Min(4, Properties.Settings.Default.buttonSize));
            this.Text = "My Movies" + (dataStore.isFilterDefined() ? " [Filter on]" : "");
            this.shelvePanel.BackgroundImage = getBackground(buttonSize);
            // Copies the old buttons out before clearing, so each one can be disposed together
            // with its poster bitmap after it leaves the panel.
            Control[] oldButtons = new Control[this.shelvePanel.Controls.Count];
            this.shelvePanel.Controls.CopyTo(oldButtons, 0);
            this.shelvePanel.Controls.Clear();
            foreach (Control old in oldButtons)
            {
                old.Dispose();
                if (old.BackgroundImage != null) old.BackgroundImage.Dispose();
            }
            // With no movie folders defined, the label shows and the shelf stays empty.
            this.noMoviesLabel.Visible = !dataStore.isMoviesDefined();
            if (!dataStore.isMoviesDefined())
                return;

            foreach (MovieDetails movie in dataStore.getMovieDefinitions())
            {
                if (!dataStore.isValidOnFilter(movie))
                    continue;
                Button movieButton = new Button();
                movieButton.Size = ICON_SIZES[buttonSize];
                // The Tag carries the movie so movieButton_Click can recover it from the sender.
                movieButton.Tag = movie;
                // The name stays as the caption unless a poster loads.
                movieButton.Text = movie.Name;
                if (File.Exists(movie.LocalCoverLocation))
                {
                    try
                    {
                        // Image.FromStream needs its stream open for as long as the image lives,
                        // so the poster is copied into a new Bitmap; the stream and the decoded
                        // image can then be released, leaving the file unlocked.
                        using (FileStream fs = new FileStream(movie.LocalCoverLocation, FileMode.Open, FileAccess.Read))
                        using (Image poster = Image.FromStream(fs))
                        {
                            movieButton.BackgroundImage = new Bitmap(poster);
                        }
                        movieButton.BackgroundImageLayout = ImageLayout.Stretch;
                        movieButton.Text = "";
                    }
                    catch (Exception ex)
                    {
                        // A poster that can't be read is reported, and the button keeps the
                        // movie's name as its text.
                        HelperContentProvider.OmitWarning(ex);
                    }
                }
                movieButton.Click += new EventHandler(this.movieButton_Click);
                this.shelvePanel.Controls.Add(movieButton);
            }
        }

        private void movieButton_Click(object sender, EventArgs e)
        {
            // Reads back the movie stored in Tag by LoadMovies.
            MovieDetails movie = (MovieDetails)((Control)sender).Tag;
            WinDisplayControllor.ShowMovie(new FormShowMovies(movie));
        }

        private void filterButton_Click(object sender, EventArgs e)
        {
            // Shown modally; FormFilter's OK and Clear call ApplyChangesOnLoadedWin themselves, so
            // nothing more is done here.
            new FormFilter().ShowDialog(this);
        }

        private void InitializeComponent()
        {
            this.topPanel = new System.Windows.Forms.Panel();
            this.filterButton = new System.Windows.Forms.Button();
            this.shelvePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.noMoviesLabel = new System.Windows.Forms.Label();
            this.topPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.filterButton);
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
            // noMoviesLabel
            // 
            this.noMoviesLabel.AutoSize = true;
            this.noMoviesLabel.BackColor = System.Drawing.Color.Transparent;
            this.noMoviesLabel.Location = new System.Drawing.Point(12, 44);
            this.noMoviesLabel.Name = "noMoviesLabel";
            this.noMoviesLabel.Text = "No movie folder is defined yet: use Movies > Define Movie Directories to add one.";
            // 
            // shelvePanel
            // 
            this.shelvePanel.AutoScroll = true;
            this.shelvePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shelvePanel.Name = "shelvePanel";
            // 
            // FormMovieShelve
            // 
            this.ClientSize = new System.Drawing.Size(1000, 520);
            this.Controls.Add(this.noMoviesLabel);
            this.Controls.Add(this.shelvePanel);
            this.Controls.Add(this.topPanel);
            this.Name = "FormMovieShelve";
            this.Text = "My Movies";
            this.topPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
