/*
 * Uygun (0) also goes by Default and RALSAREL_TARAFINDAN_FIS_KESILMEDI, and one alias shares
 * FisBasilmis. Further values continue from 4 to 6.
 */
namespace RALSAREL.Common.Objects.Yazarkasa
{
    public enum YazarkasaFisHataDurumu
    {
        Uygun=0,
        FisBasilmis=1,
        FisLimitiAsildi=2,
        TutarsizSatis=3,
        Default=Uygun,
        RALSAREL_TARAFINDAN_FIS_KESILMEDI=Uygun,
        FIS_KESILMIS_YAZARKASA_TARAFINDAN_BILDIRILMIS=FisBasilmis,
        IptalEdilmisSatis=4,
        GuncelleYRTest=5,
        FATURA_ICERIK_OLMAMASI=6
    }
}
