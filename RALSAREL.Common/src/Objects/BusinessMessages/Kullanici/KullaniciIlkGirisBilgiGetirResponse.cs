/*
 * Response holding the user's first login date and time in a public DateTime field.
 */
using RALSAREL.Common.BusinessMessages;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Kullanici
{
    [DataContract()]
    public class KullaniciIlkGirisBilgiGetirResponse : BaseBusinessResponse
    {
        public DateTime KullaniciGirisTarih;
    }
}
