/*
 * Sends FaturaBelgeNoList, a list of int numbers. The response returns an int list in
 * KayitEdilmemisFaturalar.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisFaturaCheckInsertedRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<int> FaturaBelgeNoList { get; set; }
    }
}
