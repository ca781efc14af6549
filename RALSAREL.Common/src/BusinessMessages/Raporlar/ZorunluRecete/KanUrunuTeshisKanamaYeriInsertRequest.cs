/*
 * Request carrying the values of one record: an int recete_id, the hasta_adi, tckn,
 * teshis_kanama_yeri, protokol_no and recete_turu strings, and recete_tarih. recete_tarih is the
 * only nullable value type, and recete_id defaults to 0 when not set.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar.ZorunluRecete
{
    [DataContract]
    public class KanUrunuTeshisKanamaYeriInsertRequest : BaseBusinessRequest
    {
        [DataMember]
        public int recete_id { get; set; }
        [DataMember]
        public string hasta_adi { get; set; }
        [DataMember]
        public string tckn { get; set; }
        [DataMember]
        public string teshis_kanama_yeri { get; set; }
        [DataMember]
        public DateTime? recete_tarih { get; set; }
        [DataMember]
        public string protokol_no { get; set; }
        [DataMember]
        public string recete_turu { get; set; }
    }
}
