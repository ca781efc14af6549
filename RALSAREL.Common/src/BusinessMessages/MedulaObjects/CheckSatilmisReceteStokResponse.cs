/*
 * Response that returns ralsarel_tbl_satis_fatura_kalem rows in SonucList, next to the members
 * inherited from BaseBusinessResponse.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class CheckSatilmisReceteStokResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_satis_fatura_kalem> SonucList { get; set; }
    }
}
