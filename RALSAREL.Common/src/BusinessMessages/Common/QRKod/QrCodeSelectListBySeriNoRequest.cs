/*
 * Data contract request carrying a list of strings, SeriNoList, null unless assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Common.QRKod
{
    [DataContract]
    public class QrCodeSelectListBySeriNoRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<string> SeriNoList { get; set; }
    }
}
