/*
 * Response returning the matching bonus target records as a list of ralsarel_tbl_prim_hedef rows.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.BusinessMessages.Prim
{
    public class PrimHedefListeObjectsResponse : BaseBusinessResponse
    {
        public List<ralsarel_tbl_prim_hedef> ResultList { get; set; }
    }
}
