namespace RALSAREL.Entegration.SMSEntegration.MobilisimWebService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "SmsApi", ConfigurationName = "MobilisimWebService.ISyncReply")]
    public interface ISyncReply
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://schemas.servicestack.net/types/Login", ReplyAction = "*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name = "Response")]
        ResponseLogin Login(Credential Credential);

        [System.ServiceModel.OperationContractAttribute(Action = "http://schemas.servicestack.net/types/Submit", ReplyAction = "*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name = "Response")]
        SubmitInfo Submit(Credential Credential, DataCoding DataCoding, Header Header, string Message, string[] To);

        [System.ServiceModel.OperationContractAttribute(Action = "http://schemas.servicestack.net/types/SubmitMulti", ReplyAction = "*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name = "Response")]
        SubmitInfo SubmitMulti(Credential Credential, DataCoding DataCoding, Envelope[] Envelopes, Header Header);

        [System.ServiceModel.OperationContractAttribute(Action = "http://schemas.servicestack.net/types/Query", ReplyAction = "*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name = "Response")]
        ReportDetailInfo Query(Credential Credential, string MSISDN, long MessageId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://schemas.servicestack.net/types/QueryMulti", ReplyAction = "*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name = "Response")]
        ReportInfo QueryMulti(Credential Credential, System.Nullable<long> MessageId, DateRange Range);

        [System.ServiceModel.OperationContractAttribute(Action = "http://schemas.servicestack.net/types/GetSenders", ReplyAction = "*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name = "Response")]
        GetSendersInfo GetSenders(Credential Credential);

        [System.ServiceModel.OperationContractAttribute(Action = "http://schemas.servicestack.net/types/GetBalance", ReplyAction = "*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name = "Response")]
        ResponseGetBalance GetBalance(Credential Credential);

        [System.ServiceModel.OperationContractAttribute(Action = "http://schemas.servicestack.net/types/GetSettings", ReplyAction = "*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name = "Response")]
        GetSettingsInfo GetSettings(Credential Credential);
    }
}
