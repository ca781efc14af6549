/*
 * Request for login and logout information, keyed only by a processing date, with no user id.
 */
using RALSAREL.Common.BusinessMessages;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Kullanici
{
    [DataContract()]
    public class KullaniciGirisCikisBilgiRequest : BaseBusinessRequest
    {
        public DateTime IslemTarihi { get; set; }
    }
}
