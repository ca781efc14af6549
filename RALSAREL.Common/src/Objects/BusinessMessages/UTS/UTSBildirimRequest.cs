/*
 * Request naming one transaction by islem_id and islem_tipi, both int, so unset values arrive as
 * 0.
 */
using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.UTS
{
    [DataContract]
    public class UTSBildirimRequest : BaseBusinessRequest
    {
        [DataMember]
        public int islem_id { get; set; }
        [DataMember]
        public int islem_tipi { get; set; }
    }
}
