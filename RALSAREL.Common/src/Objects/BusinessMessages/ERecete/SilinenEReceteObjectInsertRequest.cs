/*
 * Request carrying one receteNo string as its only member, null until set.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.ERecete
{
    [DataContract]
    public class SilinenEReceteObjectInsertRequest : BaseBusinessRequest
    {
        [DataMember]
        public string receteNo { get; set; }
    }
}
