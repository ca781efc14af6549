/*
 * Request identifying the group by its string ParentGroupCode rather than by a numeric id.
 */
#region  Using Directives

#endregion


namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class PerakendeGroupDeleteRequest : BaseBusinessRequest
    {
        #region  Public Properties

        public string ParentGroupCode
        {
            get;
            set;
        }

        #endregion

    }
}
