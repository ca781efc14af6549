/*
 * Response returning integer ids in MiadAraligindaUrunler for the date-range request; the list is
 * null until a handler sets it.
 */
#region  Using Directives

using System.Collections.Generic;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class MiadTarihiUrunSorgulamaResponse : BaseBusinessResponse
    {
        #region  Public Properties

        public List<int> MiadAraligindaUrunler
        {
            get;
            set;
        }

        #endregion

    }
}
