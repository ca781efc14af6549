/*
 * Serializable aggregate of one ralsarel_tbl_majistral_bilgi row and its list of
 * ralsarel_tbl_majistral_hammadde rows, so both travel in one message.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Commercial.Bill
{
    [DataContract]
    public class MajistralObject
    {
        [DataMember]
        public ralsarel_tbl_majistral_bilgi MajistralBilgi { get; set; }
        [DataMember]
        public List<ralsarel_tbl_majistral_hammadde> MajistralHammaddeList { get; set; }

    }
}
