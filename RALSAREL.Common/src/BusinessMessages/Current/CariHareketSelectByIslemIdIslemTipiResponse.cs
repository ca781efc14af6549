/*
 * Response message returning a list of ralsarel_tbl_cari_hareket_v2 rows in cariHareket, its only
 * data member.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class CariHareketSelectByIslemIdIslemTipiResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_cari_hareket_v2> cariHareket { get; set; }
    }
}
