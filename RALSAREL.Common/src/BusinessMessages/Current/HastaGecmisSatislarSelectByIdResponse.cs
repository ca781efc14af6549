/*
 * Response message returning ralsarel_view_satis_liste rows in SatisList, with no data-contract
 * attributes.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Current
{
    public class HastaGecmisSatislarSelectByIdResponse : BaseBusinessResponse
    {
        public List<ralsarel_view_satis_liste> SatisList { get; set; }
    }
}
