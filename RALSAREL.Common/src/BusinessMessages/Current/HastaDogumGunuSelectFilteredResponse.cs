/*
 * Response message returning ralsarel_tbl_cari_hasta rows in ResultList; it has no data-contract
 * attributes.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Current
{
    public class HastaDogumGunuSelectFilteredResponse : BaseBusinessResponse
    {
        public List<ralsarel_tbl_cari_hasta> ResultList { get; set; }
    }
}
