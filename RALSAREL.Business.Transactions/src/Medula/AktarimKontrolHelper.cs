using RALSAREL.Common.BusinessMessages.MedulaObjects;

namespace RALSAREL.Business.Transactions.Medula
{
    /// <summary>
    /// Reads the finalisation state of a prescription taken over from Medula. In the
    /// sonlandirilma_durum bits of ralsarel_tbl_satis_recete, 1 is "ended in Medula" and 2 is
    /// "delivered to the patient"; a prescription read from Medula can only carry the first.
    /// </summary>
    public static class AktarimKontrolHelper
    {
        public static bool ReceteSonlandirilmisMi(rx recete)
        {
            return recete.isEnded;
        }

        public static int ReceteSonlandirmaDurum(rx recete)
        {
            return recete.isEnded ? 1 : 0;
        }
    }
}
