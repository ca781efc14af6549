/*
 * Per-product data contract, not derived from the base response, that combines a
 * ralsarel_tbl_sayim_urun_bilgi record with its karekod rows, a SistemKarekodlar list of qr rows,
 * and flat text, stock and price members. None of its members is computed from another here, so
 * the sender must fill each one.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class UrunBilgi
    {
        [DataMember]
        public ralsarel_tbl_sayim_urun_bilgi UrunSayimBilgi { get; set; }

        [DataMember]
        public List<ralsarel_view_sayim_karekod_bilgi> UrunSayimKarekodBilgi { get; set; }

        [DataMember]
        public List<ralsarel_tbl_qr_kod> SistemKarekodlar { get; set; }

        [DataMember]
        public string UrunAdi { get; set; }

        [DataMember]
        public string UrunBarkod { get; set; }

        [DataMember]
        public int MevcutSistemStok { get; set; }

        [DataMember]
        public int GirilenStok { get; set; }

        [DataMember]
        public int StokKarekodAdet { get; set; }

        [DataMember]
        public int SayimKarekodAdet { get; set; }

        [DataMember]
        public decimal PSFFiyat { get; set; }

        [DataMember]
        public decimal BirimMaliyet { get; set; }

        /// <summary>
        /// Stored as sent; this class does not compute it from BirimMaliyet and a stock figure.
        /// </summary>
        [DataMember]
        public decimal ToplamMaliyet { get; set; }

        [DataMember]
        public int UrunId { get; set; }

        /// <summary>
        /// Kept apart from UrunId above under its own wire name; neither one is set from the other.
        /// </summary>
        [DataMember]
        public int urun_id { get; set; }

        [DataMember]
        public decimal PsdToplam { get; set; }

    }
}
