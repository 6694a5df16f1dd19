/*
 * Cleans movie file names into readable titles and scores how closely two titles match.
 * NormalizeMovieName strips the folder, cuts the name at the earliest year or release tag found in
 * a cached delimiter list, turns separators into spaces and title-cases the rest. GetDegreeMatch
 * splits both titles into words and counts in-order word matches, with GetMatch also accepting
 * spelling and roman-numeral variants built by buildMatchList. The delimiter list is a static
 * field built on first use and shared by all later calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Movies
{
    class HelperNameUtil
    {
        private static int startYear = 1900;
        /// <summary>
        /// Fixed when the class is first used, so the year delimiters reach only that year.
        /// </summary>
        private static int endYear = DateTime.Now.Year;
        private static string spaceDashDotUnderscoreNText = "bluray,blueray,720p,X264,BPRip,BRRip,BDRip,DVDRip,CAM,HD,3D,DTS,XVID,HDTV,UNRATED,.avi,.mpg,.dat,.vob,.mkv,.mp4,_details";
        private static List<string> delimiter;

        /// <summary>
        /// Returns a score from 0 to 100: 0 when either input is null or blank, 100 when both are
        /// equal after trimming and lowercasing.
        /// </summary>
        public static double GetDegreeMatch(string input1, string input2)
        {
            if (input1 != null && input2 != null
                    && !input1.Trim().Equals("")
                    && !input2.Trim().Equals(""))
            {
                input1 = input1.Trim().ToLower();
                input2 = input2.Trim().ToLower();

                if (input1.Equals(input2)) {
                    return 100;
                }

                char[] splitChars = new char[] { ' ' };
                string[] setA = input1.Split(splitChars);
                string[] setB = input2.Split(splitChars);

                double countA = setA.Length;
                double countB = setB.Length;

                string[] biggerSet = setB;
                string[] smallerSet = setA;
                if (countA >= countB)
                {
                    biggerSet = setA;
                    smallerSet = setB;
                }


                // Ratio of word counts; 2 words against 3 gives 0.667.
                double lengthMatch = (double)smallerSet.Length / biggerSet.Length;
                // Starts at 1 and grows by one per word comparison, so the score divides matches
                // by comparisons plus one.
                int traversedIndex = 1;
                int prevOffset = -1;
                int nextOffset = 0;
                int matchingIndex = 0;
                for (int smi = 0; smi < smallerSet.Length; smi++)
                {
                    //to ensure the mathes are matching sequentially. 
                    //Otherwise do not count and update prev offset accordingly
                    if (nextOffset != 0 && nextOffset < prevOffset)
                    {
                        // The search start moves back to just after the first non-matching word
                        // recorded earlier, so words skipped over can still be matched by later
                        // words; index 0 can never be recorded because 0 means unset.
                        prevOffset = nextOffset;
                        nextOffset = 0;
                    }
                    // The search resumes after the last matched position; before the first match
                    // it starts at index 0 of the longer set.
                    for (int bi = prevOffset + 1; bi < biggerSet.Length; bi++)
                    {
                        traversedIndex++;
                        if (GetMatch(smallerSet[smi], biggerSet[bi]))
                        {
                            matchingIndex++;
                            prevOffset = bi;
                            break;
                        }
                        else if (nextOffset == 0)
                        {
                            nextOffset = bi;
                        }
                    }
                }

                if (traversedIndex <= 0)
                {
                    traversedIndex = 1;
                }

                // For "the matrix" against "the matrix reloaded": lengthMatch is 2/3, each word
                // matches on its first comparison so traversedIndex ends at 3 and matchingIndex at
                // 2, giving 2/3 × 2/3 × 100 ≈ 44.4.
                double traversedMatch = (double)matchingIndex / traversedIndex;
                double totalMatch = lengthMatch * traversedMatch;

                return totalMatch * 100;

            }
            return 0;
        }

        /// <summary>
        /// True when str2 equals str1 or one of its variants; variants are built only from str1 and
        /// comparison is case-sensitive, so GetMatch("iv", "4") is true but GetMatch("4", "iv") is
        /// false.
        /// </summary>
        private static bool GetMatch(string str1, string str2)
        {
            str1 = str1.Trim();
            str2 = str2.Trim();
            List<string> matchList = new List<string>();
            matchList.Add(str1);

            matchList = buildMatchList(str1, matchList);

            foreach (string str in matchList)
            {
                if (str2.Equals(str))
                {
                    return true;
                }
            }
            return false;

        }

        /// <summary>
        /// Each rule replaces every occurrence in the original input, not in earlier variants, so
        /// each variant differs by one rule; "iv" yields "eev", "ev", "i5", "4" and "1v", letting a
        /// roman numeral word match its digit. The patterns are lowercase, so they only hit
        /// lowercased input.
        /// </summary>
        private static List<string> buildMatchList(string input, List<string> inputList)
        {
            if (input.IndexOf("ee") > -1)
            {
                inputList.Add(input.Replace("ee", "i"));
            }
            if (input.IndexOf("i") > -1)
            {
                inputList.Add(input.Replace("i", "ee"));
            }
            if (input.IndexOf("a") > -1)
            {
                inputList.Add(input.Replace("a", "e"));
            }
            if (input.IndexOf("e") > -1)
            {
                inputList.Add(input.Replace("e", "a"));
            }
            if (input.IndexOf("vi") > -1)
            {
                inputList.Add(input.Replace("vi", "6"));
            }
            if (input.IndexOf("v") > -1)
            {
                inputList.Add(input.Replace("v", "5"));
            }
            if (input.IndexOf("iv") > -1)
            {
                inputList.Add(input.Replace("iv", "4"));
            }
            if (input.IndexOf("iii") > -1)
            {
                inputList.Add(input.Replace("iii", "3"));
            }
            if (input.IndexOf("ii") > -1)
            {
                inputList.Add(input.Replace("ii", "2"));
            }
            if (input.IndexOf("i") > -1)
            {
                inputList.Add(input.Replace("i", "1"));
            }


            return inputList;
        }

        /// <summary>
        /// For "C:\Movies\The.Matrix.1999.720p.mkv" the folder is dropped, ".1999" cuts the name to
        /// "The.Matrix", and the dot becomes a space, giving "The Matrix"; null gives an empty
        /// string.
        /// </summary>
        public static string NormalizeMovieName(string name)
        {
            if (name == null)
            {
                return "";
            }

            if (name.IndexOf('\\') > -1)
            {
                // Only backslash separators are stripped; a path with forward slashes keeps its
                // folders.
                name = name.Substring(name.LastIndexOf('\\') + 1);
            }

            int foundAt;
            string lowerName;
            foreach (string delm in GetValidDelimiter())
            {
                // Matching runs on a lowercased copy so tags match in any case, while the cut
                // keeps the original casing; since each cut keeps what precedes it, the name ends
                // at the earliest position where any delimiter occurs.
                lowerName = name.ToLower();

                if ((foundAt = lowerName.IndexOf(delm)) > -1)
                {
                    //for resizing name string
                    name = name.Substring(0, foundAt);
                }
            }

            name = name.Replace('_', ' ');
            name = name.Replace('-', ' ');
            name = name.Replace('.', ' ');
            name = name.Replace(':', ' ');
            name = name.Replace('?', ' ');

            // A single pass leaves some longer runs of spaces, but ToTitleCase drops the empty
            // pieces they produce.
            name = name.Replace("  ", " ");
            name = name.Trim();

            return ToTitleCase(name);
        }

        /// <summary>
        /// Uppercases the first character of each space-separated word and leaves the rest as is;
        /// empty pieces are skipped, so repeated spaces collapse to one.
        /// </summary>
        public static string ToTitleCase(string input)
        {
            char[] splitChars = new char[] { ' ' };
            string[] tempArray = input.Split(splitChars);
            StringBuilder strBuilder = new StringBuilder();
            foreach (string tmp in tempArray)
            {
                if (tmp.Length > 1)
                {
                    strBuilder.Append(tmp.Substring(0, 1).ToUpper() + tmp.Substring(1) + " ");
                }
                else if (tmp.Length == 1)
                {
                    strBuilder.Append(tmp.ToUpper() + " ");
                }
            }
            return strBuilder.ToString().Trim();
        }

        /// <summary>
        /// Built once and cached: each year from startYear to endYear and each tag get six forms,
        /// prefixed by "[", "(", space, ".", "_" or "-", so a tag only cuts where it starts after a
        /// separator.
        /// </summary>
        private static List<string> GetValidDelimiter()
        {
            if (delimiter == null)
            {
                delimiter = new List<string>();

                for (int year = startYear; year <= endYear; year++)
                {
                    delimiter.Add("[" + year);
                    delimiter.Add("(" + year);
                    delimiter.Add(" " + year);
                    delimiter.Add("." + year);
                    delimiter.Add("_" + year);
                    delimiter.Add("-" + year);
                }

                string[] frags = spaceDashDotUnderscoreNText.Split(",".ToCharArray());
                string frag;
                foreach (string word in frags)
                {
                    // Lowercased because the list is matched against a lowercased name.
                    frag = word.Trim().ToLower();
                    delimiter.Add("[" + frag);
                    delimiter.Add("(" + frag);
                    delimiter.Add(" " + frag);
                    delimiter.Add("." + frag);
                    delimiter.Add("_" + frag);
                    delimiter.Add("-" + frag);
                    // The bare fragment is kept only for the file endings and "_details", which
                    // follow the name directly, so a tag like "hd" or "cam" inside a word cuts
                    // nothing.
                    if (!Char.IsLetterOrDigit(frag, 0))
                        delimiter.Add(frag);
                }
            }
            return delimiter;
        }
    }
}
