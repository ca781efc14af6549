/*
 * Response returning a list of ralsarel_view_karekod_bilgi rows in
 * StoktaOlmayipSayilmamisKarekodlar, the same view type the other karekod responses use.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class SayimStoktaOlmayanSayilmisKarekodlarResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_karekod_bilgi> StoktaOlmayipSayilmamisKarekodlar { get; set; }
    }
}
