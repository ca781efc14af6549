/*
 * Serializable wrapper holding a single string Id data member.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Commercial.Drug
{
    [DataContract]
    public class DrugItem
    {
         [DataMember]
        public string Id { get; set; }
    }
}
