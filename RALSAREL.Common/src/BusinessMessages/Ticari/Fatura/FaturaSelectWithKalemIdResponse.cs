/*
 * Data-contract response returning a single ralsarel_tbl_fatura record as SelectedFatura, or null
 * if none is assigned.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class FaturaSelectWithKalemIdResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_fatura SelectedFatura { get; set; }
    }
}
