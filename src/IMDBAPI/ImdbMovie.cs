using System.Net;
using System.Xml.Serialization;

namespace IMDBAPI
{
    /// <summary>
    /// Maps a "movie" element of the service's XML answer; every value is read from an attribute.
    /// </summary>
    [XmlType("movie")]
    public class ImdbMovie
    {
        [XmlAttribute("imdbID")]
        public string ImdbID { get; set; }

        [XmlAttribute("title")]
        public string Name { get; set; }

        [XmlAttribute("year")]
        public string Year { get; set; }

        [XmlAttribute("rated")]
        public string Rated { get; set; }

        [XmlAttribute("released")]
        public string Released { get; set; }

        [XmlAttribute("genre")]
        public string GenreList { get; set; }

        [XmlAttribute("director")]
        public string Director { get; set; }

        [XmlAttribute("writer")]
        public string Writer { get; set; }

        [XmlAttribute("actors")]
        public string Actors { get; set; }

        [XmlAttribute("plot")]
        public string Plot { get; set; }

        [XmlAttribute("poster")]
        public string CoverURL { get; set; }

        [XmlAttribute("runtime")]
        public string Runtime { get; set; }

        [XmlAttribute("imdbRating")]
        public string Rating { get; set; }

        [XmlAttribute("imdbVotes")]
        public string Votes { get; set; }

        /// <summary>
        /// Downloads the poster at CoverURL into the given file, blocking the caller; network
        /// errors propagate.
        /// </summary>
        public void DownloadCoverAt(string path)
        {
            using (WebClient conn = new WebClient())
            {
                conn.DownloadFile(CoverURL, path);
            }
        }
    }
}
