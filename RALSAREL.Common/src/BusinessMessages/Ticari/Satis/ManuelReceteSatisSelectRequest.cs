/*
 * Holds the query values for ManuelReceteSatisSelectResponse: a hastaId, an optional date range
 * and the manuelReceteler flag.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class ManuelReceteSatisSelectRequest : BaseBusinessRequest
    {
        [DataMember]
        public int hastaId { get; set; }
        /// <summary>
        /// Both bounds are nullable, so either side may be sent as null instead of a date.
        /// </summary>
        [DataMember]
        public DateTime? baslangicTarih { get; set; }
        [DataMember]
        public DateTime? bitisTarih { get; set; }
        [DataMember]
        public bool manuelReceteler { get; set; }
    }
}
