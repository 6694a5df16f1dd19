using System.Xml.Serialization;

namespace IMDBAPI
{
    /// <summary>
    /// The "root" element of an answer: it holds one "movie" element, or none when nothing matched.
    /// </summary>
    [XmlRoot("root")]
    public class ImdbMovieResult
    {
        [XmlElement("movie")]
        public ImdbMovie Movie { get; set; }
    }
}
