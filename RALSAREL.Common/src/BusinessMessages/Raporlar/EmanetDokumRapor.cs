/*
 * Defines the filter request and the row-list response for the EmanetDokumRapor query: two date
 * ranges, three int ids and an EmanetKapandi flag go in, and ralsarel_view_emanet_dokum_rapor rows
 * come out.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
    [DataContract]
    public class EmanetDokumRaporSelectRequest : BaseBusinessRequest
    {
        /// <summary>
        /// All four bounds are non-nullable DateTime, so any bound a caller leaves unset is sent as
        /// DateTime.MinValue rather than as absent.
        /// </summary>
        [DataMember]
        public DateTime EmanetTarihBaslangis { get; set; }
        [DataMember]
        public DateTime EmanetTarihBitis { get; set; }
        [DataMember]
        public DateTime SatisTarihBaslangis { get; set; }
        [DataMember]
        public DateTime SatisTarihBitis { get; set; }
        /// <summary>
        /// Unset ids are sent as 0.
        /// </summary>
        [DataMember]
        public int HastaId { get; set; }
        [DataMember]
        public int UrunId { get; set; }
        [DataMember]
        public int EmanetiVerenId { get; set; }
        /// <summary>
        /// Nullable bool gives three states: true, false and null; null is what a caller gets by
        /// not setting it.
        /// </summary>
        [DataMember]
        public Nullable<bool> EmanetKapandi { get; set; }
    }

    /// <summary>
    /// Emanetlist is a DataMember, so serialization carries the report rows.
    /// </summary>
    [DataContract]
    public class EmanetDokumRaporSelectRespose : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_emanet_dokum_rapor> Emanetlist { get; set; } 
    }
}
