/*
 * Response returning ralsarel_tbl_qr_kod rows in QRKodList, the same property name and type the
 * info-list select response uses.
 */
#region  Using Directives

using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;


#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class QrKodSelectWithIdListResponse : BaseBusinessResponse
    {
        #region  Public Properties

        public List<ralsarel_tbl_qr_kod> QRKodList { get; set; }
        #endregion

    }
}
