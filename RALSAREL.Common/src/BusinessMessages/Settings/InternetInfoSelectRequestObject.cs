using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    /// <summary>
    /// Asks for the last Limit internet speed measurements of the server.
    /// </summary>
    [DataContract]
    public class InternetInfoSelectRequestObject : BaseBusinessRequest
    {
        [DataMember]
        public int Limit { get; set; }
    }
}
