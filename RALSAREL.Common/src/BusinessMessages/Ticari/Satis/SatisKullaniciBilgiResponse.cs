/*
 * Response that returns a list of ralsarel_view_satis_kalem_kullanici rows in KullaniciBilgi,
 * which is null until the server assigns it.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContractAttribute]
    public class SatisKullaniciBilgiResponse : BaseBusinessResponse
    {
        [DataMemberAttribute]
        public List<ralsarel_view_satis_kalem_kullanici> KullaniciBilgi { get; set; }
    }
}
