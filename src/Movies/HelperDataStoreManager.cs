using System;
using System.Collections;
using System.Collections.Generic;

using Movies.Properties;

namespace Movies
{
    /// <summary>
    /// Keeps what the user records about movies between runs: the seen records, a DTOWatchStatus
    /// per movie name in Settings.alreadyWatched, and the list of video file endings.
    /// </summary>
    class HelperDataStoreManager
    {
        private static Hashtable getSeenRecords()
        {
            if (Settings.Default.alreadyWatched == null)
            {
                Settings.Default.alreadyWatched = new Hashtable();
            }
            return Settings.Default.alreadyWatched;
        }

        public static void AddSeenRecord(String name, String rating, String date)
        {
            DTOWatchStatus status = new DTOWatchStatus();
            status.IsAlreadyWatched = true;
            status.LastWatchedDate = date;
            if (rating != null)
            {
                status.UserRating = rating;
            }
            getSeenRecords()[name] = status;
            Settings.Default.Save();
        }

        public static void DeleteSeenRecord(String name)
        {
            getSeenRecords().Remove(name);
            Settings.Default.Save();
        }

        public static bool IsExist(String name)
        {
            DTOWatchStatus status = getSeenRecords()[name ?? ""] as DTOWatchStatus;
            return status != null && status.IsAlreadyWatched;
        }

        /// <summary>
        /// The endings of Settings.ExtList, each once, in the order they are first listed.
        /// </summary>
        public static string[] GetExtList()
        {
            List<string> extList = new List<string>();
            foreach (string ext in Settings.Default.ExtList.Split(','))
            {
                if (!extList.Contains(ext))
                {
                    extList.Add(ext);
                }
            }
            return extList.ToArray();
        }
    }
}
