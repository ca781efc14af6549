/*
 * Holds two flags, FiltreUygula and DisariSatislar, and both stay false unless the caller sets
 * them.
 */
namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    public class KasaTahsilatSelectRequest : BaseBusinessRequest
    {
        public bool FiltreUygula { get; set; }
        public bool DisariSatislar { get; set; }
    }
}
