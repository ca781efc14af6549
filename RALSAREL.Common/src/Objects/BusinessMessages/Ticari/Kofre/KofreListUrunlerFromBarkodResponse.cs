/*
 * Response listing ralsarel_tbl_kofre_bilgi rows as a List, while KofreSelectResponse returns the
 * same row type as an array.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Kofre
{
    public class KofreListUrunlerFromBarkodResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_kofre_bilgi> KofreBilgi { get; set; }
    }
}
