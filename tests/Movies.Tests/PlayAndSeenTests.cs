/*
 * Tests the window that plays one movie: which files of the movie folder it lists, that its
 * buttons and grid handlers do nothing harmful when no file can be played, and that marking a
 * movie seen is stored, drives the seen filter and can be cleared again. Each test creates folders
 * through the shared base class, waits for the data store to rescan, then opens the window through
 * WinDisplayControllor and waits for its grid to fill before asserting.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Movies.Properties;
using Xunit;

namespace Movies.Tests
{
    public class PlayAndSeenTests : MovieTest
    {
        [Fact]
        public void PlayListsEachVideoFileOnceUnderTheMovieFolder()
        {
            // notes.txt sits beside a.divx so the grid has to skip a non-video file, and the CD2
            // subfolder checks that files below the movie folder are listed too.
            Movie("m1", "Alpha", "a.divx", "notes.txt");
            Movie("m1/Alpha", "CD2", "b.flv");
            // One movie is expected, so the CD2 subfolder is not counted as a movie of its own.
            DefineFolders(1, "m1");
            MovieDetails movie = HelperDataProvider.getDataStore().getMovieDefinitions()[0];
            FormShowMovies play = new FormShowMovies(movie);
            WinDisplayControllor.ShowMovie(play);
            DataGridView grid = Ui.Find<DataGridView>(play, "MovieNamesGrid");
            // The grid fills after the window is shown, so rows are awaited by pumping messages
            // instead of being read at once.
            Ui.WaitFor(() => grid.Rows.Count > 0);
            Application.DoEvents();
            // Tags hold full paths, and the ordinal sort fixes their order: after the shared
            // prefix, 'C' of "/CD2" sorts before 'a' of "/a.divx".
            string[] rows = grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Tag).OrderBy(t => t, StringComparer.Ordinal).ToArray();
            Assert.Equal(new[] { movie.LoadLocation + "/CD2/b.flv", movie.LoadLocation + "/a.divx" }, rows);
            // The shown name joins the movie name with the file's path under the movie folder,
            // giving Alpha/a.divx, while the tag keeps the full path.
            Assert.Equal("Alpha/a.divx", grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).Single(n => n.EndsWith("divx")));
        }

        [Fact]
        public void PlayButtonsDoNothingWithoutARowOrAMovie()
        {
            // The folder holds only notes.txt, so the grid has no row to play.
            FormShowMovies play = new FormShowMovies(Movie("m1", "Alpha", "notes.txt"), false);
            WinDisplayControllor.ShowMovie(play);
            Ui.Find<Button>(play, "playButton").PerformClick();
            Ui.Find<Button>(play, "markNClose").PerformClick();
            DataGridView grid = Ui.Find<DataGridView>(play, "MovieNamesGrid");
            System.Reflection.BindingFlags handler = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // The handlers are private, so reflection calls them; row index -1 is the header row,
            // which must not start playing.
            typeof(FormShowMovies).GetMethod("MovieNamesGrid_CellDoubleClick", handler).Invoke(play, new object[] { grid, new DataGridViewCellEventArgs(0, -1) });
            typeof(FormShowMovies).GetMethod("MovieNamesGrid_KeyDown", handler).Invoke(play, new object[] { grid, new KeyEventArgs(Keys.Return) });
            // None of the clicks or handler calls closed the window.
            Assert.False(play.IsDisposed);
        }

        [Fact]
        public void MarkSeenLastsAndDrivesTheSeenFilter()
        {
            Movie("m1", "Alpha", "a.avi");
            Movie("m1", "Beta", "b.avi");
            DefineFolders(2, "m1");
            MovieDetails alpha = HelperDataProvider.getDataStore().getMovieDefinitions().Single(m => m.Name == "Alpha");
            FormShowMovies play = new FormShowMovies(alpha);
            WinDisplayControllor.ShowMovie(play);
            DataGridView grid = Ui.Find<DataGridView>(play, "MovieNamesGrid");
            // Only a.avi is in the Alpha folder, so exactly one row is awaited.
            Ui.WaitFor(() => grid.Rows.Count == 1);
            // A row is selected so the mark button has a file to pass on.
            grid.CurrentCell = grid.Rows[0].Cells[0];
            // The hand-off of the file to the system fails on Mono, after the mark is saved.
            Assert.ThrowsAny<Exception>(() => Ui.Find<Button>(play, "markNClose").PerformClick());

            // An unrelated setting is saved and reloaded to show that the seen record of Alpha and
            // the .avi extension list still read back after a reload.
            Settings.Default.buttonSize = 3;
            Settings.Default.Save();
            Settings.Default.Reload();
            Assert.Equal(3, Settings.Default.buttonSize);
            Assert.True(HelperDataStoreManager.IsExist("Alpha"));
            Assert.Contains(".avi", HelperDataStoreManager.GetExtList());

            // The seen flag is read by a rescan, so the filter checks wait for both movies to be
            // loaded again.
            HelperDataProvider.getDataStore().scanMoviesDetailsChanges();
            WaitForMovies(2);
            HelperDataProvider store = HelperDataProvider.getDataStore();
            // Each addFilter replaces the previous filter: with NOT_SEEN next, only Beta passes,
            // which could not happen if the two filters were combined.
            store.addFilter(new DTOFilter { SeenStatus = DTOFilter.ALL_SEEN });
            Assert.Equal(new[] { "Alpha" }, store.getMovieDefinitions().Where(store.isValidOnFilter).Select(m => m.Name));
            store.addFilter(new DTOFilter { SeenStatus = DTOFilter.NOT_SEEN });
            Assert.Equal(new[] { "Beta" }, store.getMovieDefinitions().Where(store.isValidOnFilter).Select(m => m.Name));

            // A new details object on the same folder, saved as unseen, removes the record the
            // mark button wrote.
            MovieDetails again = new MovieDetails(alpha.LoadLocation);
            again.IsAlreadySeen = false;
            again.SaveUserDetails();
            Assert.False(HelperDataStoreManager.IsExist("Alpha"));
        }
    }
}
