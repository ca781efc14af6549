/*
 * A data contract request carrying ReceteNoList as a string array rather than a List.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaKontrolReceteUyariSelectRequest : BaseBusinessRequest
    {
        [DataMember]
        public string[] ReceteNoList { get; set; }
    }
}
