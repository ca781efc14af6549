/*
 * Request of filter values: all but alacak_borc_tumu are nullable, so each can be left out as
 * null.
 */
using System;
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Current
{
    [DataContract]
    public class CariBakiyeFilteredRequest : BaseBusinessRequest
    {
        #region Properties

        [DataMember]
        public int? cari_id { get; set; }

        [DataMember]
        public int? cari_tip { get; set; }

        /// <summary>
        /// The one non-nullable filter, so it is sent as 0 when never assigned.
        /// </summary>
        [DataMember]
        public int alacak_borc_tumu { get; set; }

        [DataMember]
        public DateTime? hareketsiz_tarih { get; set; }

        /// <summary>
        /// min_tutar and max_tutar are independent nullable decimals; either can be null while the
        /// other is set.
        /// </summary>
        [DataMember]
        public decimal? min_tutar { get; set; }

        [DataMember]
        public decimal? max_tutar { get; set; }

        #endregion
    }
}
