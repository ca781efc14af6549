/*
 * Data contract request pairing a list of integer ids with one boolean Yazdirildi value shared by
 * all of them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Common.QRKod
{
    [DataContract]
    public class QrCodePassiveYazdirildiUpdateRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<int> IdList { get; set; }
        [DataMember]
        public bool Yazdirildi { get; set; }
    }
}
