/*
 * Request carrying user name, password, a Status flag, a UserGuid and MachineName; it repeats
 * SetUserStatusRequest's four fields and adds MachineName.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    [DataContract]
    public class CheckUserStatusRequest : BaseBusinessRequest
    {
        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string UserPassword { get; set; }

        [DataMember]
        public bool Status { get; set; }

        [DataMember]
        public string UserGuid { get; set; }

        [DataMember]
        public string MachineName { get; set; }
    }
}
