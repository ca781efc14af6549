/*
 * Paging summary plus the matching product rows.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.StaticData.CariSelect.Objects
{
    public class UrunAramaSonuc : AramaSonuc
    {
        public ralsarel_view_mustahzar_static_data[] UrunListe { get; set; }
    }
}
