/*
 * Request sending integer ids in QrIdList; the paired response returns ralsarel_tbl_qr_kod rows in
 * QRKodList.
 */
#region  Using Directives

using System.Collections.Generic;
using System.Xml.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class QrKodSelectWithIdListRequest : BaseBusinessRequest
    {

        #region  Public Properties

        public List<int>  QrIdList { get; set; }
        #endregion

    }
}
