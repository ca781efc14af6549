namespace RALSAREL.Entegration.SMSEntegration.MobilDevSmsService
{
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://tempuri.org/")]
    public class SMSMultiSendersAPIKeyRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string apikey;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string apisecret;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int accountId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string originator;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string sendDate;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string endDate;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public SMSInfo[] smsInfoArray;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public int encoding;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string messageType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string recipientType;
        
        public SMSMultiSendersAPIKeyRequestBody()
        {
        }
        
        public SMSMultiSendersAPIKeyRequestBody(string apikey, string apisecret, int accountId, string originator, string sendDate, string endDate, SMSInfo[] smsInfoArray, int encoding, string messageType, string recipientType)
        {
            this.apikey = apikey;
            this.apisecret = apisecret;
            this.accountId = accountId;
            this.originator = originator;
            this.sendDate = sendDate;
            this.endDate = endDate;
            this.smsInfoArray = smsInfoArray;
            this.encoding = encoding;
            this.messageType = messageType;
            this.recipientType = recipientType;
        }
    }
}
