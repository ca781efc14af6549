namespace RALSAREL.Common.Constants.MedulaConstants
{
    public static class MedulaKurumBilgisiConstansts
    {
        /// <summary>
        /// Default institution id used for the migration institution in Medula requests.
        /// </summary>
        public const int DEFAULT_GOC_KURUM_ID = 3853; // Türkiye goc kurum id'si -> Sağlık Bakanlığı
    }
}
