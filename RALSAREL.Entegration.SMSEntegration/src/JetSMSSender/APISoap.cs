namespace RALSAREL.Entegration.SMSEntegration.JetSMSSender
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "JetSMSSender.APISoap")]
    public interface APISoap
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/GetInfo", ReplyAction = "*")]

        GetInfoResponse GetInfo(GetInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/SMSToMany", ReplyAction = "*")]

        SMSToManyResponse SMSToMany(SMSToManyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/SMSToManyConcat", ReplyAction = "*")]

        SMSToManyConcatResponse SMSToManyConcat(SMSToManyConcatRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/SMSMultiSenders", ReplyAction = "*")]

        SMSMultiSendersResponse SMSMultiSenders(SMSMultiSendersRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/SMSMultiSendersConcat", ReplyAction = "*")]

        SMSMultiSendersConcatResponse SMSMultiSendersConcat(SMSMultiSendersConcatRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/DateReport", ReplyAction = "*")]

        DateReportResponse DateReport(DateReportRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/TimerIDReport", ReplyAction = "*")]

        TimerIDReportResponse TimerIDReport(TimerIDReportRequest request);
    }
}
