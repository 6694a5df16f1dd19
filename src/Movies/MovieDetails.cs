/*
 * Holds one movie's details, either merged from an ImdbMovie and a TmdbMovie or read back from a
 * details HTML file in a movie folder, and writes them out again as that file plus an optional
 * cover image. GetHTMLContent wraps each value in its own custom tag, and loadDetails reads the
 * values back through readElement by those tag names, so the tag names must match in both places.
 * The seen flag is cached from HelperDataStoreManager and written back by SaveUserDetails.
 * DTOFilter is a separate holder of filter criteria whose year pair is put in order whenever it is
 * read.
 */
namespace Movies
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.IO;
    using System.Xml;
    using IMDBAPI;
    using TMDBAPI;

    public class MovieDetails
    {
        /// <summary>
        /// The source records kept by the merge constructors; they are null on a folder-loaded
        /// object, which SaveToWithImage handles by building a temporary ImdbMovie from
        /// ImdbCoverURL.
        /// </summary>
        private ImdbMovie imdbMovieDetail;
        private TmdbMovie tmdbMovieDetail;

        /// <summary>
        /// Extra search candidates passed to the three-argument constructor; null on every other
        /// construction path.
        /// </summary>
        private List<String[]> searchResult = null;

        /// <summary>
        /// Set only by the IsAlreadySeen setter; it is what lets SaveUserDetails write anything at
        /// all.
        /// </summary>
        private bool isSeenStatusChanged;
        /// <summary>
        /// While false, isAlreadySeen is treated as stale and the next IsAlreadySeen read queries
        /// the data store.
        /// </summary>
        private bool hasUpdated = false;
        private bool isAlreadySeen;

        /// <summary>
        /// The DEF_ names are used only by ClearDetails, while saving, loading and the path
        /// properties use the OLD_ names, so ClearDetails removes both forms.
        /// </summary>
        private static string DEF_HTML_FILE = "MovieDetails.html";
        private static string DEF_COVER_FILE = "MovieCover.jpg";
        private static string OLD_HTML_FILE = "imdb_details.html";
        private static string OLD_COVER_FILE = "imdb_cover.jpg";

        /// <summary>
        /// LoadLocation must be set before Load because loadDetails builds HtmlLocation from it; a
        /// folder without a details file gets only Name, taken from the folder name.
        /// </summary>
        public MovieDetails(string loadURL)
        {
            this.LoadLocation = loadURL;
            this.Load();
        }

        public MovieDetails(ImdbMovie imdbMovie, TmdbMovie tmdbMovie, List<String[]> otherSearchResult)
        {
            // updateMovieDetails reads from both records, so passing a null for either throws a
            // NullReferenceException.
            this.updateMovieDetails(imdbMovie,tmdbMovie);
            this.searchResult = otherSearchResult;
        }

        public MovieDetails(ImdbMovie imdbMovie, TmdbMovie tmdbMovie)
        {
            this.updateMovieDetails(imdbMovie,tmdbMovie);
        }

        /// <summary>
        /// Copies the source values into the flat properties; Countries and Studios are not set
        /// here, so GetHTMLContent later prints an empty studio list.
        /// </summary>
        private void updateMovieDetails(ImdbMovie imdbMovie, TmdbMovie tmdbMovie)
        {
            this.imdbMovieDetail = imdbMovie;
            this.tmdbMovieDetail = tmdbMovie;

            this.ImdbID = imdbMovie.ImdbID;
            this.Name = imdbMovie.Name;
            this.Year = imdbMovie.Year;
            this.Rated = imdbMovie.Rated;
            this.Released = imdbMovie.Released;
            this.GenreList = imdbMovie.GenreList;
            this.Director = imdbMovie.Director;
            this.Writer = imdbMovie.Writer;
            this.Actors = imdbMovie.Actors;
            this.Plot = imdbMovie.Plot;
            this.ImdbCoverURL = imdbMovie.CoverURL;
            this.Runtime = imdbMovie.Runtime;
            this.ImdbRating = imdbMovie.Rating;
            this.ImdbVotes = imdbMovie.Votes;

            this.AlternativeName = tmdbMovie.AlternativeName;
            this.Budget = tmdbMovie.Budget;
            this.TmdbID = tmdbMovie.Id;
            this.Language = tmdbMovie.Language;
            this.TmdbRating = tmdbMovie.Rating;
            this.Revenue = tmdbMovie.Revenue;
            this.Trailer = tmdbMovie.Trailer;
        }

        /// <summary>
        /// The result of loadDetails is ignored because that method fills this same object in
        /// place.
        /// </summary>
        private void Load()
        {
            loadDetails(this);
        }

        /// <summary>
        /// Each of the four possible files is deleted only if it exists in LoadLocation, and the
        /// folder itself is left in place; paths here are joined with a forward slash.
        /// </summary>
        public void ClearDetails()
        {
            if (File.Exists(this.LoadLocation + "/" + DEF_HTML_FILE))
            {
                File.Delete(this.LoadLocation + "/" + DEF_HTML_FILE);
            }
            if (File.Exists(this.LoadLocation + "/" + OLD_HTML_FILE))
            {
                File.Delete(this.LoadLocation + "/" + OLD_HTML_FILE);
            }

            if (File.Exists(this.LoadLocation + "/" + DEF_COVER_FILE))
            {
                File.Delete(this.LoadLocation + "/" + DEF_COVER_FILE);
            }
            if (File.Exists(this.LoadLocation + "/" + OLD_COVER_FILE))
            {
                File.Delete(this.LoadLocation + "/" + OLD_COVER_FILE);
            }
        }

        /// <summary>
        /// Seen adds a record keyed by Name with UserRating and today's date, and unseen deletes
        /// the record for Name. Resetting hasUpdated makes the next IsAlreadySeen read come from
        /// the store again.
        /// </summary>
        public void SaveUserDetails()
        {
            /* save user details about this movie */
            if (this.isSeenStatusChanged)
            {
                if (this.IsAlreadySeen)
                {
                    this.hasUpdated = false;
                    DateTime _now = DateTime.Now;
                    // Month and day are not zero padded, so the fifth of the third month gives
                    // "3/5" after the year.
                    String dateString = _now.Year + "/" + _now.Month + "/" + _now.Day;
                    HelperDataStoreManager.AddSeenRecord(this.Name, this.UserRating, dateString);
                }
                else
                {
                    this.hasUpdated = false;
                    HelperDataStoreManager.DeleteSeenRecord(this.Name);
                }
            }
        }

        /// <summary>
        /// The first read asks HelperDataStoreManager whether a record exists for Name and caches
        /// the answer, so Name must already be set. A write overrides the cache and does not touch
        /// the store until SaveUserDetails runs.
        /// </summary>
        public bool IsAlreadySeen
        {
            get
            {
                if (!this.hasUpdated)
                {
                    this.isAlreadySeen = HelperDataStoreManager.IsExist(this.Name);
                    this.hasUpdated = true;
                }
                return this.isAlreadySeen;
            }
            set
            {
                this.isAlreadySeen = value;
                this.hasUpdated = true;
                this.isSeenStatusChanged = true;
            }
        }

        public String UserRating
        {
            get;
            set;
        }

        /// <summary>
        /// Writes into the current LoadLocation and fetches the cover as well only when
        /// DefSaveWithImage is true.
        /// </summary>
        public bool Save()
        {
            if (this.DefSaveWithImage)
            {
                return this.SaveToWithImage(this.LoadLocation);
            }
            else
            {
                return this.SaveTo(this.LoadLocation);
            }
        }

        /// <summary>
        /// LoadLocation is updated before the write, so HtmlLocation and LocalCoverLocation point
        /// at the new folder even if the write fails. Any write error goes to OmitWarning and is
        /// returned as false instead of being thrown.
        /// </summary>
        public bool SaveTo(string location)
        {
            this.LoadLocation = location;
            try
            {
                // The file name is the same one HtmlLocation reports, which is where loadDetails
                // looks for it.
                File.WriteAllText(this.LoadLocation + "\\" + OLD_HTML_FILE, GetHTMLContent(this).ToString());
            }
            catch (Exception _ex)
            {
                HelperContentProvider.OmitWarning(_ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The cover is downloaded only after the HTML has been written. A failed download returns
        /// false, but the HTML file stays on disk.
        /// </summary>
        public bool SaveToWithImage(string location)
        {
            this.LoadLocation = location;
            bool _saveResult = this.SaveTo(location);
            if (_saveResult)
            {
                // A folder-loaded object has no stored ImdbMovie, so one carrying only the cover
                // URL is created just to perform the download.
                try
                {
                    (this.imdbMovieDetail ?? new ImdbMovie { CoverURL = this.ImdbCoverURL }).DownloadCoverAt(this.LoadLocation + "\\" + OLD_COVER_FILE);
                }
                catch (Exception _ex)
                {
                    HelperContentProvider.OmitWarning(_ex);
                    return false;
                }
            }
            return _saveResult;
        }

        public List<String[]> SearchResult
        {
            get
            {
                return this.searchResult;
            }
        }

        /// <summary>
        /// The movie's folder. Every file path in this class is built from it.
        /// </summary>
        public String LoadLocation { get; set; }
        public bool DefSaveWithImage { get; set; }
        /// <summary>
        /// Both paths are recomputed on each read, so changing LoadLocation moves them; they join
        /// with a backslash.
        /// </summary>
        public string HtmlLocation { get { return this.LoadLocation + "\\" + OLD_HTML_FILE; } }
        public string LocalCoverLocation { get { return this.LoadLocation + "\\" + OLD_COVER_FILE; } }

        public string ImdbID { get; set; }
        public string Name { get; set; }
        public string Year { get; set; }
        public string Rated { get; set; }
        public string Released { get; set; }
        public string GenreList { get; set; }
        public string Director { get; set; }
        public string Writer { get; set; }
        public string Actors { get; set; }
        public string Plot { get; set; }
        public string ImdbCoverURL { get; set; }
        public string Runtime { get; set; }
        public string ImdbRating { get; set; }
        public string ImdbVotes { get; set; }

        //other.
        public String AlternativeName { get; set; }
        public String Budget { get; set; }
        /// <summary>
        /// Neither updateMovieDetails nor loadDetails sets Countries or Studios.
        /// </summary>
        public String[] Countries { get; set; }
        public int TmdbID { get; set; }
        public String Language { get; set; }
        public decimal TmdbRating { get; set; }
        public String Revenue { get; set; }
        public String[] Studios { get; set; }
        public String Trailer { get; set; }

        /// <summary>
        /// Left-pads non-empty votes with zeros to six characters. The loop bound uses the starting
        /// length, so "1,234" (length 5) runs once and becomes "01,234". Null, "N/A", blank values
        /// and values of six or more characters come back unchanged.
        /// </summary>
        private String correctVote(String vote)
        {
            if (vote != null && !vote.Trim().Equals("N/A") && !vote.Trim().Equals(""))
            {
                for (int i = vote.Length; i <= 5; i++)
                {
                    vote = "0" + vote;
                }
            }
            return vote;
        }

        /// <summary>
        /// Adds an hour part when only minutes are present, so "45 min" becomes "0 hr 45 min". "2
        /// hr 5 min", null and strings without " min" pass through unchanged.
        /// </summary>
        private String correctRuntime(String runtime)
        {
            if (runtime != null && runtime.IndexOf(" hr") == -1 && runtime.IndexOf(" min") > -1)
            {
                runtime = "0 hr " + runtime;
            }
            return runtime;
        }

        private String getActualValue(String value)
        {
            if (value == null)
            {
                return "";
            }
            return value;
        }

        /// <summary>
        /// Produces a fixed 17-slot row. Slot 12 is always empty, and slots 14 and 16 both hold the
        /// local cover path. Name in slot 0 is copied as it is and can be null; every other slot is
        /// turned into "" when null.
        /// </summary>
        public String[] GetMovieDetailsAsArray()
        {
            String[] movieDetailsStr = new String[17];
            movieDetailsStr[0] = this.Name;
            movieDetailsStr[1] = getActualValue(this.ImdbRating);
            // Votes are null-guarded first, so correctVote receives "" instead of null.
            movieDetailsStr[2] = correctVote(getActualValue(this.ImdbVotes));
            movieDetailsStr[3] = correctRuntime(getActualValue(this.Runtime));
            movieDetailsStr[4] = getActualValue(this.Year);
            movieDetailsStr[5] = getActualValue(this.Rated);
            movieDetailsStr[6] = getActualValue(this.GenreList);
            movieDetailsStr[7] = getActualValue(this.Director);
            movieDetailsStr[8] = getActualValue(this.Writer);
            movieDetailsStr[9] = getActualValue(this.Actors);
            movieDetailsStr[10] = getActualValue(this.Released);
            movieDetailsStr[11] = getActualValue(this.Plot);
            movieDetailsStr[12] = "";
            movieDetailsStr[13] = getActualValue(this.ImdbID);
            movieDetailsStr[14] = getActualValue(this.LocalCoverLocation);
            movieDetailsStr[15] = getActualValue(this.HtmlLocation);
            movieDetailsStr[16] = getActualValue(this.LocalCoverLocation);

            return movieDetailsStr;
        }

        /// <summary>
        /// The page is also the storage format: each value sits in its own tag (rating, votes,
        /// runtime, released, year, genre and so on), which readElement finds later. Because
        /// XmlDocument loads the file, any bare ampersand would make the load fail; here only some
        /// fields have their ampersands escaped.
        /// </summary>
        private static String GetHTMLContent(MovieDetails movieDetails)
        {
            StringBuilder details = new StringBuilder();
            details.Append("<html>");
            details.Append("\n<head>");
            // Name must be non-null here, or Replace throws before any content is built.
            details.Append("\n    <title>" + movieDetails.Name.Replace("&", "&amp;") + "</title>");
            details.Append("\n</head>");
            details.Append("\n<body>");
            details.Append("\n<table width=\"100%\" height=\"100%\">");
            details.Append("\n<tr>");
            details.Append("\n<td align=\"center\" valign=\"middle\">");
            details.Append("\n<table cellpadding=\"5\"><tr><td style=\"border-width:thin;border-style:solid;\">");
            details.Append("\n    <table cellspacing=\"0\" style=\"width:480\">");
            details.Append("\n        <tr>");
            details.Append("\n            <td colspan=\"5\" bgcolor=\"black\" align=\"center\" style=\"font-size:20;color:white;text-align:center\"><b>");
            details.Append("\n                " + movieDetails.Name.Replace("&", "&amp;") + "</b></td>");
            details.Append("\n        </tr>");

            details.Append("\n        <tr>");
            details.Append("\n            <td style=\"width:60\" valign=\"top\">");
            details.Append("\n                <b>Rating</b></td>");
            details.Append("\n            <td valign=\"top\">");
            details.Append("\n                <b>:</b><rating>" + movieDetails.ImdbRating + "</rating></td>");
            details.Append("\n            <td style=\"width:60\" valign=\"top\">");
            details.Append("\n                <b>Votes</b> </td>");
            details.Append("\n            <td valign=\"top\" style=\"width:150\">");
            details.Append("\n                <b>:</b><votes>" + movieDetails.ImdbVotes + "</votes></td>");
            details.Append("\n            <td rowspan=\"7\" style=\"width:100;text-align:right\" align=\"right\">");
            // The image uses the cover file's bare name, so it resolves against the folder the
            // page is saved in; the web cover URL is kept in a hidden input.
            details.Append("\n                <img id=\"poster\" alt=\"\" src=\"" + OLD_COVER_FILE + "\" height=\"200\" width=\"150\"/>");
            details.Append("<input type=\"hidden\" id=\"webPoster\" value=\"" + movieDetails.ImdbCoverURL + "\"/>");
            details.Append("</td>");
            details.Append("\n        </tr>");

            details.Append("\n        <tr>");
            details.Append("\n            <td valign=\"top\">");
            details.Append("\n                <b>Rated</b> </td>");
            details.Append("\n            <td valign=\"top\" colspan=\"3\">");
            details.Append("\n                <b>:</b><rated>" + movieDetails.Rated + "</rated></td>");
            details.Append("\n        </tr>");

            details.Append("\n        <tr>");
            details.Append("\n            <td valign=\"top\">");
            details.Append("\n                <b>Runtime</b> </td>");
            details.Append("\n            <td valign=\"top\" colspan=\"3\">");
            details.Append("\n                <b>:</b><runtime>" + movieDetails.Runtime + "</runtime></td>");
            details.Append("\n        </tr>");

            details.Append("\n        <tr>");
            details.Append("\n            <td valign=\"top\">");
            details.Append("\n                <b>Release</b> </td>");
            details.Append("\n            <td valign=\"top\" colspan=\"3\">");
            // The year follows the release date in square brackets and has its own tag, so
            // loadDetails reads the two values separately.
            details.Append("\n                <b>:</b><released>" + movieDetails.Released +
                           "</released> <span>[</span><year>" + movieDetails.Year + "</year><span>]</span></td>");
            details.Append("\n        </tr>");

            details.Append("\n        <tr>");
            details.Append("\n            <td valign=\"top\">");
            details.Append("\n                <b>Genre</b> </td>");
            details.Append("\n            <td valign=\"top\" colspan=\"3\">");
            details.Append("\n                <b>:</b><genre>" + movieDetails.getActualValue(movieDetails.GenreList).Replace("&", "&amp;") + "</genre></td>");
            details.Append("\n        </tr>");

            details.Append("\n        <tr>");
            details.Append("\n            <td valign=\"top\">");
            details.Append("\n                <b>Director</b> </td>");
            details.Append("\n            <td valign=\"top\" colspan=\"3\">");
            details.Append("\n                <b>:</b><director>" + movieDetails.getActualValue(movieDetails.Director).Replace("&", "&amp;") + "</director></td>");
            details.Append("\n        </tr>");

            details.Append("\n        <tr>");
            details.Append("\n            <td valign=\"top\">");
            details.Append("\n                <b>Studio</b> </td>");
            details.Append("\n            <td valign=\"top\" colspan=\"3\">");
            // A null Studios array prints as an empty field.
            details.Append("\n                <b>:</b><studio>" + String.Join(", ", movieDetails.Studios ?? new String[0]) + "</studio></td>");
            details.Append("\n        </tr>");

            details.Append("\n        <tr>");
            details.Append("\n            <td valign=\"top\">");
            details.Append("\n                <b>Writer</b></td>");
            details.Append("\n            <td valign=\"top\" colspan=\"3\">");
            details.Append("\n                <b>:</b><writer>" + movieDetails.getActualValue(movieDetails.Writer).Replace("&", "&amp;") + "</writer></td>");
            details.Append("\n        </tr>");

            details.Append("\n        <tr>");
            details.Append("\n            <td valign=\"top\">");
            details.Append("\n                <b>Actor</b></td>");
            details.Append("\n            <td valign=\"top\" colspan=\"4\">");
            details.Append("\n                <b>:</b><actors>" + movieDetails.getActualValue(movieDetails.Actors).Replace("&", "&amp;") + "</actors></td>");
            details.Append("\n        </tr>");

            details.Append("\n        <tr>");
            details.Append("\n            <td valign=\"top\">");
            details.Append("\n                <b>Plot</b></td>");
            details.Append("\n            <td valign=\"top\" colspan=\"4\" align=\"justify\" style=\"text-align:justify\">");
            details.Append("\n                <b>:</b><plot>" + movieDetails.getActualValue(movieDetails.Plot).Replace("&", "&amp;") + "</plot></td>");
            details.Append("\n        </tr>");

            details.Append("\n    </table>");
            details.Append("\n    </td></tr></table>");
            details.Append("\n</td>");
            details.Append("\n</tr>");
            // The id is placed in a hidden span, so it is stored in the file without being shown
            // on the page.
            details.Append("\n</table><span style=\"visibility:hidden\"><imdb_title>" + movieDetails.ImdbID + "</imdb_title></span>");
            details.Append("\n</body>");
            details.Append("\n</html>");

            return details.ToString();
        }

        /// <summary>
        /// Returns the same object filled from the file, or with only Name set when no file exists.
        /// A parse failure also sets Name from the folder but returns null.
        /// </summary>
        private static MovieDetails loadDetails(MovieDetails details)
        {
            if (!File.Exists(details.HtmlLocation))
            {
                // Path.GetFileName takes the last path segment; if LoadLocation ends in a
                // separator, that segment is an empty string.
                details.Name = HelperNameUtil.NormalizeMovieName(Path.GetFileName(details.LoadLocation));
                return details;
            }
            // FileShare.ReadWrite lets the open succeed even while another handle has the file
            // open for writing.
            FileStream fs = new FileStream(details.HtmlLocation, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            XmlDocument htmlDocument = new XmlDocument();
            // With no resolver, the parser does not fetch any external DTD or entity referenced by
            // the file.
            htmlDocument.XmlResolver = null;
            try
            {
                htmlDocument.Load(fs);
            }
            catch (Exception ex)
            {
                // An unreadable details file leaves the movie named from its folder, as with none.
                HelperContentProvider.OmitWarning(ex);
                fs.Close();
                details.Name = HelperNameUtil.NormalizeMovieName(Path.GetFileName(details.LoadLocation));
                return null;
            }

            // title is the first matching tag in the page, and InnerText returns the name with its
            // escaped ampersands turned back into plain ones.
            details.Name = readElement("title", htmlDocument);
            details.ImdbRating = readElement("rating", htmlDocument);
            details.ImdbVotes = readElement("votes", htmlDocument);
            details.Runtime = readElement("runtime", htmlDocument);
            details.Year = readElement("year", htmlDocument);
            details.Rated = readElement("rated", htmlDocument);
            details.GenreList = readElement("genre", htmlDocument);
            details.Director = readElement("director", htmlDocument);
            details.Writer = readElement("writer", htmlDocument);
            details.Actors = readElement("actors", htmlDocument);
            details.Plot = readElement("plot", htmlDocument);
            details.Released = readElement("released", htmlDocument);
            details.ImdbID = readElement("imdb_title", htmlDocument);
            fs.Close();

            return details;
        }

        /// <summary>
        /// Returns the text of the first element with that tag anywhere in the document, or "" when
        /// there is none, so a file missing a tag yields an empty field instead of an error.
        /// </summary>
        private static String readElement(String elementName, XmlDocument htmlDocument)
        {
            XmlNodeList list = htmlDocument.GetElementsByTagName(elementName);
            XmlElement element = (XmlElement)list[0];
            String result = "";
            if (element != null)
            {
                result = element.InnerText;
            }

            return result;
        }
    }

    /// <summary>
    /// Filter criteria for a movie list. Values are stored as given, except the year pair, which
    /// the getters put in order.
    /// </summary>
    public class DTOFilter
    {
        public static int ALL = 0;
        public static int NOT_SEEN = 1;
        public static int ALL_SEEN = 2;

        private string m_title;
        private double m_ratingHigh;
        /// <summary>
        /// RatingLow starts at 10, while RatingHigh starts at 0.
        /// </summary>
        private double m_ratingLow = 10;
        private int m_releaseYear;
        private int m_tillYear;
        private string m_rate;
        private string m_director;
        private string m_cast;
        private string m_writer;
        private List<string> m_genre;
        private int m_seen = ALL;

        public String Title
        {
            get
            {
                return m_title;
            }
            set
            {
                m_title = value;
            }
        }

        public double RatingHigh
        {
            get
            {
                return m_ratingHigh;
            }
            set
            {
                m_ratingHigh = value;
            }
        }

        public double RatingLow
        {
            get
            {
                return m_ratingLow;
            }
            set
            {
                m_ratingLow = value;
            }
        }

        /// <summary>
        /// Reading this changes state: if the stored release year is the smaller one, the two years
        /// are swapped. Setting 1990 and then 2000 as TillYear makes ReleaseYear read 2000 and
        /// TillYear 1990.
        /// </summary>
        public int ReleaseYear
        {
            get
            {
                if (m_releaseYear < m_tillYear)
                {
                    int temp = m_releaseYear;
                    m_releaseYear = m_tillYear;
                    m_tillYear = temp;
                }
                return m_releaseYear;
            }
            set
            {
                m_releaseYear = value;
            }
        }

        /// <summary>
        /// Does the same swap, and when TillYear is 0 it copies ReleaseYear into it. So ReleaseYear
        /// 1995 with TillYear 0 reads as 1995 for both, while TillYear 2000 with ReleaseYear 0
        /// swaps into ReleaseYear and leaves TillYear reading 0.
        /// </summary>
        public int TillYear
        {
            get
            {
                if (m_releaseYear < m_tillYear)
                {
                    int temp = m_releaseYear;
                    m_releaseYear = m_tillYear;
                    m_tillYear = temp;
                }
                else if (m_tillYear == 0)
                {
                    m_tillYear = m_releaseYear;
                }
                return m_tillYear;
            }
            set
            {
                m_tillYear = value;
            }
        }

        private void understandYearRange()
        {
        }

        public string Rate
        {
            get
            {
                return m_rate;
            }
            set
            {
                m_rate = value;
            }
        }

        public string Director
        {
            get
            {
                return m_director;
            }
            set
            {
                m_director = value;
            }
        }

        /// <summary>
        /// Write-only; the value is read back only through GetCast.
        /// </summary>
        public string Cast
        {
            set
            {
                m_cast = value;
            }
        }

        /// <summary>
        /// Splits on commas without trimming, so "A, B" gives "A" and " B". Returns null when no
        /// cast was set.
        /// </summary>
        public string[] GetCast()
        {
            if (m_cast != null)
            {
                return m_cast.Split(',');
            }
            return null;
        }

        public string Writer
        {
            set
            {
                m_writer = value;
            }
        }

        /// <summary>
        /// Splits on commas without trimming, the same way GetCast does, and returns null when no
        /// writer was set.
        /// </summary>
        public string[] GetWriter()
        {
            if (m_writer != null)
            {
                return m_writer.Split(',');
            }
            return null;
        }

        public List<string> Genre
        {
            get
            {
                return m_genre;
            }
            set
            {
                m_genre = value;
            }
        }

        /// <summary>
        /// Starts at ALL, and the setter accepts any int, not only the three constants above.
        /// </summary>
        public int SeenStatus
        {
            get
            {
                return m_seen;
            }
            set
            {
                m_seen = value;
            }
        }
    }
}
