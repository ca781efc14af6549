/*
 * Request that wraps a single ralsarel_tbl_satis_kurye record as Item, which is null unless it is
 * set.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContractAttribute]
    public class SatisKuryeInsertRequest : BaseBusinessRequest
    {
        [DataMember]
        public ralsarel_tbl_satis_kurye Item { get; set; }
    }
}
