/*
 * Response message with no body beyond what its base response declares.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class PatientGsmUpdateResponse : BaseBusinessResponse
    {
        
    }
}
