/*
 * Request message filtering by hasta_id, urun_id, a date range and an int rapor value. All members
 * are non-nullable, so unset ids arrive as 0 and unset dates as DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class PatientDrugSelectFilteredRequest : BaseBusinessRequest
    {
        [DataMember]
        public int hasta_id { get; set; }
        [DataMember]
        public int urun_id { get; set; }
        [DataMember]
        public DateTime baslangic_tarihi { get; set; }
        [DataMember]
        public DateTime bitis_tarihi { get; set; }
        [DataMember]
        public int rapor { get; set; }
    }
}
