/*
 * Binds the repeated name elements of an also_known_as XML element to Names.
 */
using System.Xml.Serialization;

namespace TMDBAPI
{
    [XmlType("also_known_as")]
    public class TmdbAlsoKnownAs
    {
        [XmlElement("name")]
        public string[] Names { get; set; }
    }
}
