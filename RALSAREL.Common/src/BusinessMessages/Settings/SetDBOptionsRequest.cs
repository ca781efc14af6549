/*
 * Request carrying database connection options as strings: host, port, user name and database
 * name; DBPort is a string, not a number, and no password is included.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    [DataContract]
    public class SetDBOptionsRequest : BaseBusinessRequest
    {
        [DataMember]
        public string DBHost { get; set; }
        [DataMember]
        public string DBPort { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string DBName { get; set; }
    }
}
