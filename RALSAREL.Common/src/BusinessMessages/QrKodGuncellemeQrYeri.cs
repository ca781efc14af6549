/*
 * Location values run 0 to 3 in declaration order, then AlimIade is pinned at 5, so 4 is unused.
 */
namespace RALSAREL.Common.BusinessMessages
{
    public enum QrKodGuncellemeQrYeri
    {
        Satilmis=0,
        Emanette,
        TakasVerilmis,
        HataliQrKod,
        AlimIade=5

    }
}
