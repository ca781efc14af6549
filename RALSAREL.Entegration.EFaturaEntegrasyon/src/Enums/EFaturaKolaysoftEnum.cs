/*
 * Declares five e-invoice flag values as an enum nested in an otherwise empty class.
 */
namespace RALSAREL.Entegration.EFaturaEntegrasyon.Enums
{
    internal class EFaturaKolaysoftEnum
    {
        public enum EFaturaFlag
        {
            ARSIVLENDI, OKUNDU, MUHASEBELESTIRILDI, AKTARILDI, YAZDIRILDI
        }
    }
}
