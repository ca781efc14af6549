namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    /// <summary>
    /// Medula sayfalarının durum bilgisini tutar.
    /// </summary>
    public enum MedulaPageState
    {
        /// <summary>
        /// NotSet takes 0 as the default, so an unset field reads as NotSet.
        /// </summary>
        NotSet,

        KarekodKontrolTamamlandi = 1
    }
}
