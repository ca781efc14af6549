/*
 * Holds the search options shared by the query builders. DefaultValue attributes are metadata
 * only, so SayfaBoyutu starts null and LimitSorguGetir falls back to VarsayilanSayfaBoyutu.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace RALSAREL.Common.StaticData.CariSelect.Objects
{
    public class AramaDetay
    {       
        public List<string> SutunListesi { get; set; }

        [DefaultValue(typeof(AramaTipi), "Icerir")]
        public AramaTipi AramaTipi { get; set; }

        [DefaultValue(typeof(bool), "false")]
        public bool TumunuGetir { get; set; }

        public int? SayfaBoyutu { get; set; }

    
    }
}
