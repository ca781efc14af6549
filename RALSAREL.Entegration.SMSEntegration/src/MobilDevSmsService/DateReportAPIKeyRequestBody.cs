namespace RALSAREL.Entegration.SMSEntegration.MobilDevSmsService
{
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://tempuri.org/")]
    public class DateReportAPIKeyRequestBody
    {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string apikey;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string apisecret;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string fDate;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string eDate;
        
        public DateReportAPIKeyRequestBody()
        {
        }
        
        public DateReportAPIKeyRequestBody(string apikey, string apisecret, string fDate, string eDate)
        {
            this.apikey = apikey;
            this.apisecret = apisecret;
            this.fDate = fDate;
            this.eDate = eDate;
        }
    }
}
