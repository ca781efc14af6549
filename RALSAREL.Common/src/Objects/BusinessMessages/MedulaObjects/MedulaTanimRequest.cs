/*
 * Request sending a list of barcodes and a list of Medula definition strings, both serialized as
 * data members.
 */
using RALSAREL.Common.BusinessMessages;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaTanimRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<string> BarkodListesi { get; set; }

        [DataMember]
        public List<string> MedulaTanimListesi { get; set; }
    }
}
