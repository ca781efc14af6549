/*
 * Kinds numbered 0 to 7, followed by alternate names that map onto those eight values. Ilac (0) is
 * the default.
 */
namespace RALSAREL.Common.Objects.Yazarkasa
{
    public enum KalemUrunTipi
    {
        Ilac=0,
        Itriyat=1,
        Matrahsiz=2,
        FiyatFarki=3,
        IKP=4,
        RKP=5,
        MKP=6,
        EczaneFarki=7,
        // Other spellings of the kinds above share their values.
        Ikp=IKP,
        ILAC_KATILIM_PAYI=IKP,
        ReceteKatkıPayı=RKP,
        RECETE_KATILIM_PAYI=RKP,
        MuayeneUcreti=MKP,
        MUA_KATILIM_PAYI=MKP,
        /// <summary>
        /// RxFarki and HASTA_FARK equal FiyatFarki (3), not EczaneFarki.
        /// </summary>
        RxFarki=FiyatFarki,
        HASTA_FARK=FiyatFarki,
        NotrUrun=EczaneFarki,
        ESNAF_PSF=EczaneFarki
    }
}
