/*
 * Generic insert response returning the stored item as object in InsertedItem; a caller needs a
 * cast to read its concrete type.
 */
#region  Using Directives

using System.Runtime.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.CommonMessages
{
    [DataContract]
    public class ObjectInsertResponse : BaseBusinessResponse
    {
        #region  Public Properties

        [DataMember]
        public object InsertedItem { get; set; }

        #endregion
    }    
}
