using System;
using RALSAREL.Common.Objects.DataBaseTypes;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.CountSwaps
{
    /// <summary>
    /// The CI database for the count, swap, UTS, cash register and sales target tests: rows of other
    /// areas (products, QR codes, pharmacies, sales) are seeded with plain SQL and carry this run's
    /// unique values; the jobs run through the transactions.
    /// </summary>
    public static class CountSwapsSupport
    {
        /// <summary>A product card with a stock, a shelf, VAT 10% and a unit cost.</summary>
        public static int NewProduct(int stok, string raf = null, decimal psf = 20m, decimal maliyet = 8m)
        {
            return Int("insert into ralsarel_tbl_mustahzar_temel (urun_barkod, urun_adi, stok_miktari, raf_yeri, ilac_kdv_oran, eczane_fiyat, karliliga_tabi_birim_maliyet) " +
                       "values (@p0, @p1, @p2, @p3, 10, @p4, @p5) returning urun_id", "868" + Unique().Substring(0, 10), "SAYIM TAKAS " + Unique(), stok, raf, psf, maliyet);
        }

        /// <summary>A QR code of the product, in stock unless said otherwise.</summary>
        public static ralsarel_tbl_qr_kod NewQr(int urunId, bool stokta = true, DateTime? miad = null) => InsertQr(urunId, miad ?? new DateTime(2031, 6, 30), stokta);

        /// <summary>Where the QR record is ("stokta_mi/bulundugu_yer/aktif"), e.g. "true/1/true".</summary>
        public static string QrState(int qrCodeId) => (string)Scalar("select stokta_mi || '/' || bulundugu_yer || '/' || aktif from ralsarel_tbl_qr_kod where qr_code_id = @p0", qrCodeId);

        /// <summary>A pharmacy to swap with.</summary>
        public static int NewPharmacy() => Int("insert into ralsarel_tbl_cari_eczane (eczaneadi, glnno) values (@p0, @p1) returning id", "TAKAS ECZ " + Unique(), "868" + Unique());
    }
}
