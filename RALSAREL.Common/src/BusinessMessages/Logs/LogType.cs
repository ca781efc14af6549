/*
 * Log event codes: three plain codes (0 to 2), then a login success (11), a login error (21) and
 * exit reasons (31 to 36).
 */
namespace RALSAREL.Common.BusinessMessages.Logs
{
    public enum LogType
    {
        Login = 0,
        Logout = 1,
        UserChange = 2,
        GirisBasarili = 11,
        GirisHatasi = 21,
        CikisButonu = 31,
        CikisTusXu = 32,
        CikisListeGorunumuneAtlama = 33,
        CikisIslemYapilmadigiIcinKapandi = 34,
        CikisKapatTusu = 35,
        CikisUygulamaKapatildi = 36,
    }
}
