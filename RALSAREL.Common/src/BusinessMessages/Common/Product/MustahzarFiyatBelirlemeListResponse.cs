/*
 * Response returning product ids in UrunIdList for the parameterless list request; the list stays
 * null unless a handler assigns it.
 */
#region  Using Directives

using System.Collections.Generic;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class MustahzarFiyatBelirlemeListResponse : BaseBusinessResponse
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
