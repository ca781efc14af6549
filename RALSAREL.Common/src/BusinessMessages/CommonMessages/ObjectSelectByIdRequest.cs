/*
 * Generic request carrying one integer id; the lowercase property name is also its DataMember wire
 * name.
 */
#region  Using Directives

using System.Runtime.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.CommonMessages
{
    [DataContract]
    public class ObjectSelectByIdRequest : BaseBusinessRequest
    {
        #region  Public Properties

        [DataMember]
        public int id { get; set; }

        #endregion
    }
}
