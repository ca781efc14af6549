/*
 * Returns FaturaList, a list of ralsarel_tbl_satis_fatura records, for the SatisFaturaId in
 * SatisPosFaturaGetirRequest.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisPosFaturaGetirResponse : BaseBusinessResponse
    {
        [DataMember]
        public System.Collections.Generic.List<ralsarel_tbl_satis_fatura> FaturaList { get; set; }
    }
}
