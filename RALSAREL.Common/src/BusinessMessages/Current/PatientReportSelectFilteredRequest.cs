/*
 * Request message filtering by a hasta_id, a list of group ids, a separate musteri_group_id, two
 * date ranges and a devam_goster flag.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class PatientReportSelectFilteredRequest : BaseBusinessRequest
    {
        [DataMember]
        public int hasta_id { get; set; }
        [DataMember]
        public List<int> group_id { get; set; }
        /// <summary>
        /// This rapbas range is separate from the baslangic and bitis range below. Both pairs are
        /// non-nullable, so an unset bound is DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime rapbas_baslangic_tarihi { get; set; }
        [DataMember]
        public DateTime rapbas_bitis_tarihi { get; set; }
        [DataMember]
        public DateTime baslangic_tarihi { get; set; }
        [DataMember]
        public DateTime bitis_tarihi { get; set; }
        [DataMember]
        public bool devam_goster { get; set; }
        [DataMember]
        public int musteri_group_id { get; set; }
    }
}
