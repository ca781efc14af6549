/*
 * Plain data holder: three patient strings, four boolean warning flags and three result lists,
 * with no logic of its own.
 */
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Objects.Selling;
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using System.Collections.Generic;

namespace RALSAREL.Common.Helpers.Medula
{
    public class MdlReceteAktarimSonuc
    {
        public string HastaAdi { get; set; }
        public string HastaSoyadi { get; set; }
        public string HastaTckn { get; set; }

        public bool YasUyarisi { get; set; }
        public bool SutUyarisi { get; set; }
        public bool RaporUyarisi { get; set; }
        public bool EskiIlacUyarisi { get; set; }

        /// <summary>
        /// The lists are not initialized here, so they stay null until a caller assigns them.
        /// </summary>
        public List<ml_sonuc> SutUyariList { get; set; }
        public List<TypeMedulaEskiIlac> EskiIlacList { get; set; }
        public List<MedulaRaporItem> RaporListesi { get; set; }
    }
}
