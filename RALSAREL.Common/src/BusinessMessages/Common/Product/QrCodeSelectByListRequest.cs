/*
 * Request sending ralsarel_tbl_qr_kod_urun items from the ITS namespace in QrList, plus a boolean
 * StokdaOlmayanlarDahil that defaults to false.
 */
#region  Using Directives

using System.Collections.Generic;
using RALSAREL.Common.Objects.CommonObjects.ITS;


#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class QrCodeSelectByListRequest : BaseBusinessRequest
    {
        #region  Public Properties

        public List<ralsarel_tbl_qr_kod_urun> QrList
        {
            get; set;
        }

        public bool StokdaOlmayanlarDahil
        {
            get; set;
        }
        #endregion

    }
}
