/*
 * NotSet is 0, the default. ProjectEnums.Cinsiyet's Diger = 3 has no counterpart here.
 */
namespace RALSAREL.Common.Objects.BusinessMessages.Current
{
    public enum Cinsiyet
    {
        NotSet = 0,
        Kadin = 1,
        Erkek = 2
    }
}
