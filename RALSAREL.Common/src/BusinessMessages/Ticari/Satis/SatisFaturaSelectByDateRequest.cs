/*
 * Carries a non-nullable BaslangicTarihi and BitisTarihi plus ReceteNoList, a list of strings.
 * SatisFaturaSelectByDateResponse returns two lists for them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisFaturaSelectByDateRequest : BaseBusinessRequest
    {
        [DataMember]
        public DateTime BaslangicTarihi { get; set; }
        [DataMember]
        public DateTime BitisTarihi { get; set; }
        [DataMember]
        public List<String> ReceteNoList { get; set; }
    }
}
