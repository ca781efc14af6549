/*
 * Response with one boolean, MiadTakip; an unset value reads as false, the same as a negative
 * answer.
 */
#region  Using Directives

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class UrunMiadTakipSelectResponse : BaseBusinessResponse
    {
        #region  Public Properties

        public bool MiadTakip
        {
            get;
            set;
        }

        #endregion

    }
}
