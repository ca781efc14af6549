/*
 * License status codes 0 to 9 with no gaps. An unset field reads as RLD_NONE, not as a failure
 * code.
 */
namespace RALSAREL.Common.Objects.CommonObjects.RxApp.Response
{
    public enum AuthRxLisansDurum
    {
        RLD_NONE = 0,
        KURULMAMIS = 1,
        PASIF = 2,
        KURULMUS = 3,
        LOGINHATA = 4,
        LISANSYOK = 5,
        SERINOGECERSIZ = 6,
        SIFREHATA = 7,
        INPUTHATA = 8,
        ANAHTARHATA = 9,
    }
}
