/*
 * Compares a product's stored pricing with incoming invoice values and derives the pharmacy price
 * difference. UrunEczaneFark wraps a ralsarel_view_mustahzar_static_data row in urun and exposes
 * its current price, kki, stock and pharmacy difference beside the incoming price and kki. Every
 * derived property reads urun, so reading one before urun is set throws a NullReferenceException.
 * The computed difference is cached in a private flag and field. UrunFiltreObjects nests the
 * request and response types for a filtered product search.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Mustahzar
{
    [Serializable]
    [DataContract]
    public class UrunEczaneFark
    {
        /// <summary>
        /// Set true after the first read of hesaplanan_ecz_farki, so the calculation runs once and
        /// later reads return the stored value.
        /// </summary>
        private bool hesaplandi;
        private decimal _hesaplanan_ecz_farki;

        [DataMember]
        public DateTime faturaTarihi { get; set; }

        [DataMember]
        public ralsarel_view_mustahzar_static_data urun { get; set; }

        [DataMember]
        public int urun_id {
            get { return urun.urun_id; }
            
        }

        [DataMember]
        public string urun_adi {
            get { return urun.urun_adi; }
        }

        [DataMember]
        public decimal mevcut_fiyat {
            get {
                return urun.depocu_fiyat;
            }

        }

        [DataMember]
        public decimal gelen_fiyat { get; set; }

        /// <summary>
        /// A stored kk_iskontosu of -1 reads as 0. With -1 stored and an incoming gelen_kki of 5,
        /// kki_fark is 0 - 5 = -5.
        /// </summary>
        [DataMember]
        public decimal mevcut_kki {
            get {
                return urun.kk_iskontosu != -1
                    ? urun.kk_iskontosu
                    : 0;
            }
        }

        [DataMember]
        public decimal gelen_kki { get; set; }

        [DataMember]
        public decimal kki_fark
        {
            get
            {
                return this.mevcut_kki - this.gelen_kki;
            }
        }

        /// <summary>
        /// Not a data member, so data-contract serialization leaves the stock amount out.
        /// </summary>
        public int stok_miktar
        {
            get
            {
                return urun.stok_miktari;
            }
        }

        [DataMember]
        public string durum { get; set; }

        [DataMember]
        public int renkDurumFiyat { get; set; }

        [DataMember]
        public int renkDurumKKi { get; set; }

        [DataMember]
        public decimal mevcut_ecz_farki
        {
            get { return urun.eczane_farki; }
        }
        [DataMember]
        public decimal hesaplanan_ecz_farki
        {
            get {
                if (!hesaplandi) {
                    _hesaplanan_ecz_farki = EczaneFarkiHesapla();
                    hesaplandi = true;
                }
                return _hesaplanan_ecz_farki;
            }
            set { _hesaplanan_ecz_farki = value; }
        }

        /// <summary>
        /// Returns 0 when neither branch applies, which is when the incoming kki exceeds the
        /// current one. Example: gelen_fiyat 100, a decimal VAT rate of 10, mevcut_kki 12 and
        /// gelen_kki 8 give 100 × 1.1 × 0.04 = 4.4 before Round.
        /// </summary>
        public Decimal EczaneFarkiHesapla()
        {
            var eczane_fark = default(decimal);

            // The two SGK codes take priority and use eczane_fiyat minus kamu_fiyat, ignoring both
            // discounts.
            if (IsIgneUcuStrip())
            {
                eczane_fark = this.urun.eczane_fiyat - this.urun.kamu_fiyat;
            }
            else if (mevcut_kki >= gelen_kki) {
                eczane_fark = this.gelen_fiyat * (1 + (urun.ilac_kdv_oran / 100)) * (this.kki_fark / 100);
            }

            return eczane_fark.Round();
        }

        /// <summary>
        /// Exact, case-sensitive match against one of two codes; a null code gives false.
        /// </summary>
        public bool IsIgneUcuStrip()
        {
            return this.urun.sgketkinkod == "SGKF5M" || this.urun.sgketkinkod == "SGKFOA";
        }
    }

    public class UrunFiltreObjects
    {
        [DataContract]
        public class UrunFiltreRequest : BaseBusinessRequest
        {
            [DataMember]
            public Filters.FilterResult FilterResult { get; set; }
        }
        [DataContract]
        public class UrunFiltreResponse : BaseBusinessResponse
        {
            [DataMember]
            public System.Collections.Generic.List<ralsarel_view_mustahzar_static_data> UrunList { get; set; }
        }
    }
}
