/*
 * Response returning ralsarel_tbl_qr_kod rows in KarekodList, matching the request's property name
 * and type; the list is null until assigned.
 */
#region  Using Directives

using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class ManuelMiadInsertResponse : BaseBusinessResponse
    {
        #region  Public Properties

        public List<ralsarel_tbl_qr_kod> KarekodList { get; set; }

        #endregion

    }
}
