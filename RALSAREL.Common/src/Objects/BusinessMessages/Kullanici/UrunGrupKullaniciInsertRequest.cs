/*
 * Request assigning users to product groups, sent as a list of ralsarel_tbl_urun_grup_kullanici
 * link rows.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Kullanici
{
    [DataContract()]
    public class UrunGrupKullaniciInsertRequest : BaseBusinessRequest
    {
        public List<ralsarel_tbl_urun_grup_kullanici> UrunGrupKullanici { get; set; }
    }
}
