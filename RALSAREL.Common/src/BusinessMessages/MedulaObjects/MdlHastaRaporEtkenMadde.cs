/*
 * Holds one report row and runs four text checks on tedavi_sema. Each check reads tedavi_sema
 * directly, so each throws NullReferenceException when it is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    public class MdlHastaRaporEtkenMadde
    {
        public string rapor_no { get; set; }

        public string sgk_kodu { get; set; }

        public string tedavi_sema { get; set; }

        public string aciklama { get; set; }

        public bool CiftTedaviSemaKontrol()
        {
            // "x|y" splits into two parts and gives true. Text with no '|' gives one part and
            // false.
            return this.tedavi_sema.Split('|').Length > 1;
        }
        public bool PeriyotAdetMi()
        {
            return this.tedavi_sema.Contains("Adet");
        }
        public bool PeriyotTipiFarkliMi()
        {
            // Case-sensitive, and true only when none of the four period words appears anywhere in
            // the text.
            return !new List<string> { "Günde", "Haftada", "Ayda", "Yılda" }.Any(x => this.tedavi_sema.Contains(x));
        }
        public bool TedaviSemaYok()
        {
            return this.tedavi_sema.Equals("yok");
        }
    }
}
