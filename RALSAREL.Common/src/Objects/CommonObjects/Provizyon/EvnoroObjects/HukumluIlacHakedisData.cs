/*
 * Hakedis result for one hukumlu TCKN and barcode: cezaevi id, an integer hakedis code, a bool
 * hakedis flag and explanation text.
 */
namespace RALSAREL.Common.Objects.CommonObjects.Provizyon.EvnoroObjects
{
    /// <summary>
    /// HYS-2874 
    /// </summary>
    public class HukumluIlacHakedisData
    {
        public string hukumlu_tckn { get; set; }
        public string barkod { get; set; }
        public int cezaevi_id { get; set; }
        public int hakedis_kod { get; set; }
        public bool hakedis { get; set; }
        public string aciklama { get; set; }
    }
}
