/*
 * Response returning ralsarel_tbl_urun_grup_keyword rows in UrunGrupKeywords; the view-based
 * variant returns view rows and adds these table rows as UrunGrupKeywordsTable.
 */
#region  Using Directives

#region  Using Directives

using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

#endregion

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    [DataContract]
    public class UrunGrupKeywordsSelectAllResponse : BaseBusinessResponse
    {
        #region  Public Properties

        public List<ralsarel_tbl_urun_grup_keyword> UrunGrupKeywords { get; set; }

        #endregion

    }
}
