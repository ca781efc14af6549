/*
 * Request that sends whole ralsarel_tbl_qr_kod rows in QrKodInfoList; the paired response returns
 * the same row type under the same property name.
 */
#region  Using Directives

using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class DeletedQrKodGetByInfoListRequest : BaseBusinessRequest
    {
        #region  Public Properties

        public List<ralsarel_tbl_qr_kod> QrKodInfoList { get; set; }

        #endregion

    }
}
