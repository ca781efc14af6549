/*
 * Response carrying one MobileSettings object in MobileInfo, which groups a mobile user name, a
 * password, a port number and a current IP string.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class GetMobileSettingsResponse : BaseBusinessResponse
    {
        [DataMember]
        public MobileSettings MobileInfo { get; set; }
    }

    public class MobileSettings
    {
        public string MobileUser { get; set; }
        public string MobilePassword { get; set; }
        public int MobilePort { get; set; }
        public string CurrentIp { get; set; }
    }
}
