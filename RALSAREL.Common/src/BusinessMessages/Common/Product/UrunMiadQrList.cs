#region  Using Directives

using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;
#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    /// <summary>
    /// Groups QR code records by product.
    /// </summary>
    public class UrunMiadQrList
    {
        #region  Public Properties

        public int UrunId
        {
            get;
            set;
        }

        public List<ralsarel_tbl_qr_kod> QrList
        {
            get;
            set;
        }

        /// <summary>
        /// The product id under the name the bill builder matches on; the same value as UrunId.
        /// </summary>
        public int Urun
        {
            get { return UrunId; }
            set { UrunId = value; }
        }

        /// <summary>
        /// Expiry date shared by the codes in QrList.
        /// </summary>
        public System.DateTime Miad
        {
            get;
            set;
        }

        #endregion

    }
}
