// Data contracts of the JetSMS SOAP service that APISoapClient and UserInfo use.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Entegration.SMSEntegration.JetSMSSender
{
    [CollectionDataContract(Name = "ArrayOfString", Namespace = "http://tempuri.org/", ItemName = "string")]
    public class ArrayOfString : List<string>
    {
    }

    /// <summary>
    /// One message of a multi-message send: the number and its own text.
    /// </summary>
    [DataContract(Name = "SMSInfo", Namespace = "http://tempuri.org/")]
    public class SMSInfo
    {
        [DataMember(EmitDefaultValue = false, Order = 0)]
        public string GSMNo { get; set; }

        [DataMember(EmitDefaultValue = false, Order = 1)]
        public string Message { get; set; }
    }
}
