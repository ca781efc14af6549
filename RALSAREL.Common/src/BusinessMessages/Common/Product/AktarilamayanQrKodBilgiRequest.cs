#region  Using Directives

using System.Collections.Generic;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    /// <summary>
    /// Fetches details of QR codes that could not be transferred.
    /// </summary>
    public class AktarilamayanQrKodBilgiRequest : BaseBusinessRequest
    {
        #region  Public Properties

        /// <summary>
        /// akort edilecek qr koddan okunan - qrkod id leri
        /// </summary>
        public List<int>  QrKodIdList { get; set; }

        #endregion

    }
}
