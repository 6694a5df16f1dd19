/*
 * Starts the Windows Forms application from saved user settings. If the user opted into name
 * changes and both the first name and nickname are blank, the name input form runs first;
 * Application.Run blocks until it closes, and only then does the main window open.
 */
using System;
using System.Windows.Forms;

namespace Movies
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            string firstName = Properties.Settings.Default.firstName;
            string lastname = Properties.Settings.Default.lastName;
            string nickName = Properties.Settings.Default.nickName;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (Properties.Settings.Default.NameChangeInterest
                && firstName.Trim().Equals("") && nickName.Trim().Equals(""))
            {
                Application.Run(new FormNameInputWin(false));
            }
            Application.Run(new FormMainWindow());
        }
    }
}
