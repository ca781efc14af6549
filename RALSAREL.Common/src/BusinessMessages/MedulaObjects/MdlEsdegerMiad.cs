/*
 * Groups per-product values under the EnKarliEsdeger and EnYakinMiad prefixes, keyed by UrunId, as
 * plain settable properties with no serialization attributes.
 */
namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    public class MdlEsdegerMiad
    {
        public int UrunId { get; set; }
        public int EnKarliEsdegerId { get; set; }
        public string EnKarliEsdegerAdi { get; set; }
        public decimal EnDusukMaliyet { get; set; }
        public decimal EnKarliEsdegerKarTutari { get; set; }
        public int EnKarliEsdegerStok { get; set; }
        public string Esdeger { get; set; }

        /// <summary>
        /// EnYakinMiadUrunMiad is kept as a string, so any date it holds is not parsed here.
        /// </summary>
        public int EnYakinMiadId { get; set; }

        public string EnYakinMiadAdi { get;set; }
        public string EnYakinMiadUrunMiad { get; set; }
    }

}
