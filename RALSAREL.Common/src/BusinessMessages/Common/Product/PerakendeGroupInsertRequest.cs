/*
 * Request describing a new group under a parent that it names twice, by string ParentGroupCode and
 * by integer ParentGroupId, while GroupName holds the new entry's name.
 */
#region  Using Directives

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class PerakendeGroupInsertRequest : BaseBusinessRequest
    {
        #region  Public Properties

        public string ParentGroupCode
        {
            get;
            set;
        }

        public int ParentGroupId
        {
            get;
            set;
        }
        
        public string GroupName
        {
            get;
            set;
        }
        #endregion

    }
}
