/*
 * Request message carrying a UserName and a Password as string data members.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.ECP
{
    [DataContract]
    public class ECPUserRequest : BaseBusinessRequest
    {
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string Password { get; set; }
    }
}
