/*
 * A data contract whose two string members serialize under the camel-case names lastEditTime and
 * sandboxContent.
 */
using System.Runtime.Serialization;
namespace CostSys.Bussiness.Entities
{
    [DataContract]
    public class SandboxStory
    {
        [DataMember(Name = "lastEditTime")]
        public string LastEditTime { get; set; }
        [DataMember(Name = "sandboxContent")]
        public string SandboxContent { get; set; }

    }
}
