/*
 * Input and output shapes for an analysis over sales. KofreAnalizVeri lists sales, each holding
 * its product ids. KofreAnalizSonuc lists results that pair an Urun id list with an EsUrun id list
 * and a double Guven score.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.CommonObjects.Selling
{
    public class SatisBilgi
    {
        public int SatisId { get; set; }
        public List<int> UrunIdList { get; set; }
    }

    public class KofreAnalizVeri
    {
        public List<SatisBilgi> SatisBilgiler { get; set; }
    }

    public class KofreAnalizUrunSonuc
    {
        public List<int> Urun { get; set; }
        public List<int> EsUrun { get; set; }
        public double Guven { get; set; }

        /// <summary>
        /// Stores the given lists by reference, so later changes to the caller's lists show up in
        /// the result.
        /// </summary>
        public KofreAnalizUrunSonuc(List<int> Urun, List<int> EsUrun, double guven)
        {
            this.Urun = Urun;
            this.EsUrun = EsUrun;
            this.Guven = guven;
        }
    }

    public class KofreAnalizSonuc
    {
        public List<KofreAnalizUrunSonuc> SonucListe { get; set; }
    }
}
