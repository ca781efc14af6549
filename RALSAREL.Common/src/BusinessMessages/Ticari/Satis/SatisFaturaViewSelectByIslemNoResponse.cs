/*
 * Returns a single ralsarel_view_satis_liste row in SatisBilgisi alongside Veresiye, which is a
 * string in this class.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    public class SatisFaturaViewSelectByIslemNoResponse : BaseBusinessResponse
    {
        public string Veresiye { get; set; }
        public ralsarel_view_satis_liste SatisBilgisi { get; set; }
    }
}
