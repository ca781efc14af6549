/*
 * Response returning ralsarel_tbl_qr_kod rows in KarekodListesi, the same row type the matching
 * insert request sends in QRKodList.
 */
#region  Using Directives

using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class AlisQRKodInsertResponse : BaseBusinessResponse
    {
        #region  Public Properties

        public List<ralsarel_tbl_qr_kod> KarekodListesi { get; set; }

        #endregion

    }

}
