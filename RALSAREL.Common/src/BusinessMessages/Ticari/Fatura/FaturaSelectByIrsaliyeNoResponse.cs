/*
 * Data-contract response holding one ralsarel_tbl_fatura as SelectedFatura, which is null when
 * nothing is assigned.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class FaturaSelectByIrsaliyeNoResponse : BaseBusinessResponse
    {
        [DataMember]
        public  ralsarel_tbl_fatura SelectedFatura { get; set; }
    }
}
