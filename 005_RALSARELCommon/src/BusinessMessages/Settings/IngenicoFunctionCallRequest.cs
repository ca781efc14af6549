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
        /// Neither property here has [DataMember], so DataContractSerializer does not serialize
        /// them.
        /// </summary>
        public bool RestartCounter { get; set; }
        public string RequestCommand { get; set; }
    }
}
