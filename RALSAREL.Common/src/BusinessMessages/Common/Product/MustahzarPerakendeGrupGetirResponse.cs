/*
 * Response returning integer ids in an ObservableCollection, a collection type that raises change
 * notifications when items are added or removed.
 */
#region  Using Directives

using System.Collections.ObjectModel;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class MustahzarPerakendeGrupGetirResponse : BaseBusinessResponse
    {
        #region  Public Properties

        public ObservableCollection<int> PerakendeAnaGrupList
        {
            get;
            set;
        }

        #endregion

    }
}
