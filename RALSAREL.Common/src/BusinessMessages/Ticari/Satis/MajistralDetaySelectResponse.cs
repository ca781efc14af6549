/*
 * Returns three parts: one ralsarel_tbl_majistral_bilgi record in MajistralDetay, a list of
 * ralsarel_tbl_majistral_hammadde rows, and ralsarel_tbl_satis_fatura_kalem rows in
 * MajistralIlacList.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class MajistralDetaySelectResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_majistral_bilgi MajistralDetay { get; set; }
        [DataMember]
        public List<ralsarel_tbl_majistral_hammadde> MajistralHammaddeList { get; set; }
        [DataMember]
        public List<ralsarel_tbl_satis_fatura_kalem> MajistralIlacList { get; set; }        
    }
}
