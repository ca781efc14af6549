/*
 * Defines a row type for yazar kasa fis report data and a request that carries an IslemIdList, an
 * int IslemTuru and an Aciklama string. Every property in both types carries DataMember, yet
 * neither type carries DataContract.
 */
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
    /// <summary>
    /// Plain row with no logic. veresiye is a string rather than a bool, and toplu_satis_id and
    /// cari_id are ints that default to 0 when unset.
    /// </summary>
    public class ralsarel_report_yazar_kasa_fis_rapor
    {
        [System.Runtime.Serialization.DataMember]
        public int id { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string kullanici_adi { get; set; }
        [System.Runtime.Serialization.DataMember]
        public DateTime satis_tarih { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string hasta_adi { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string islem_no { get; set; }
        [System.Runtime.Serialization.DataMember]
        public decimal toplam_brut_fiyat { get; set; }
        [System.Runtime.Serialization.DataMember]
        public decimal fis_kesilecek_tutar { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string veresiye { get; set; }
        [System.Runtime.Serialization.DataMember]
        public int toplu_satis_id { get; set; }
        [System.Runtime.Serialization.DataMember]
        public int cari_id { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string aciklama { get; set; }
    }
    public class YazarKasaFisBasimInsertObjectsRequest : BaseBusinessRequest
    {
        /// <summary>
        /// IslemIdList starts null, since nothing in this type creates it. IslemTuru defaults to 0.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<int> IslemIdList { get; set; }
        [System.Runtime.Serialization.DataMember]
        public int IslemTuru { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string Aciklama { get; set; }
    }
}
