/*
 * Request that carries a batch of ralsarel_tbl_qr_kod rows in QRKodList for one insert call; the
 * list is null until set.
 */
#region  Using Directives

using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class AlisQRKodInsertRequest : BaseBusinessRequest
    {
        #region  Public Properties

        public List<ralsarel_tbl_qr_kod> QRKodList { get; set; }

        #endregion

    }
}
