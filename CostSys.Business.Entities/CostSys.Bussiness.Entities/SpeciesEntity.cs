/*
 * Holds the same five strings as SpeciesEditEntity, but each member serializes under a camel-case
 * name, so a payload keyed as speciesName fills SpeciesName.
 */
using System.Runtime.Serialization;
namespace CostSys.Bussiness.Entities
{
    [DataContract]
    public class SpeciesEntity
    {
        [DataMember(Name = "speciesImg")]
        public string SpeciesImg { get; set; }
        [DataMember(Name = "speciesName")]
        public string SpeciesName { get; set; }
        [DataMember(Name = "speciesCategory")]
        public string SpeciesCategory { get; set; }
        [DataMember(Name = "speciesKeywords")]
        public string SpeciesKeywords { get; set; }
        [DataMember(Name = "speciesComment")]
        public string SpeciesComment { get; set; }
    }
}
