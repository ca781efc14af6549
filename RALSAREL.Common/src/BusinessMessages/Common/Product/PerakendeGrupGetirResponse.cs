/*
 * Response returning the groups as a list of strings; it stays null unless a handler assigns it,
 * which is distinct from an empty list.
 */
#region  Using Directives

using System.Collections.Generic;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class PerakendeGrupGetirResponse : BaseBusinessResponse
    {
        #region  Public Properties

        public List<string> PerakendeGrupList
        {
            get;
            set;
        }

        #endregion
    }
}
