/*
 * Data-contract response holding one ralsarel_tbl_fatura as SelectedFatura, which stays null if
 * never assigned.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class FaturaSelectByFaturaNoResponse : BaseBusinessResponse
    {
        [DataMember]
        public  ralsarel_tbl_fatura SelectedFatura { get; set; }
    }
}
