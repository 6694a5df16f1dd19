/*
 * Tests the movie lookups and the details download against FilmServer, which the constructor
 * starts; xUnit builds a new instance, and so starts it again, for each test. One test calls
 * ImdbAPI and TmdbAPI directly, including a search with no matches. The others open the download
 * window, wait until it finishes, and check the statuses it lists, the files it writes to the data
 * store or the movie folder, and the reloaded movie list. The last test also picks another match
 * and checks that the saved details change to it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IMDBAPI;
using Movies.Properties;
using TMDBAPI;
using Xunit;

namespace Movies.Tests
{
    public class DownloadTests : MovieTest
    {
        public DownloadTests()
        {
            FilmServer.Start();
        }

        [Fact]
        public void ImdbTitleSearchKeepsAnAmpersandInTheTitle()
        {
            ImdbAPI api = new ImdbAPI();
            // The "&" must survive the request, so this title still finds tt1013752.
            Assert.Equal("tt1013752", api.GetMovieByName("Fast & Furious").ImdbID);
            Assert.Null(api.GetMovieByName("Fast & Furious", "1990"));
            Assert.Null(api.GetMovieById("tt0000000"));
            // A search with no matches comes back as an empty array, from the "?? new
            // TmdbMovie[0]" in MovieSearch, and not as null.
            Assert.Equal(3, new TmdbAPI("key").MovieSearch("The Matrix").Length);
            Assert.Empty(new TmdbAPI("key").MovieSearch("Nothing Like It"));
        }

        private FormDownloadDetails download()
        {
            // ShowDetailsDownloadWin keeps at most one open download window, so Single finds
            // exactly one.
            WinDisplayControllor.ShowDetailsDownloadWin();
            FormDownloadDetails window = Main.MdiChildren.OfType<FormDownloadDetails>().Single();
            ProgressBar bar = Ui.Field<ProgressBar>(window, "progressBar");
            // The download runs in the background, so the test waits for a full bar and running
            // set to false.
            Ui.WaitFor(() => bar.Value == bar.Maximum && !Ui.Field<bool>(window, "running"));
            return window;
        }

        [Fact]
        public void DownloadSavesDetailsInTheDataStoreAndReportsUnknownMovies()
        {
            string matrix = Movie("m1", "The.Matrix.1999.720p", "a.avi");
            Movie("m1", "Unknown_Home_Video", "a.avi");
            Movie("m1", "Fast.Furious.2009", "a.avi");
            DefineFolders(3, "m1");
            WinDisplayControllor.ShowMovieList();
            DataGridView grid = Ui.Field<DataGridView>(Main.MdiChildren.OfType<FormDisplayMoviesInList>().Single(), "moviesGrid");

            FormDownloadDetails window = download();
            ListView list = Ui.Field<ListView>(window, "movieListView");
            // Sorting makes the check independent of the order of the list items.
            string[] statuses = list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).OrderBy(t => t).ToArray();
            // Folder names such as "Fast.Furious.2009" are still matched and reported under the
            // found title.
            Assert.Equal(new[] { "Downloaded: Fast & Furious", "Downloaded: The Matrix", "Not found" }, statuses);

            string entry = Path.Combine(Settings.Default.dataStoreLocation, "The.Matrix.1999.720p");
            // The shortcut in the data store entry points back at the movie's own folder.
            Assert.Contains("URL=file:///" + matrix + "/", File.ReadAllText(Path.Combine(entry, "movie.url")));
            Assert.True(File.Exists(Path.Combine(entry, "imdb_cover.jpg")));

            // The views reload with the details, and the movie is listed once.
            Ui.WaitFor(() => grid.Rows.Cast<DataGridViewRow>().Any(r => "8.7".Equals(r.Cells["Rating"].Value)));
            Assert.Equal(3, grid.Rows.Count);
            // The row with the downloaded rating carries the title, year and genres from the
            // details.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => "8.7".Equals(r.Cells["Rating"].Value));
            Assert.Equal("The Matrix", row.Cells["Title"].Value);
            Assert.Equal("1999", row.Cells["Year"].Value);
            Assert.Equal("Action, Sci-Fi", row.Cells["Genres"].Value);
        }

        [Fact]
        public void DownloadIntoTheMovieFolderAndChooseAnotherMatch()
        {
            // The data store option is chosen at first; choosing the movie folder and OK should
            // store defaultStore 0.
            using (FormDataStoreLocation options = new FormDataStoreLocation())
            {
                options.Show();
                Assert.True(Ui.Field<RadioButton>(options, "dataStoreRadio").Checked);
                Ui.Field<RadioButton>(options, "movieFolderRadio").Checked = true;
                Ui.Click(options, "okButton");
            }
            // Reload reads back the saved settings, so the check proves that OK saved the choice.
            Settings.Default.Reload();
            Assert.Equal(0, Settings.Default.defaultStore);
            string matrix = Movie("m1", "The Matrix", "a.avi");
            DefineFolders(1, "m1");

            FormDownloadDetails window = download();
            Assert.Contains("<title>The Matrix</title>", File.ReadAllText(Path.Combine(matrix, "imdb_details.html")));
            // Details stored in the movie folder leave the data store folder uncreated.
            Assert.False(Directory.Exists(Settings.Default.dataStoreLocation));

            Ui.Field<ListView>(window, "movieListView").Items[0].Selected = true;
            ListBox others = Ui.Field<ListBox>(window, "otherMatchesList");
            // Selecting the movie loads its other matches; the test waits for both.
            Ui.WaitFor(() => others.Items.Count == 2);
            others.SelectedIndex = others.Items.IndexOf("The Matrix Reloaded (tt0234215)");
            Ui.Click(window, "useMatchButton");
            // Using the other match rewrites imdb_details.html in the movie folder.
            Assert.Contains("<title>The Matrix Reloaded</title>", File.ReadAllText(Path.Combine(matrix, "imdb_details.html")));
        }
    }
}
