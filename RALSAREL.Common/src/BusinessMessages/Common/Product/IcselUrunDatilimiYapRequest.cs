/*
 * Request pairing a single product id, UrunId, with a list of integer ids in FaturaIdList; UrunId
 * defaults to 0 and the list to null when unset.
 */
#region  Using Directives

using System.Collections.Generic;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class IcselUrunDatilimiYapRequest : BaseBusinessRequest
    {
        #region  Public Properties

        public int UrunId
        {
            get;
            set;
        }

        public List<int> FaturaIdList
        {
            get;
            set;
        }

        #endregion

    }
}
