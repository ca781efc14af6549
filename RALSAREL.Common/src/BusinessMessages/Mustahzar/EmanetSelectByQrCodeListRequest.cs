/*
 * Request carrying two separate string lists, BarkodList and SeriNoList; nothing here checks them
 * for null, empty or matching lengths.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class EmanetSelectByQrCodeListRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<string> BarkodList { get; set; }

        [DataMember]
        public List<string> SeriNoList { get; set; }
    }
}
