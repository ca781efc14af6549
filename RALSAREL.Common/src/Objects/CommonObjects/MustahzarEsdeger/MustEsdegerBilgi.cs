using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.CommonObjects.MustahzarEsdeger
{
    /// <summary>
    /// HYS-2144
    /// A: Must eşdeğer isleminde sonuc grup panelinden bilgi göndermek için
    /// </summary>
    public class MustEsdegerBilgi
    {
        /// <summary>
        /// Carries the chosen product from the result group panel.
        /// </summary>
        public int MustId { get; set; }
        public string Barkod { get; set; }
        public string UrunAdi { get; set; }
    }
}
