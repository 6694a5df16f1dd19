using System.Xml.Serialization;

namespace TMDBAPI
{
    /// <summary>
    /// Maps one "movie" element of a search answer; the values are read from child elements.
    /// </summary>
    [XmlType("movie")]
    public class TmdbMovie
    {
        [XmlElement("id")]
        public int Id { get; set; }

        [XmlElement("name")]
        public string Name { get; set; }

        [XmlElement("alternative_name")]
        public string AlternativeName { get; set; }

        [XmlElement("imdb_id")]
        public string ImdbId { get; set; }

        [XmlElement("language")]
        public string Language { get; set; }

        [XmlElement("rating")]
        public decimal Rating { get; set; }

        [XmlElement("budget")]
        public string Budget { get; set; }

        [XmlElement("revenue")]
        public string Revenue { get; set; }

        [XmlElement("trailer")]
        public string Trailer { get; set; }
    }
}
