/*
 * Returns KayitEdilmemisFaturalar, an int list that answers the FaturaBelgeNoList sent in
 * SatisFaturaCheckInsertedRequest.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisFaturaCheckInsertedResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<int> KayitEdilmemisFaturalar { get; set; }
    }
}
