/*
 * Response splitting results into two lists of the same ralsarel_tbl_qr_kod_urun type,
 * StoktaOlmayanKarekodlar and Karekodlar; each stays null unless a handler assigns it.
 */
#region  Using Directives

using System.Collections.Generic;
using RALSAREL.Common.Objects.CommonObjects.ITS;


#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class QrCodeSelectByListResponse : BaseBusinessResponse
    {
        #region  Public Properties

        public List<ralsarel_tbl_qr_kod_urun> StoktaOlmayanKarekodlar
        {
            get; set;
        }
        public List<ralsarel_tbl_qr_kod_urun> Karekodlar
        {
            get; set;
        }
        #endregion
    }
}
