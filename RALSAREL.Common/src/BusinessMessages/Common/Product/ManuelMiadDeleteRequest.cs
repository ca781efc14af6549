/*
 * Request carrying a list of integer ids in KarekodIdList, which stays null until a caller assigns
 * it.
 */
#region  Using Directives

using System.Collections.Generic;


#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class ManuelMiadDeleteRequest : BaseBusinessRequest
    {
        #region  Public Properties

        public List<int>  KarekodIdList { get; set; }

        #endregion

    }
}
