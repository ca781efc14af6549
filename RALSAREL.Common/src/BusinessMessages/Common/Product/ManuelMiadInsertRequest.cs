/*
 * Request sending ralsarel_tbl_qr_kod rows in KarekodList; its paired response returns a list of
 * the same type under the same property name.
 */
#region  Using Directives

using System.Collections.Generic;
using System.Xml.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class ManuelMiadInsertRequest : BaseBusinessRequest
    {
        #region  Public Properties

        public List<ralsarel_tbl_qr_kod> KarekodList { get; set; }

        #endregion

    }
}
