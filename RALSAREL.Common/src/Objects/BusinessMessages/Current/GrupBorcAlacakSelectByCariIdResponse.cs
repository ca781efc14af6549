/*
 * Response returning an array of ralsarel_view_cari_hasta_liste rows, null until assigned.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.Current
{
    public class GrupBorcAlacakSelectByCariIdResponse : BaseBusinessResponse
    {
        public ralsarel_view_cari_hasta_liste[] BorcAlcacakSelectIds { get; set; }
    }
}
