/*
 * Generic request carrying one integer, type, as the selector; it defaults to 0, so an unset
 * request still sends a value.
 */
#region  Using Directives

using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

#endregion

namespace RALSAREL.Common.BusinessMessages.CommonMessages
{
    [DataContract]
    public class ObjectSelectByTypeRequest : BaseBusinessRequest
    {
        #region  Public Properties


        [DataMember]
        public int type { get; set; }
        #endregion
    }
}
