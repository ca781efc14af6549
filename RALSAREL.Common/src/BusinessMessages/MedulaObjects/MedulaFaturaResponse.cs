/*
 * A data contract response that pairs a SatisFaturaInsertRequest with ralsarel_tbl_mustahzar_temel
 * rows in NotMatchedProducts.
 */
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaFaturaResponse : BaseBusinessResponse
    {
        [DataMember]
        public SatisFaturaInsertRequest SatisRequest { get; set; }
        [DataMember]
        public List<ralsarel_tbl_mustahzar_temel> NotMatchedProducts { get; set; }
    }
}
