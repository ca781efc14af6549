/*
 * Describes one filter entry with an integer ordering value and two text fields.
 */
namespace RALSAREL.Common.Objects.Filters
{
    public class FiltreAlanlari
    {
        public int Sira { get; set; }
        public string FiltreAciklama { get; set; }
        public string FiltrePanelAdi { get; set; }
    }
}
