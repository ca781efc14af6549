/*
 * Response holding a list of ralsarel_tbl_sayim_alt_sayim rows in AltSayimListe, which is null
 * until a handler assigns it.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class AltSayimSelectAllResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_sayim_alt_sayim> AltSayimListe { get; set; }
    }
}
