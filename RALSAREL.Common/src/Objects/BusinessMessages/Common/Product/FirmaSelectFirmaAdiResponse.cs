/*
 * Response returning ralsarel_tbl_firma rows in the Firmalar list, which is null until assigned.
 */
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.Common.Product
{
    public class FirmaSelectFirmaAdiResponse : BaseBusinessResponse
    {
        public List<ralsarel_tbl_firma> Firmalar { get; set; }
    }
}
