/*
 * Response message that adds no members to its base response class.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class PatientCurrentGroupUpdateListResponse : BaseBusinessResponse
    {
    }
}
