/*
 * Carries the filter values for a listing answered by SatisIadeFaturaListelemeResponse: two ids, a
 * decimal amount range, an optional date range, two strings, an int IslemNo and a bool.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisIadeFaturaListelemeRequest : BaseBusinessRequest
    {
        [DataMember]
        public int CariID { get; set; }

        [DataMember]
        public int UrunId { get; set; }

        /// <summary>
        /// MaxToplamTutar and MinToplamTutar are non-nullable decimals, so unset bounds arrive as
        /// 0.
        /// </summary>
        [DataMember]
        public decimal MaxToplamTutar { get; set; }

        [DataMember]
        public decimal MinToplamTutar { get; set; }

        /// <summary>
        /// The sale date bounds are nullable, unlike the amount bounds.
        /// </summary>
        [DataMember]
        public DateTime? SatisStartDate { get; set; }

        [DataMember]
        public DateTime? SatisEndDate { get; set; }

        [DataMember]
        public string Barkod { get; set; }

        [DataMember]
        public string SeriNo { get; set; }

        [DataMember]
        public int IslemNo { get; set; }

        [DataMember]
        public bool UtsBilgi { get; set; }
    }
}
