/*
 * Turns the two flag bits of a sale prescription's sonlandirilma_durum into a score whose weights
 * depend on the completion kind passed in.
 */
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Constants.Enums;

namespace RALSAREL.Common.Helpers.Extensions
{
    public static class SatisReceteExtentions
    {
        public static int SonlandirmaDurumHesapla(this Objects.DataBaseTypes.ralsarel_tbl_satis_recete etsr, MedulaEnum.SonlandirmaDurum sonlandirmaDurumu)
        {
            int sonlandirilmaDurum = 0;

            // Bit 2 adds 2 for hastaya_teslim and 1 otherwise, so a stored value of 2 scores 2 or
            // 1.
            if ((etsr.sonlandirilma_durum & 2) == 2) // Hastaya Sonlandirildimi ? 
            {
                sonlandirilmaDurum += (sonlandirmaDurumu == MedulaEnum.SonlandirmaDurum.hastaya_teslim) ? 2 : 1;
            }

            // Bit 1 adds 1 for medula_journal and 2 otherwise; the two bits add together when both
            // are set.
            if ((etsr.sonlandirilma_durum & 1) == 1) // Medula Sonlandirildimi ? 
            {
                sonlandirilmaDurum += (sonlandirmaDurumu == MedulaEnum.SonlandirmaDurum.medula_journal) ? 1 : 2;
            }

            return sonlandirilmaDurum;
        }

    }
}
