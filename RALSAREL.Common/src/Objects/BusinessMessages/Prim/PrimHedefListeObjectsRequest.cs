/*
 * Request for bonus target records, selected by a list of integer ids.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.BusinessMessages.Prim
{
    public class PrimHedefListeObjectsRequest : BaseBusinessRequest
    {
        public List<int> IdList { get; set; }
    }
}
