using System;


namespace Movies
{
    /// <summary>
    /// Represents the content of the movie
    /// Contains string array
    /// </summary>
    public class DTOMoviesDetails
    {
        private string[] retValue;

        /// <summary>
        /// Seventeen slots, one per property from Title at 0 to FolderLocation at 16.
        /// </summary>
        public DTOMoviesDetails() { retValue = new string[17]; }
        public DTOMoviesDetails(string title, string fileName)
        {
            retValue = new string[17];
            this.Title = title;
            this.FolderLocation = fileName;
        }
        /// <summary>
        /// More than 17 inputs throw IndexOutOfRangeException, and a null item throws on Trim.
        /// </summary>
        public DTOMoviesDetails(string[] inputArray)
        {
            int iCounter = 0;
            retValue = new string[17];
            foreach (String item in inputArray)
            {
                retValue[iCounter] = item.Trim();
                iCounter++;
            }
            correctVote();
            correctRuntime();
        }
        public DTOMoviesDetails(string[] inputArray, string fileLocation)
        {
            int iCounter = 0;
            retValue = new string[17];
            foreach (String item in inputArray)
            {
                // Null items are skipped but still use up their slot, so positions stay aligned
                // with the property indices.
                if (item != null)
                    retValue[iCounter] = item.Trim();
                iCounter++;
            }
            correctVote();
            correctRuntime();
            this.FolderLocation = fileLocation;
        }

        private void correctVote()
        {
            // Left-pads Votes with zeros to six characters so the strings sort in numeric order;
            // "1234" becomes "001234". Blank values and "N/A" are left as they are.
            if ((this.Votes != null) && (!this.Votes.Trim().Equals("N/A") && !this.Votes.Trim().Equals("")))
            {
                for (int i = this.Votes.Length; i <= 5; i++)
                {
                    retValue[2] = "0" + retValue[2];
                }
            }
        }
        private void correctRuntime()
        {
            // Gives minute-only runtimes an hour part, turning "95 min" into "0 hr 95 min"; values
            // that already contain " hr" are left alone.
            if (this.Runtime != null && this.Runtime.IndexOf(" hr") == -1 && this.Runtime.IndexOf(" min") > -1)
            {
                this.Runtime = "0 hr " + this.Runtime;
            }
        }

        public string Title { get { return retValue[0]; } set { retValue[0] = value; } }
        public string Rating { get { return retValue[1]; } set { retValue[1] = value; } }
        public string Votes { get { return retValue[2]; } set { retValue[2] = value; correctVote(); } }
        public string Runtime { get { return retValue[3]; } set { retValue[3] = value; correctRuntime(); } }
        public string Year { get { return retValue[4]; } set { retValue[4] = value; } }
        public string Rated { get { return retValue[5]; } set { retValue[5] = value; } }
        public string GenreList { get { return retValue[6]; } set { retValue[6] = value; } }
        public string Director { get { return retValue[7]; } set { retValue[7] = value; } }
        public string Writer { get { return retValue[8]; } set { retValue[8] = value; } }
        public string Actors { get { return retValue[9]; } set { retValue[9] = value; } }
        /// <summary>
        /// Trim throws if null is assigned.
        /// </summary>
        public string Released { get { return retValue[10]; } set { retValue[10] = value.Trim(); } }
        public string Plot { get { return retValue[11]; } set { retValue[11] = value; } }
        public string Studio { get { return retValue[12]; } set { retValue[12] = value; } }


        public string IMDBTitle { get { return retValue[13]; } set { retValue[13] = value; } }
        public string ImageFile { get { return retValue[14]; } set { retValue[14] = value; } }
        public string HTMLFile { get { return retValue[15]; } set { retValue[15] = value; } }
        public string FolderLocation { get { return retValue[16]; } set { retValue[16] = value; } }

        /// <summary>
        /// Returns the backing array itself, so writes to it change this object without the vote
        /// and runtime corrections being applied.
        /// </summary>
        public string[] getDataArray()
        {
            return retValue;
        }

    }
}
