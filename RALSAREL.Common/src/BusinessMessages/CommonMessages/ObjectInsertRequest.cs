/*
 * Generic insert request: InsertItem is typed object, so it can carry any row type but gets no
 * compile-time type check.
 */
#region  Using Directives

using System.Runtime.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.CommonMessages
{
    [DataContract]
    public class ObjectInsertRequest : BaseBusinessRequest
    {
        #region  Public Properties

        [DataMember]
        public object InsertItem { get; set; }

        #endregion
    }
}
