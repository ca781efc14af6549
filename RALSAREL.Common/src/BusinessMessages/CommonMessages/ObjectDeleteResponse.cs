/*
 * Adds no members; a caller reads only what BaseBusinessResponse carries.
 */
#region  Using Directives

using System.Runtime.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.CommonMessages
{
    [DataContract]
    public class ObjectDeleteResponse : BaseBusinessResponse
    {
    }
}
