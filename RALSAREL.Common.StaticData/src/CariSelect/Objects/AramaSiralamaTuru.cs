/*
 * Two sort directions; Artar is 0, so it is the default value.
 */
namespace RALSAREL.Common.StaticData.CariSelect.Objects
{
    public enum AramaSiralamaTuru
    {
        Artar,
        Azalir
    }
}
