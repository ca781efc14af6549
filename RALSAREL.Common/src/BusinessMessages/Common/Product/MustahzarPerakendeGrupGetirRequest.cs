/*
 * Request carrying one string, UrunTuru, as its only own value; it is null when not set.
 */
#region  Using Directives

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class MustahzarPerakendeGrupGetirRequest : BaseBusinessRequest
    {
        #region  Public Properties

        public string UrunTuru
        {
            get;
            set;
        }

        #endregion

    }
}
