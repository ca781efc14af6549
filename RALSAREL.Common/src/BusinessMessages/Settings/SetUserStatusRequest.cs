/*
 * Request carrying user name, password, a Status bool and UserGuid; CheckUserStatusRequest has the
 * same four plus MachineName.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    [DataContract]
    public class SetUserStatusRequest : BaseBusinessRequest
    {
        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string UserPassword { get; set; }

        [DataMember]
        public bool Status { get; set; }

        [DataMember]
        public string UserGuid { get; set; }

    }
}
