namespace RALSAREL.Common.Helpers
{
    /// <summary>Codes of account (cari) movements, as stored in islem_tipi and odeme_tipi.</summary>
    public static class CariDefines
    {
        public enum eCariIslemTipi
        {
            Satis = 2
        }

        /// <summary>The same codes as the literals of the sale log functions (1 cash, 2 card, ...).</summary>
        public enum eCariOdemeTipi
        {
            Nakit = 1,
            KrediKarti = 2,
            Acik = 3,
            Havale = 4,
            HastaIndirimi = 5
        }
    }
}
