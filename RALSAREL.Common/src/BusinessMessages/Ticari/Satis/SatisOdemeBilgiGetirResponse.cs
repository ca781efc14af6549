/*
 * Response that returns OdemeBilgi, a list of ralsarel_tbl_cari_hareket_v2 rows, which is null
 * unless the server assigns it.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContractAttribute]
    public class SatisOdemeBilgiGetirResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_cari_hareket_v2> OdemeBilgi { get; set; }  
    }
}
