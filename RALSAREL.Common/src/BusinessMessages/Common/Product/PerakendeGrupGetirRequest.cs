/*
 * Request sending group codes as integers in GrupKodlari, while the paired response returns its
 * groups as strings in PerakendeGrupList.
 */
#region  Using Directives

using System.Collections.Generic;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class PerakendeGrupGetirRequest : BaseBusinessRequest
    {
        #region  Public Properties

        /// <summary>
        /// grup kodlari
        /// </summary>
        public List<int> GrupKodlari
        {
            get;
            set;
        }

        #endregion
    }
}
