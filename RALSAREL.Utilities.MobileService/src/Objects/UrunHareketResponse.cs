/*
 * Defines a ServiceResponse subtype whose HareketBilgi list carries UrunHareket rows, plain data
 * holders with no logic. Nothing here derives or checks how the decimal totals relate; they hold
 * whatever values are assigned.
 */
using System.Collections.Generic;

namespace RALSAREL.Utilities.MobileService.Objects
{
    public class UrunHareketRespose : ServiceResponse
    {
        /// <summary>
        /// Null until assigned, like the other response lists.
        /// </summary>
        public List<UrunHareket> HareketBilgi { get; set; }
    }

    public class UrunHareket
    {
        public string IslemNo { get; set; }
        public string FaturaNo { get; set; }
        public string ReceteNo { get; set; }
        public string IslemTarihi { get; set; }
        public string Aciklama { get; set; }
        /// <summary>
        /// A string while the other counts are int, so it must be parsed before any arithmetic.
        /// </summary>
        public string Adet { get; set; }
        public decimal BirimEnvanter { get; set; }
        public decimal UrunToplamMaliyet { get; set; }
        public decimal BirimSatisMaliyeti { get; set; }
        public decimal ToplamSatisMaliyeti { get; set; }
        public decimal IslemSonrasiToplamEnvanter { get; set; }
        public int FiiliStok { get; set; }
        public int EnvanterStok { get; set; }
        public int EmanetAdet { get; set; }
        public decimal Karlilik { get; set; }
        public int IslemTipi { get; set; }
        public int IslemId { get; set; }
    }
}
