/*
 * Maps a "country" XML element whose name, code and url attributes fill the three properties when
 * read by XmlSerializer.
 */
using System.Xml.Serialization;

namespace TMDBAPI
{
    [XmlType("country")]
    public class TmdbCountry
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("code")]
        public string Code { get; set; }

        [XmlAttribute("url")]
        public string Url { get; set; }
    }
}
