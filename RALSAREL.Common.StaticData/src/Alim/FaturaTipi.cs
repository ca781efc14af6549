/*
 * Members run 1, 2 and 3, so the default value 0 matches none of them.
 */
namespace RALSAREL.Common.StaticData.Alim
{
    public enum FaturaTipi
    {
        Fatura = 1,
        

        Irsaliye,
        

        IrsaliyeliFatura
    }
}
