using System.Xml.Serialization;

namespace TMDBAPI
{
    /// <summary>
    /// Maps one "person" element of a person search answer.
    /// </summary>
    [XmlType("person")]
    public class TmdbPerson
    {
        [XmlElement("id")]
        public int Id { get; set; }

        [XmlElement("name")]
        public string Name { get; set; }
    }
}
