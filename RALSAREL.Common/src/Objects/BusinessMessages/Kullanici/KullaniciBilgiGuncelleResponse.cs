/*
 * Response returning the user's ralsarel_tbl_kullanicilar row after an update, held in a public
 * field like the main-info response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Kullanici
{
    [DataContract()]
    public class KullaniciBilgiGuncelleResponse : BaseBusinessResponse
    {
        public ralsarel_tbl_kullanicilar KullaniciBilgi;
    }
}
