/*
 * A data contract of five species strings; with no explicit names, its members serialize under
 * their exact property names, unlike SpeciesEntity.
 */
using System.Runtime.Serialization;
namespace CostSys.Bussiness.Entities
{
    [DataContract]
    public class SpeciesEditEntity
    {
        [DataMember]
        public string SpeciesImg { get; set; }
        [DataMember]
        public string SpeciesName { get; set; }
        [DataMember]
        public string SpeciesCategory { get; set; }
        [DataMember]
        public string SpeciesKeywords { get; set; }
        [DataMember]
        public string SpeciesComment { get; set; }
    }
}
