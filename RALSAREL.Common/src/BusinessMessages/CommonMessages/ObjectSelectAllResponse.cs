/*
 * Generic response returning rows as an object array in SelectedAllItem; each element needs a cast
 * to its concrete row type before use.
 */
#region  Using Directives

using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

#endregion

namespace RALSAREL.Common.BusinessMessages.CommonMessages
{
    [DataContract]
    public class ObjectSelectAllResponse : BaseBusinessResponse
    {
        #region  Public Properties

        [DataMember]
        public object[] SelectedAllItem { get; set; }

        #endregion

    }
}
