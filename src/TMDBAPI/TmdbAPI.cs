using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Serialization;

namespace TMDBAPI
{
    /// <summary>
    /// Searches the TMDB service for movies by name; the answer is the XML form that
    /// TmdbMovieSearchResult maps.
    /// </summary>
    public class TmdbAPI
    {
        /// <summary>
        /// {0} is the API key and {1} the escaped title.
        /// </summary>
        private const string MOVIE_SEARCH_URL =
              @"http://api.themoviedb.org/2.1/Movie.search/en/xml/{0}/{1}";

        private string apiKey;

        public TmdbAPI(string apiKey)
        {
            this.apiKey = apiKey;
        }

        /// <summary>
        /// Blocks the calling thread; returns an empty array when nothing matched, and network or
        /// XML errors propagate to the caller.
        /// </summary>
        public TmdbMovie[] MovieSearch(string title)
        {
            WebClient conn = new WebClient();
            XmlSerializer deserializer = new XmlSerializer(typeof(TmdbMovieSearchResult));

            byte[] response = conn.DownloadData(String.Format(MOVIE_SEARCH_URL,
                Uri.EscapeDataString(apiKey), Uri.EscapeDataString(title)));
            TextReader reader = new StringReader(Encoding.UTF8.GetString(response));

            TmdbMovieSearchResult searchResult = (TmdbMovieSearchResult)deserializer.Deserialize(reader);
            return searchResult.Movies ?? new TmdbMovie[0];
        }
    }

    /// <summary>
    /// The "OpenSearchDescription" root of a search answer, with the matches in its "movies"
    /// element.
    /// </summary>
    [XmlRoot("OpenSearchDescription")]
    public class TmdbMovieSearchResult
    {
        [XmlArray("movies")]
        [XmlArrayItem("movie")]
        public TmdbMovie[] Movies { get; set; }
    }
}
