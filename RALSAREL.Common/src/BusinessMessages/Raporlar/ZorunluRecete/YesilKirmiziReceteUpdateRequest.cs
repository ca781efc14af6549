/*
 * Request carrying one ralsarel_tbl_satis_fatura_kalem entity in YesilKirmiziUpdatedRecete, marked
 * DataMember. It is null until set.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar.ZorunluRecete
{
    [DataContract]
    public class YesilKirmiziReceteUpdateRequest : BaseBusinessRequest
    {
        [DataMember]
        public ralsarel_tbl_satis_fatura_kalem YesilKirmiziUpdatedRecete { get; set; }
    }
}
