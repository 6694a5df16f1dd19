using System;
using System.Windows.Forms;

namespace Movies
{
    /// <summary>
    /// Opens every window of the program as a child of the main window, keeps at most one of each
    /// movie view and brings an open one to the front.
    /// </summary>
    static class WinDisplayControllor
    {
        private static FormMovieShelve movieShelve;
        private static FormDisplayMoviesInList movieList;
        private static FormDefineMovieLocation defineMovieLocation;
        private static FormDownloadDetails downloadDetails;

        public static Form MDIParent { get; set; }

        private static bool isOpen(Form form)
        {
            return form != null && !form.IsDisposed;
        }

        private static void showChild(Form form)
        {
            form.MdiParent = MDIParent;
            form.Show();
            form.BringToFront();
        }

        public static void ShowMovieDefineMovieWin()
        {
            if (!isOpen(defineMovieLocation))
                defineMovieLocation = new FormDefineMovieLocation();
            showChild(defineMovieLocation);
        }

        /// <summary>
        /// Reloads the open movie views; from another thread it is handed to the main window's
        /// thread.
        /// </summary>
        public static void ApplyChangesOnLoadedWin()
        {
            if (MDIParent != null && !MDIParent.IsDisposed && MDIParent.InvokeRequired)
            {
                MDIParent.BeginInvoke(new MethodInvoker(ApplyChangesOnLoadedWin));
                return;
            }
            if (isOpen(movieShelve))
                movieShelve.LoadMovies();
            if (isOpen(movieList))
                movieList.LoadMovies();
        }

        /// <summary>
        /// At start (false) the Quick Start shows only until it has been shown once; from the Help
        /// menu (true) it always shows. It stays above the main window rather than inside it.
        /// </summary>
        public static void ShowQuickStart(bool always)
        {
            if (!always)
            {
                if (Properties.Settings.Default.quickStartShown)
                    return;
                Properties.Settings.Default.quickStartShown = true;
                Properties.Settings.Default.Save();
            }
            new FormQuickStart().Show(MDIParent);
        }

        public static void ShowDefaultMovieWin()
        {
            if (Properties.Settings.Default.defaultDisplay == 0)
                ShowMovieShelve();
            else
                ShowMovieList();
        }

        public static void ShowMovieShelve()
        {
            if (!isOpen(movieShelve))
                movieShelve = new FormMovieShelve();
            else
                movieShelve.LoadMovies();
            showChild(movieShelve);
        }

        public static void ShowMovieList()
        {
            if (!isOpen(movieList))
                movieList = new FormDisplayMoviesInList();
            showChild(movieList);
        }

        public static void ShowDataStoreWin()
        {
            new FormDataStoreLocation().ShowDialog(MDIParent);
        }

        public static void ShowDetailsDownloadWin()
        {
            if (!isOpen(downloadDetails))
                downloadDetails = new FormDownloadDetails();
            showChild(downloadDetails);
        }

        public static void ShowChangeName()
        {
            new FormNameInputWin(true).ShowDialog(MDIParent);
        }

        public static void ShowFileMovement(System.Collections.Generic.List<String[]> sources, bool move)
        {
            showChild(new FormFileMovement(sources, move));
        }

        public static void ShowMovie(Form playMovie)
        {
            showChild(playMovie);
        }

        public static void DisplayDialog(String message)
        {
            DisplayDialog(message, true);
        }

        /// <summary>
        /// isInformation false shows the message as a warning.
        /// </summary>
        public static void DisplayDialog(String message, bool isInformation)
        {
            MessageBox.Show(MDIParent, message, "Movie Manager",
                MessageBoxButtons.OK, isInformation ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }
    }
}
