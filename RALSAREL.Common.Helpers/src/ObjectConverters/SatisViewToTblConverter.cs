/*
 * Copies a sale between its list-view form and its invoice-table form in both directions. Each
 * converter builds a new object and assigns the same seventeen fields by name. Any other member of
 * the target keeps whatever its constructor gives it.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Helpers.ObjectConverters
{
    public static class ViewSatisListeToSatisFaturaConverter
    {
        /// <summary>
        /// id is copied as well, so the result points at the same sale as the view entry.
        /// ViewObject must not be null, because its members are read directly.
        /// </summary>
        public static ralsarel_tbl_satis_fatura Convert(ralsarel_view_satis_liste ViewObject)
        {
            return new ralsarel_tbl_satis_fatura
            {
                aciklama = ViewObject.aciklama,
                cari_id = ViewObject.cari_id,
                hasta_id = ViewObject.hasta_id,
                hasta_payi = ViewObject.hasta_payi,
                id = ViewObject.id,
                islem_tipi = ViewObject.islem_tipi,
                kdv_tutar = ViewObject.kdv_tutar,
                kurum_payi = ViewObject.kurum_payi,
                medulali = ViewObject.medulali,
                receteli = ViewObject.receteli,
                satis_bildirim_durum = ViewObject.satis_bildirim_durum,
                satis_oran_iskonto = ViewObject.satis_oran_iskonto,
                satis_tarih = ViewObject.satis_tarih,
                satis_tutar_iskonto = ViewObject.satis_tutar_iskonto,
                toplam_brut_fiyat = ViewObject.toplam_brut_fiyat,
                toplam_fark = ViewObject.toplam_fark,
                toplam_net_fiyat = ViewObject.toplam_net_fiyat
            };
        }
    }
    public static class SatisFaturaToViewSatisListeConverter
    {
        /// <summary>
        /// Uses the same field list as the converter above, so a round trip through both keeps
        /// these seventeen fields. A field added to one list needs adding to the other to survive
        /// the trip.
        /// </summary>
        public static ralsarel_view_satis_liste Convert(ralsarel_tbl_satis_fatura tblObject)
        {
            return new ralsarel_view_satis_liste
            {
                aciklama = tblObject.aciklama,
                cari_id = tblObject.cari_id,
                hasta_id = tblObject.hasta_id,
                hasta_payi = tblObject.hasta_payi,
                id = tblObject.id,
                islem_tipi = tblObject.islem_tipi,
                kdv_tutar = tblObject.kdv_tutar,
                kurum_payi = tblObject.kurum_payi,
                medulali = tblObject.medulali,
                receteli = tblObject.receteli,
                satis_bildirim_durum = tblObject.satis_bildirim_durum,
                satis_oran_iskonto = tblObject.satis_oran_iskonto,
                satis_tarih = tblObject.satis_tarih,
                satis_tutar_iskonto = tblObject.satis_tutar_iskonto,
                toplam_brut_fiyat = tblObject.toplam_brut_fiyat,
                toplam_fark = tblObject.toplam_fark,
                toplam_net_fiyat = tblObject.toplam_net_fiyat

            };
        }
    }
}
