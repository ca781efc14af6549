/*
 * Kinds of count-record updates, with and without a QR code, plus removal. The upper-case members
 * are aliases that share the same values, 0 to 4.
 */
namespace RALSAREL.Common.BusinessMessages.Sayim
{
    public enum SayimBilgiGuncellemeIslemTipi
    {
        KarekodluInsert = 0,
        KarekodsuzInsert = 1,
        KarekodluGuncelleme = 2,
        KarekodsuzGuncelleme = 3,
        KarekodKaldir = 4,
        KAREKODLU_INSERT = KarekodluInsert,
        KAREKODSUZ_INSERT = KarekodsuzInsert,
        KAREKODLU_GUNCELLEME = KarekodluGuncelleme,
        KAREKODSUZ_GUNCELLEME = KarekodsuzGuncelleme,
        KAREKOD_KALDIRMA = KarekodKaldir
    }
}
