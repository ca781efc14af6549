/*
 * Six explicit values from 0 to 5. Red, value 0, is the default.
 */
namespace RALSAREL.Common.Objects.BusinessMessages.Kullanici
{
    public enum BackgroundColorType
    {
        Red = 0,
        Green = 1,
        Blue = 2,
        orta_mavi = 3,
        yesil_turuncu = 4,
        canli_mor = 5,
    }
}
