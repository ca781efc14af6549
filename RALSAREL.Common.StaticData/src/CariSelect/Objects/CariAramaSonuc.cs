/*
 * Paging summary plus the matching ralsarel_view_cari rows.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.StaticData.CariSelect.Objects
{
    public class CariAramaSonuc : AramaSonuc
    {       
        public ralsarel_view_cari[] CariListe { get; set; }
    }
}
