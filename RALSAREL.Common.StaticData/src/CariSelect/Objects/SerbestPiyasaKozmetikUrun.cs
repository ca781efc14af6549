/*
 * Product row whose recommended price is scaled when it is assigned. The scaling applies only when
 * RegHelper.KibrisSurum is true and uses ilac_kdv_oran.
 */
using System;
using RALSAREL.Common.Helpers;
namespace RALSAREL.Common.StaticData.CariSelect.Objects
{
    public class SerbestPiyasaKozmetikUrun
    {
        private decimal _tavsiye_edilen_fiyat;
        public int urun_id { get; set; }
        public string urun_barkod { get; set; }
        public string urun_adi { get; set; }
        public decimal eczane_fiyat { get; set; }
        public decimal tavsiye_edilen_fiyat
        {
            get { return this._tavsiye_edilen_fiyat; }
            set {
                // The scaling uses ilac_kdv_oran as it stands at assignment, so set the rate
                // first; later rate changes do not recompute the price. For example, 100 with rate
                // 10 stores 1.25 × 1.10 × 100 = 137.5.
                this._tavsiye_edilen_fiyat = RegHelper.KibrisSurum ? (decimal)1.25 * ((100 + this.ilac_kdv_oran) / 100) * value : value; }
        }
        public decimal ilac_kdv_oran { get; set; }
        /// <summary>
        /// Convert.ToInt16 rounds halves to even, so 8.5 gives 8.
        /// </summary>
        public int mevcut_kdv_oran { get { return Convert.ToInt16(this.ilac_kdv_oran); } }
        public int tavsiye_edilen_kdv { get; set; }
        public int stok_miktari { get; set; }
        public int kaynak { get; set; }
    }
}
