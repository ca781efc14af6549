/*
 * A data contract response returning a list of ralsarel_tbl_medula_rapor_notu rows in the
 * singular-named RaporNotu.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaRaporNotSelectByRaporNoResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_medula_rapor_notu> RaporNotu { get; set; }
    }
}
