/*
 * Request sending product ids in UrunIdList; the paired response returns ralsarel_tbl_qr_kod rows
 * rather than per-product counts.
 */
#region  Using Directives

using System.Collections.Generic;
using System.Xml.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class UrunGecerliManuelMiadGetirRequest : BaseBusinessRequest
    {
        #region  Public Properties

        public List<int> UrunIdList
        {
            get;
            set;
        }

        #endregion

    }
}
