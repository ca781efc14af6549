/*
 * Returns the result rows as an array of ralsarel_view_kasa_tahsilat_ekran records.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    public class KasaTahsilatSelectResponse : BaseBusinessResponse
    {
        public ralsarel_view_kasa_tahsilat_ekran[] ResultList { get; set; }
    }
}
