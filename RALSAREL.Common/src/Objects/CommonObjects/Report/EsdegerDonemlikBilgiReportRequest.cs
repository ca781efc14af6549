/*
 * Defines the request, response and grid shapes for a periodic report on esdeger groups. The
 * request bounds the period with StartDate and EndDate and narrows it by product rows and
 * EsGrupList keys. The response returns rpr_esdeger_grup_donemlik_bilgi rows. The grid type holds
 * one group and month with its product list and totals.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.CommonObjects.Report
{
    public class EsdegerDonemlikBilgiReportRequest : BaseBusinessRequest
    {
        [DataMember]
        public DateTime StartDate { get; set; }
        [DataMember]
        public DateTime EndDate { get; set; }
        [DataMember]
        public List<ralsarel_view_mustahzar_static_data> UrunListesi { get; set; }
        [DataMember]
        public List<string> EsGrupList { get; set; }
    }

    public class EsdegerDonemlikBilgiReportObjectResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<rpr_esdeger_grup_donemlik_bilgi> donemlikBilgi { get; set; }
    }

    /// <summary>
    /// One grid row per esgrup and cur_month. toplam_satis_adeti is a long while
    /// EsdegerStaticData.ToplamSatilanAdet is decimal, so summing product counts into it needs an
    /// explicit conversion.
    /// </summary>
    public class EsdegerDonemlikBilgiReportObjectGrid
    {
        [DataMember]
        public string esgrup { get; set; }
        [DataMember]
        public DateTime cur_month { get; set; }
        [DataMember]
        public decimal birimoran { get; set; }
        [DataMember]
        public List<EsdegerStaticData> UrunListesi { get; set; }
        [DataMember]
        public long toplam_satis_adeti { get; set; }
        [DataMember]
        public decimal toplam_satis_tutari { get; set; }
    }

    /// <summary>
    /// Plain per-product values for a grid row; unlike the other types here, it carries no
    /// DataMember attributes.
    /// </summary>
    public class EsdegerStaticData
    {
        public int UrunId { get; set; }
        public string UrunBarkod { get; set; }
        public string UrunAdi { get; set; }
        public int StokMiktari { get; set; }
        public decimal EczaneFiyat { get; set; }
        public decimal KamuFiyat { get; set; }
        public decimal BirimMaliyet { get; set; }
        public decimal Karlilik { get; set; }
        public decimal ToplamSatilanAdet { get; set; }
    }
}
