/*
 * Holds one movie's details as 17 strings in fixed slots, read and written through named
 * properties and handed out whole by getDataArray. The array constructors copy values by position
 * and trim them, then normalise the vote count and runtime, and the Votes and Runtime setters
 * apply the same normalising.
 */
using System;


namespace Movies
{
    /// <summary>
    /// Represents the content of the movie
    /// Contains string array
    /// </summary>
    public class DTOMoviesDetails
    {
        /// <summary>
        /// Slot order: 0 Title, 1 Rating, 2 Votes, 3 Runtime, 4 Year, 5 Rated, 6 GenreList, 7
        /// Director, 8 Writer, 9 Actors, 10 Released, 11 Plot, 12 Studio, 13 IMDBTitle, 14
        /// ImageFile, 15 HTMLFile, 16 FolderLocation.
        /// </summary>
        private string[] details;

        public DTOMoviesDetails() { details = new string[17]; }
        public DTOMoviesDetails(string title, string fileName)
        {
            details = new string[17];
            this.Title = title;
            this.FolderLocation = fileName;
        }
        /// <summary>
        /// inputArray may hold at most 17 items, as more throw IndexOutOfRangeException; a null
        /// item throws here, while the next overload leaves that slot null.
        /// </summary>
        public DTOMoviesDetails(string[] inputArray)
        {
            int iCounter = 0;
            details = new string[17];
            foreach (String item in inputArray)
            {
                details[iCounter] = item.Trim();
                iCounter++;
            }
            correctVote();
            correctRuntime();
        }
        public DTOMoviesDetails(string[] inputArray, string fileLocation)
        {
            int iCounter = 0;
            details = new string[17];
            foreach (String item in inputArray)
            {
                if (item != null)
                    details[iCounter] = item.Trim();
                iCounter++;
            }
            correctVote();
            correctRuntime();
            // Set last, so it replaces any slot 16 value that came from the array.
            this.FolderLocation = fileLocation;
        }

        /// <summary>
        /// Left-pads with zeros to six characters, e.g. "1234" becomes "001234"; the bound comes
        /// from the length before padding, and null, "N/A", empty and longer values stay as they
        /// are.
        /// </summary>
        private void correctVote()
        {
            if ((this.Votes != null) && (!this.Votes.Trim().Equals("N/A") && !this.Votes.Trim().Equals("")))
            {
                for (int i = this.Votes.Length; i <= 5; i++)
                {
                    details[2] = "0" + details[2];
                }
            }
        }
        private void correctRuntime()
        {
            if (this.Runtime != null && this.Runtime.IndexOf(" hr") == -1 && this.Runtime.IndexOf(" min") > -1)
            {
                // Turns "45 min" into "0 hr 45 min"; this setter calls correctRuntime again, which
                // stops because " hr" is now present.
                this.Runtime = "0 hr " + this.Runtime;
            }
        }

        public string Title { get { return details[0]; } set { details[0] = value; } }
        public string Rating { get { return details[1]; } set { details[1] = value; } }
        public string Votes { get { return details[2]; } set { details[2] = value; correctVote(); } }
        public string Runtime { get { return details[3]; } set { details[3] = value; correctRuntime(); } }
        public string Year { get { return details[4]; } set { details[4] = value; } }
        public string Rated { get { return details[5]; } set { details[5] = value; } }
        public string GenreList { get { return details[6]; } set { details[6] = value; } }
        public string Director { get { return details[7]; } set { details[7] = value; } }
        public string Writer { get { return details[8]; } set { details[8] = value; } }
        public string Actors { get { return details[9]; } set { details[9] = value; } }
        public string Released { get { return details[10]; } set { details[10] = value.Trim(); } }
        public string Plot { get { return details[11]; } set { details[11] = value; } }
        public string Studio { get { return details[12]; } set { details[12] = value; } }


        public string IMDBTitle { get { return details[13]; } set { details[13] = value; } }
        public string ImageFile { get { return details[14]; } set { details[14] = value; } }
        public string HTMLFile { get { return details[15]; } set { details[15] = value; } }
        public string FolderLocation { get { return details[16]; } set { details[16] = value; } }

        /// <summary>
        /// Returns the internal array itself, so changes made to it change this object without the
        /// vote and runtime normalising.
        /// </summary>
        public string[] getDataArray()
        {
            return details;
        }

    }
}
