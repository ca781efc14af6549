/*
 * A request carrying ReceteNumarasi and a response carrying ReceteIptalBasarili. Neither property
 * has [DataMember], so the data contract sends only inherited base members.
 */
using System.Runtime.Serialization;
namespace RALSAREL.Common.BusinessMessages.Provizyon
{
    [DataContract]
    public class FarmaInboxIptalBildirimRequest : BaseBusinessRequest
    {
        public string ReceteNumarasi { get; set; }
    }
    [DataContract]
    public class FarmaInboxIptalBildirimResponse : BaseBusinessResponse
    {
        public bool ReceteIptalBasarili { get; set; }
    }
}
