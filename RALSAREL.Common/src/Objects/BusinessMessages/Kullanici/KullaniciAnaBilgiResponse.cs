/*
 * Response holding one ralsarel_tbl_kullanicilar row for the requested user, exposed as a public
 * field rather than a property.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Kullanici
{
    [DataContract()]
    public class KullaniciAnaBilgiResponse : BaseBusinessResponse
    {
        public ralsarel_tbl_kullanicilar KullaniciBilgi;
    }
}
