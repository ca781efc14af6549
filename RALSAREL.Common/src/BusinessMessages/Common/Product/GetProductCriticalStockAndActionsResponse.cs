/*
 * Response carrying a list of ProductStockAndActionInfo entries, each of which bundles three
 * parts: a UrunStokBilgi record, a ralsarel_tbl_kritik_stok row and an AylikCikisHareketler block
 * of twelve integers. Every nested reference is null until assigned, so readers must check each
 * part separately.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class GetProductCriticalStockAndActionsResponse : BaseBusinessResponse
    {
        public List<ProductStockAndActionInfo> ProductSellAndCriticalStockInfo { get; set; }
    }
    public class ProductStockAndActionInfo
    {
        public UrunStokBilgi UrunBilgi { get; set; }
        public ralsarel_tbl_kritik_stok UrunKritikStok { get; set; }
        public AylikCikisHareketler UrunAylikHareketler { get; set; }
    }

    /// <summary>
    /// Twelve integer counters, one per month in calendar order from Ocak to Aralik; no year field
    /// exists, so the year they cover is not recorded here.
    /// </summary>
    public class AylikCikisHareketler
    {
        public int OcakSatis { get; set; }
        public int SubatSatis { get; set; }
        public int MartSatis { get; set; }
        public int NisanSatis { get; set; }
        public int MayisSatis { get; set; }
        public int HaziranSatis { get; set; }
        public int TemmuzSatis { get; set; }
        public int AgustosSatis { get; set; }
        public int EylulSatis { get; set; }
        public int EkimSatis { get; set; }
        public int KasimSatis { get; set; }
        public int AralikSatis { get; set; }
    }
    public class UrunStokBilgi
    {
        public int urun_id { get; set; }
        public string urun_adi { get; set; }
        public string urun_barkod { get; set; }
        public int stok_miktari { get; set; }

        public int kritik_stok_gun { get; set; }

        public int kritik_stok_miktari { get; set; }

        public int optimum_stok { get; set; }

        public int optimum_stok_gun { get; set; }
    }
}
