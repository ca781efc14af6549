/*
 * Returns the rows matched by DeletedSatisFaturaSelectByFilterRequest as an array of
 * ralsarel_view_satis_liste_silinenler records.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    public class DeletedSatisFaturaSelectByFilterResponse : BaseBusinessResponse
    {
        public ralsarel_view_satis_liste_silinenler[] FilteredList { get; set; }
    }
}
