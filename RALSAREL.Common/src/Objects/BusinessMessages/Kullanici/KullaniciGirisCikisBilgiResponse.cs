/*
 * Response listing login and logout records together with the processing date they were asked for.
 * Each GirisCikisBilgi row holds a date, entry and exit times of day as TimeSpan values, and a
 * decimal total.
 */
using RALSAREL.Common.BusinessMessages;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Kullanici
{
    [DataContract()]
    public class KullaniciGirisCikisBilgiResponse : BaseBusinessResponse
    {
        public List<GirisCikisBilgi> GirisCikisBilgi { get; set; }

        public DateTime IslemTarihi { get; set; }
    }

    [DataContract()]
    public class GirisCikisBilgi
    {
        public DateTime Tarih { get; set; }
        public TimeSpan GirisSaat { get; set; }
        public TimeSpan CikisSaat { get; set; }
        public decimal Toplam { get; set; }
    }
}
