/*
 * Request message whose single data member is a list of tckn strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class PatientSelectListTcknRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<string> tckn { get; set; }
    }
}
