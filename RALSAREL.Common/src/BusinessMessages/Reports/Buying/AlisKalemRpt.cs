/*
 * Defines two report queries and their responses. RptAlisKalemObjects filters by one product id
 * and a date range and returns ralsarel_view_rpt_alim_kalem rows. RptUrunselAlim takes two date
 * ranges, an ilk_urun to son_urun span, a recete_tipi string and three ids, and returns two
 * separate summary lists. Every property is a DataMember, so all of them go through DataContract
 * serialization.
 */
using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Reports.Buying
{    
    [DataContract]
    public class RptAlisKalemObjectsRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Plain int; an unset product id is sent as 0.
        /// </summary>
        [DataMember]
        public int urun_id { get; set; }
        [DataMember]
        public System.DateTime baslangic_tarihi { get; set; } 
        [DataMember]
        public System.DateTime bitis_tarihi { get; set; }

    }

    [DataContract]
    public class RptAlisKalemObjectsResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_rpt_alim_kalem> FaturaBilgi { get; set; }
    }

    
    /// <summary>
    /// Holds two separate date ranges, baslangic/bitis and vade_baslangic/vade_bitis, all
    /// non-nullable, so each unset bound goes out as DateTime.MinValue.
    /// </summary>
    [DataContract]
    public class RptUrunselAlimRequest : BaseBusinessRequest
    {
        [DataMember]
        public System.DateTime baslangic_tarihi { get; set; } 
        [DataMember]
        public System.DateTime bitis_tarihi { get; set; }
        [DataMember]
        public System.DateTime vade_baslangic_tarihi { get; set; }
        [DataMember]
        public System.DateTime vade_bitis_tarihi { get; set; }
        /// <summary>
        /// ilk_urun, son_urun and recete_tipi are strings and stay null when not set; the int ids
        /// below default to 0.
        /// </summary>
        [DataMember]
        public string ilk_urun { get; set; }
        [DataMember]
        public string son_urun { get; set; }
        [DataMember]
        public string recete_tipi { get; set; }
        [DataMember]
        public int firma_id { get; set; }
        [DataMember]
        public int urun_grup_id { get; set; }
        [DataMember]
        public int depo_id { get; set; }
    }

    [DataContract]
    public class RptUrunselAlimResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Two separate lists of different row types; nothing in these types ties their lengths or
        /// order together.
        /// </summary>
        [DataMember]
        public List<ralsarel_view_alis_ozet> AlisOzetBilgi { get; set; }

        [DataMember]
        public List<ralsarel_view_alis_ozet_miad> AlisOzetBilgiMiad { get; set; }
    }
}
