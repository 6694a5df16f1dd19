/*
 * Holds a user's watch state for one movie as a serializable record: whether it was watched, the
 * last watched date as text and the user's rating as text. Each property only reads and writes its
 * public backing field.
 */
using System;

namespace Movies
{
    [Serializable]
    class DTOWatchStatus
    {
        public bool isAlreadyWatched_val = false;
        /// <summary>
        /// Empty until a date is set; kept as a string, so no date format is enforced.
        /// </summary>
        public String lastWatchedDate_val = "";
        /// <summary>
        /// The rating is text and starts as "0".
        /// </summary>
        public String userRating_val = "0";

        public bool IsAlreadyWatched
        {
            get
            {
                return isAlreadyWatched_val;
            }
            set
            {
                isAlreadyWatched_val = value;
            }
        }

        public String LastWatchedDate
        {
            get { return lastWatchedDate_val; }
            set { lastWatchedDate_val = value; }
        }

        public String UserRating
        {
            get
            {
                return userRating_val;
            }
            set
            {
                userRating_val = value;
            }
        }

    }
}
