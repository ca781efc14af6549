/*
 * Request with a start_date to end_date range, a kullanici_id and a gorev_tipi.
 */
using System;
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.GorevListesi
{
    [DataContract]
    public class GorevListesiObjectSelectRequest:BaseBusinessRequest
    {
        /// <summary>
        /// All four are non-nullable, so unset dates are DateTime.MinValue and unset ints are 0.
        /// </summary>
        [DataMember]
        public DateTime start_date { get; set; }

        [DataMember]
        public DateTime end_date { get; set; }

        [DataMember]
        public int kullanici_id { get; set; }

        [DataMember]
        public int gorev_tipi { get; set; }
    }
}
