/*
 * Covers the movie views over the shared test folders: names cleaned from folder names, the icon
 * shelf with its button size and play action, the list with its vote sort and double-click, the
 * filter window and the filter rules, and the folder editor with its rescans. Each test creates
 * folders on disk, saves them as movie folders and waits for the store before opening a view
 * through WinDisplayControllor; private controls are read with Ui.Field and private handlers are
 * called through reflection.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Movies.Properties;
using Xunit;

namespace Movies.Tests
{
    public class ViewTests : MovieTest
    {
        private static string[] names()
        {
            // Sorted so the asserts do not depend on the store's order.
            return HelperDataProvider.getDataStore().getMovieDefinitions().Select(m => m.Name).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void EveryMovieIsListedOnceUnderItsCleanedName()
        {
            // The expected names below show dots turned into spaces and the name cut at the year,
            // so The.Matrix.1999.720p gives The Matrix and Inception (2010) BRRip gives Inception.
            Movie("m1", "The.Matrix.1999.720p", "a.avi");
            Movie("m1", "Inception (2010) BRRip", "a.avi");
            Movie("m1", "Happy.Birthday.2010", "a.avi");
            // The folder path is kept so the store entry can link to it.
            string linked = Movie("m2", "Some_Film-DVDRip", "a.avi");
            // A data store entry links to the movie folder, which is then not listed again.
            string entry = Path.Combine(Settings.Default.dataStoreLocation, "Stored");
            Directory.CreateDirectory(entry);
            // The shortcut body is a file URL to the folder, ending in a slash.
            File.WriteAllText(Path.Combine(entry, "movie.url"), "[InternetShortcut]\r\nURL=file:///" + linked + "/\r\n");

            // Four movies, not five, because the linked folder is shown only as the Stored entry.
            DefineFolders(4, "m1", "m2");

            var movies = HelperDataProvider.getDataStore().getMovieDefinitions();
            // The store entry comes first in the definitions, ahead of the scanned folders.
            Assert.Equal(entry, movies[0].LoadLocation);
            Assert.Equal(new[] { "Happy Birthday", "Inception", "Stored", "The Matrix" }, names());
        }

        [Fact]
        public void IconDisplayShowsAMovieButtonOfTheChosenSize()
        {
            Movie("m1", "Alpha", "a.avi");
            Movie("m1", "Beta", "b.avi");
            DefineFolders(2, "m1");
            // The size is read when the shelf is shown, so it is set before ShowMovieShelve.
            Settings.Default.buttonSize = 4;
            WinDisplayControllor.ShowMovieShelve();
            FlowLayoutPanel shelve = Ui.Field<FlowLayoutPanel>(Main.MdiChildren.OfType<FormMovieShelve>().Single(), "shelvePanel");
            Assert.Equal(new[] { "Alpha", "Beta" }, shelve.Controls.Cast<Control>().Select(c => c.Text).OrderBy(t => t).ToArray());
            Assert.Equal(160, shelve.Controls[0].Width);

            Settings.Default.buttonSize = 1;
            // Showing the shelf again reuses the open form and resizes its existing buttons, which
            // is why the panel read earlier shows the new width.
            WinDisplayControllor.ShowMovieShelve();
            Assert.Single(Main.MdiChildren.OfType<FormMovieShelve>());
            Assert.Equal(80, shelve.Controls[0].Width);

            ((Button)shelve.Controls[0]).PerformClick();
            FormShowMovies play = Main.MdiChildren.OfType<FormShowMovies>().Single();
            Assert.Same(shelve.Controls[0].Tag, Ui.Field<MovieDetails>(play, "movieDetails"));
        }

        [Fact]
        public void DetailedDisplaySortsVotesAsNumbersAndOpensTheFolderToPlay()
        {
            string small = Movie("m1", "Small", "a.avi");
            Movie("m1", "Big", "b.avi");
            DefineFolders(2, "m1");
            foreach (MovieDetails movie in HelperDataProvider.getDataStore().getMovieDefinitions())
            {
                // Votes are text with separators; compared as text, 9,500 would sort after 12,000,
                // so Small coming first shows a numeric order.
                movie.ImdbVotes = movie.Name == "Small" ? "9,500" : "12,000";
            }
            WinDisplayControllor.ShowMovieList();
            FormDisplayMoviesInList list = Main.MdiChildren.OfType<FormDisplayMoviesInList>().Single();
            DataGridView grid = Ui.Field<DataGridView>(list, "moviesGrid");
            grid.Sort(grid.Columns["Votes"], System.ComponentModel.ListSortDirection.Ascending);
            Assert.Equal("Small", grid.Rows[0].Cells["Title"].Value);
            // The cell holds 09,500, the same length as 12,000, so text order and numeric order
            // agree.
            Assert.Equal("09,500", grid.Rows[0].Cells["Votes"].Value);

            // Row 0 is Small after the sort, so the double-click opens the play window on the
            // Small folder.
            typeof(FormDisplayMoviesInList).GetMethod("moviesGrid_CellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(list, new object[] { grid, new DataGridViewCellEventArgs(0, 0) });
            FormShowMovies play = Main.MdiChildren.OfType<FormShowMovies>().Single();
            Assert.Equal(small, Ui.Field<string>(play, "source"));
        }

        [Fact]
        public void FilterNarrowsBothViewsAndClearRestoresThem()
        {
            Movie("m1", "Alpha", "a.avi");
            Movie("m1", "Beta", "b.avi");
            DefineFolders(2, "m1");
            WinDisplayControllor.ShowMovieList();
            WinDisplayControllor.ShowMovieShelve();
            FormDisplayMoviesInList list = Main.MdiChildren.OfType<FormDisplayMoviesInList>().Single();
            FormMovieShelve shelve = Main.MdiChildren.OfType<FormMovieShelve>().Single();

            using (FormFilter filter = new FormFilter())
            {
                filter.Show();
                // "alp" matches Alpha, so title matching is by part of the name and ignores case.
                Ui.Field<TextBox>(filter, "titleText").Text = "alp";
                Ui.Click(filter, "okButton");
            }
            Assert.Equal(1, Ui.Field<DataGridView>(list, "moviesGrid").Rows.Count);
            Assert.Equal(1, Ui.Field<FlowLayoutPanel>(shelve, "shelvePanel").Controls.Count);
            // The shelf title shows that a filter is on.
            Assert.Contains("Filter on", shelve.Text);

            using (FormFilter filter = new FormFilter())
            {
                filter.Show();
                // Clear resets the filter without any field being entered.
                Ui.Click(filter, "clearButton");
            }
            Assert.Equal(2, Ui.Field<DataGridView>(list, "moviesGrid").Rows.Count);
            Assert.DoesNotContain("Filter on", list.Text);
        }

        [Fact]
        public void FilterRulesCombineEveryFieldThatIsSet()
        {
            // Root serves as the location since only the details are filtered, not files.
            MovieDetails movie = new MovieDetails(Root);
            movie.Name = "The Matrix";
            movie.ImdbRating = "8.7";
            movie.Year = "1999";
            movie.Rated = "PG-13";
            movie.Actors = "Keanu Reeves, Carrie-Anne Moss";
            movie.GenreList = "Action, Sci-Fi";
            HelperDataProvider store = HelperDataProvider.getDataStore();
            // Each call replaces the store's filter and tests the one movie against it.
            System.Func<DTOFilter, bool> passes = f => { store.addFilter(f); return store.isValidOnFilter(movie); };

            // RatingHigh is the lower bound and RatingLow the upper: 8.7 passes 8 to 9 but fails a
            // low of 9 or a high of 8.
            Assert.True(passes(new DTOFilter { RatingHigh = 8, RatingLow = 9 }));
            Assert.False(passes(new DTOFilter { RatingHigh = 9 }));
            Assert.False(passes(new DTOFilter { RatingLow = 8 }));
            // 1999 lies between 1990 and 2000, while ReleaseYear 2000 alone excludes it.
            Assert.True(passes(new DTOFilter { ReleaseYear = 1990, TillYear = 2000 }));
            Assert.False(passes(new DTOFilter { ReleaseYear = 2000 }));
            // Cast names are comma-separated parts matched without case, and every one must match,
            // as pitt fails below; genre and rating also match by part, so sci-fi matches Sci-Fi
            // and PG matches PG-13.
            Assert.True(passes(new DTOFilter { Cast = "keanu, moss", Genre = new System.Collections.Generic.List<string> { "sci-fi" }, Rate = "PG" }));
            Assert.False(passes(new DTOFilter { Cast = "keanu, pitt" }));
            // A new movie is unseen, so it passes NOT_SEEN and fails ALL_SEEN.
            Assert.True(passes(new DTOFilter { SeenStatus = DTOFilter.NOT_SEEN }));
            Assert.False(passes(new DTOFilter { SeenStatus = DTOFilter.ALL_SEEN }));
            // A rating that is not a number fails any rating bound.
            movie.ImdbRating = "N/A";
            Assert.False(passes(new DTOFilter { RatingHigh = 5 }));
        }

        [Fact]
        public void RemovedFolderAndNewMovieShowAfterRescan()
        {
            Movie("m1", "Alpha", "a.avi");
            Movie("m2", "Beta", "b.avi");
            DefineFolders(2, "m1", "m2");
            WinDisplayControllor.ShowMovieList();
            DataGridView grid = Ui.Field<DataGridView>(Main.MdiChildren.OfType<FormDisplayMoviesInList>().Single(), "moviesGrid");

            WinDisplayControllor.ShowMovieDefineMovieWin();
            FormDefineMovieLocation define = Main.MdiChildren.OfType<FormDefineMovieLocation>().Single();
            Assert.Equal(2, define.folderList.Items.Count);
            // Index 1 is the m2 folder, in the order the folders were defined.
            define.folderList.SelectedIndex = 1;
            Ui.Find<Button>(define, "movieDefRemove").PerformClick();
            bool closed = false;
            // The handler is attached before Done so the close can be seen.
            define.FormClosed += delegate { closed = true; };
            Ui.Find<Button>(define, "doneButton").PerformClick();
            Assert.True(closed);
            Assert.True(define.IsDisposed);
            // The open list refreshes itself after the folders are saved, so its row count is
            // awaited.
            Ui.WaitFor(() => grid.Rows.Count == 1);
            Assert.Equal(Path.Combine(Root, "m1"), Settings.Default.folderNames);

            // Reload (F5) rescans, and the view shows a folder added on disk meanwhile.
            Movie("m1", "Gamma", "c.avi");
            // A rescan picks up the Gamma folder created after the list was shown.
            HelperDataProvider.getDataStore().scanMoviesDetailsChanges();
            Ui.WaitFor(() => grid.Rows.Count == 2);
        }

        [Fact]
        public void RemoveOnANewListSavesNoPlaceholder()
        {
            // Saves an empty folder list so the editor opens with nothing to remove.
            HelperDataProvider.getDataStore().updateMoviesFolder(new string[0].GetEnumerator());
            WinDisplayControllor.ShowMovieDefineMovieWin();
            FormDefineMovieLocation define = Main.MdiChildren.OfType<FormDefineMovieLocation>().Single();
            Ui.Find<Button>(define, "movieDefRemove").PerformClick();
            // Remove on an empty list leaves the saved folder names empty.
            Assert.Equal("", Settings.Default.folderNames);
        }
    }
}
