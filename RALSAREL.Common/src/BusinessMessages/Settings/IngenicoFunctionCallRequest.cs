using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    /// <summary>
    /// Calls one function on the payment terminal by its command text.
    /// </summary>
    [DataContract]
    public class IngenicoFunctionCallRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Both properties here have [DataMember], so DataContractSerializer serializes
        /// them.
        /// </summary>
        [DataMember]
        public bool RestartCounter { get; set; }
        [DataMember]
        public string RequestCommand { get; set; }
    }
}
