/*
 * Shared setup for the UI tests: a local film server process reached through the default web
 * proxy, helpers that find controls and private fields and pump window messages while waiting, and
 * a base class that gives each test its own temporary movie tree, data store location and main
 * window. Tests run one at a time because they all write Settings.Default and use the store
 * returned by getDataStore.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Movies;
using Movies.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Movies.Tests
{
    /// <summary>
    /// Starts the stand-in film server of stubs/ once for the run and points the web proxy at it,
    /// as http_proxy does for the program.
    /// </summary>
    static class FilmServer
    {
        /// <summary>
        /// Null until the first Start, after which later calls return at once.
        /// </summary>
        private static Process server;

        public static void Start()
        {
            if (server != null)
                return;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the output folder to the first directory holding stubs/filmserver.py;
            // the process is started there so its relative script path resolves.
            while (!File.Exists(Path.Combine(dir, "stubs", "filmserver.py")))
                dir = Path.GetDirectoryName(dir);
            // Binding to port 0 lets the system pick a free port, which is read back and released
            // for the server to take.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = Process.Start(new ProcessStartInfo("python3", "stubs/filmserver.py " + port)
            {
                WorkingDirectory = dir,
                UseShellExecute = false
            });
            // The server is killed when the test process ends.
            AppDomain.CurrentDomain.ProcessExit += delegate { server.Kill(); };
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
            // Waits until the server accepts a TCP connection, so no request is sent before it
            // listens.
            Ui.WaitFor(delegate
            {
                try { new TcpClient("127.0.0.1", port).Close(); return true; }
                catch (SocketException) { return false; }
            });
        }
    }

    static class Ui
    {
        /// <summary>
        /// Pumps the window messages until the condition holds, as the program's message loop would.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int seconds = 30)
        {
            // The condition is checked before any pumping, so one that already holds returns at
            // once; otherwise it is polled every 20 ms until the deadline.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("condition not reached");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants by name; with no match the array is empty and reading index
            // 0 throws.
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static T Field<T>(object owner, string name)
        {
            // Reads a private instance field by name, reaching controls and state such as the
            // shown movie that tests cannot get otherwise.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Click(object owner, string button)
        {
            Field<Button>(owner, button).PerformClick();
        }
    }

    /// <summary>
    /// Gives each test its own movie folders and data store, no filter, and a main window as the
    /// MDI parent; everything is removed afterwards.
    /// </summary>
    public abstract class MovieTest : IDisposable
    {
        protected readonly string Root;
        protected readonly FormMainWindow Main;

        protected MovieTest()
        {
            // A unique temporary root per test keeps the movie folders and the store of one test
            // out of the next.
            Root = Path.Combine(Path.GetTempPath(), "movies-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Root);
            Settings.Default.dataStoreLocation = Path.Combine(Root, "store");
            Settings.Default.defaultStore = 1;
            Settings.Default.defaultDisplay = 0;
            // quickStartShown is true so no quick start opens over the tests, and addFilter(null)
            // drops a filter left by an earlier test.
            Settings.Default.quickStartShown = true;
            Settings.Default.alreadyWatched = null;
            HelperDataProvider.getDataStore().addFilter(null);
            // The main window is created after the settings so it starts with them.
            Main = new FormMainWindow();
            Main.Show();
            Application.DoEvents();
        }

        protected string Movie(string folder, string name, params string[] files)
        {
            string dir = Path.Combine(Root, folder, name);
            Directory.CreateDirectory(dir);
            foreach (string file in files)
                File.WriteAllText(Path.Combine(dir, file), file);
            return dir;
        }

        /// <summary>
        /// Saves the movie folders as Define Movie Directories does and waits for the rescan.
        /// </summary>
        protected void DefineFolders(int expectedMovies, params string[] folders)
        {
            // The folders are made absolute under Root in place, so the caller's array is changed.
            for (int i = 0; i < folders.Length; i++)
                folders[i] = Path.Combine(Root, folders[i]);
            HelperDataProvider.getDataStore().updateMoviesFolder(folders.GetEnumerator());
            WaitForMovies(expectedMovies);
        }

        protected void WaitForMovies(int count)
        {
            Ui.WaitFor(delegate
            {
                var movies = HelperDataProvider.getDataStore().getMovieDefinitions();
                // Both the count and the root are checked, so a list still holding movies from an
                // earlier test's folders does not end the wait.
                return movies.Count == count && movies.TrueForAll(m => m.LoadLocation.StartsWith(Root));
            });
        }

        public void Dispose()
        {
            // Owned forms are disposed before the main window, then the whole temporary tree is
            // deleted.
            foreach (Form form in Main.OwnedForms)
                form.Dispose();
            Main.Dispose();
            Directory.Delete(Root, true);
        }
    }
}
