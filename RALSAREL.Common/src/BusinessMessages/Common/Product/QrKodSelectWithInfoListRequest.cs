/*
 * Request sending whole ralsarel_tbl_qr_kod rows in QrKodList, where the id-list variant sends
 * only integer ids.
 */
#region  Using Directives

using System.Collections.Generic;
using System.Xml.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class QrKodSelectWithInfoListRequest : BaseBusinessRequest
    {

        #region  Public Properties

        public List<ralsarel_tbl_qr_kod> QrKodList { get; set; }
        #endregion

    }
}
