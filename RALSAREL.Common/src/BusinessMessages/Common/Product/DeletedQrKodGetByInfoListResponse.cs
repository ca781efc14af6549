/*
 * Response holding ralsarel_tbl_qr_kod rows in QrKodInfoList, mirroring the request's property
 * name and type; the list is null unless a handler assigns one.
 */
#region  Using Directives

using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class DeletedQrKodGetByInfoListResponse : BaseBusinessResponse
    {
        #region  Public Properties

        public List<ralsarel_tbl_qr_kod> QrKodInfoList { get; set; }

        #endregion

    }

}
