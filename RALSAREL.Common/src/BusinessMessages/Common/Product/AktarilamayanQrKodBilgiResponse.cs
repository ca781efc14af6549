/*
 * Response carrying a list of kaldirilamayan_qr_kod_bilgi rows in QrKodInfoList; the list stays
 * null unless a handler assigns it.
 */
#region  Using Directives

using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class AktarilamayanQrKodBilgiResponse : BaseBusinessResponse
    {
        #region  Public Properties

        public List<kaldirilamayan_qr_kod_bilgi> QrKodInfoList { get; set; }

        #endregion

    }
}
