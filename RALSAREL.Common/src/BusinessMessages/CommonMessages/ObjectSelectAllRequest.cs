/*
 * Carries no filter at all; only inherited BaseBusinessRequest members travel with it.
 */
#region  Using Directives

using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

#endregion

namespace RALSAREL.Common.BusinessMessages.CommonMessages
{
    [DataContract]
    public class ObjectSelectAllRequest : BaseBusinessRequest
    {
    }
}
