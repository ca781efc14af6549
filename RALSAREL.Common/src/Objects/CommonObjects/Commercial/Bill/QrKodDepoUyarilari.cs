/*
 * Pairs a QR code's trade number, batch and serial strings with a warning text; uyari is a plain
 * field, not a property.
 */
namespace RALSAREL.Common.Objects.CommonObjects.Commercial.Bill
{
    public class QrKodDepoUyarilari
    {
        public string global_ticaret_numarasi { get; set; }
        public string parti_numarasi { get; set; }
        public string seri_numarasi { get; set; }
        public string uyari;
    }
}
