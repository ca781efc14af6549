/*
 * Text match modes; Icerir is 0, and SutunBilgiAyarlari uses it as the default.
 */
namespace RALSAREL.Common.StaticData.CariSelect.Objects
{
    public enum AramaTipi
    {
        Icerir,
        Baslar,
        Biter,
    }
}
