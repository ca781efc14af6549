/*
 * Response returning UrunStokDokum rows in ResultList, which stays null unless a handler assigns a
 * list.
 */
#region  Using Directives

using System.Collections.Generic;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class UrunStokDokumSelectResponse : BaseBusinessResponse
    {
        #region  Public Properties

        public List<UrunStokDokum> ResultList
        {
            get;
            set;
        }

        #endregion

    }
}
