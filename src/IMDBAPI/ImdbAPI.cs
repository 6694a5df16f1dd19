/*
 * Looks up one movie from a web service over HTTP, either by title with an optional year or by id,
 * and turns the XML reply into an ImdbMovie. Each lookup puts its values into a URL template,
 * downloads the reply with its own WebClient, decodes it as UTF-8 and deserializes it into an
 * ImdbMovieResult whose Movie is returned. No state is shared between calls. Network errors from
 * DownloadData and malformed XML from Deserialize propagate to the caller as exceptions.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Xml.Serialization;

namespace IMDBAPI
{
    public class ImdbAPI
    {
        /// <summary>
        /// {0} is the title and {1} the year; both are escaped first, so spaces or ampersands in a
        /// title stay part of the title.
        /// </summary>
        private const string NAME_SEARCH_URL =
              @"http://www.imdbapi.com/?r=XML&plot=full&t={0}&y={1}";

        /// <summary>
        /// {0} is the movie id, inserted as given without escaping.
        /// </summary>
        private const string ID_SEARCH_URL =
              @"http://www.imdbapi.com/?r=XML&plot=full&i={0}";

        public ImdbMovie GetMovieByName(string movieName)
        {
            // With no year given, the request is sent with y=0.
            return GetMovieByName(movieName, "0");
        }

        public ImdbMovie GetMovieByName(string movieName, string year)
        {
            using (WebClient conn = new WebClient())
            {
                XmlSerializer deserializer =
                      new XmlSerializer(typeof(ImdbMovieResult));

                byte[] response =
                      conn.DownloadData(String.Format(NAME_SEARCH_URL, Uri.EscapeDataString(movieName), Uri.EscapeDataString(year)));
                // The bytes are always decoded as UTF-8, whatever encoding the server declares.
                string xmlResponse = Encoding.UTF8.GetString(response);

                TextReader reader =
                      new StringReader(xmlResponse);

                ImdbMovieResult searchResult =
                      (ImdbMovieResult)deserializer.Deserialize(reader);

                return searchResult.Movie;
            }
        }



        public ImdbMovie GetMovieById(string movieId)
        {
            using (WebClient conn = new WebClient())
            {
                XmlSerializer deserializer =
                      new XmlSerializer(typeof(ImdbMovieResult));


                byte[] response =
                      conn.DownloadData(String.Format(ID_SEARCH_URL, movieId));
                string xmlResponse = Encoding.UTF8.GetString(response);

                TextReader reader =
                      new StringReader(xmlResponse);

                ImdbMovieResult searchResult =
                      (ImdbMovieResult)deserializer.Deserialize(reader);

                return searchResult.Movie;
            }
        }

    }
}
