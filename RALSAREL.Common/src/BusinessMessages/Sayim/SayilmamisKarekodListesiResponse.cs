/*
 * Response returning a list of ralsarel_view_karekod_bilgi rows in SayilmamisKarekodListesi; two
 * other Sayim responses use the same view type.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class SayilmamisKarekodListesiResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_karekod_bilgi> SayilmamisKarekodListesi { get; set; }
    }
}
