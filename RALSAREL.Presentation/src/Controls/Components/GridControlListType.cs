/*
 * Grid list kinds numbered by position, with Default as 0; inserting a member shifts the later
 * numbers.
 */
namespace RALSAREL.Presentation.Controls.Components
{
    public enum GridControlListType
    {
        Default,
        Urun,
        YazdirilabilirUrun,
        Hasta,
        Hareketler,
        AlisFaturalar,
        SatisFaturalar,
        Emanetler,
        Takaslar
    }
}
