/*
 * Data contract request holding both a single urun_id and a urunIdList, plus an etkinMaddeIdList,
 * a date range, several integers and a flag. The two dates are non-nullable, so unset ones
 * serialize as DateTime.MinValue; the lists default to null and the integers to 0.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class PatientProductSelectFilteredRequest : BaseBusinessRequest
    {
        [DataMember]
        public int hasta_id { get; set; }
        [DataMember]
        public int urun_id { get; set; }
        [DataMember]
        public List<int> urunIdList { get; set; }
        [DataMember]
        public List<int> etkinMaddeIdList { get; set; }
        [DataMember]
        public DateTime baslangic_tarihi { get; set; }
        [DataMember]
        public DateTime bitis_tarihi { get; set; }
        [DataMember]
        public int rapor { get; set; }
        [DataMember]
        public bool pasif_hastalar_dahil_et { get; set; }
        [DataMember]
        public int musteri_grup_id { get; set; }
    }
}
