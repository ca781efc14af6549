/*
 * Returns FilteredList as an array of ralsarel_view_satis_liste rows, plus one bool,
 * digerSatisListesindeOlabilirUyariGoster.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    public class SatisFaturaSelectByFilterResponse : BaseBusinessResponse
    {
        public ralsarel_view_satis_liste[] FilteredList { get; set; }
        public bool digerSatisListesindeOlabilirUyariGoster { get; set; }
    }
}
