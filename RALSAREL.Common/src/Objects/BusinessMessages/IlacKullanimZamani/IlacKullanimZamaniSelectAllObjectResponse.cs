/*
 * Response listing ralsarel_tbl_ilac_kullanim_zamani rows, which stay null until assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.IlacKullanimZamani
{
    [DataContract]
    public class IlacKullanimZamaniSelectAllObjectResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_ilac_kullanim_zamani> IlacKullanimZamaniListesi { get; set; }
    }
}
