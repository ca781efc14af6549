namespace RALSAREL.Entegration.SMSEntegration.MobilDevSmsService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "MobilDevSmsService.APISoap")]
    public interface APISoap
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/GetInfo", ReplyAction = "*")]

        GetInfoResponse GetInfo(GetInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/GetInfoAPIKey", ReplyAction = "*")]

        GetInfoAPIKeyResponse GetInfoAPIKey(GetInfoAPIKeyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/GetAccounts", ReplyAction = "*")]

        GetAccountsResponse GetAccounts(GetAccountsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/GetAccountsAPIKey", ReplyAction = "*")]

        GetAccountsAPIKeyResponse GetAccountsAPIKey(GetAccountsAPIKeyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/SMSToMany", ReplyAction = "*")]

        SMSToManyResponse SMSToMany(SMSToManyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/SMSToManyAPIKey", ReplyAction = "*")]

        SMSToManyAPIKeyResponse SMSToManyAPIKey(SMSToManyAPIKeyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/SMSMultiSenders", ReplyAction = "*")]

        SMSMultiSendersResponse SMSMultiSenders(SMSMultiSendersRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/SMSMultiSendersAPIKey", ReplyAction = "*")]

        SMSMultiSendersAPIKeyResponse SMSMultiSendersAPIKey(SMSMultiSendersAPIKeyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/DateReport", ReplyAction = "*")]

        DateReportResponse DateReport(DateReportRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/DateReportAPIKey", ReplyAction = "*")]

        DateReportAPIKeyResponse DateReportAPIKey(DateReportAPIKeyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/TimerIDReport", ReplyAction = "*")]

        TimerIDReportResponse TimerIDReport(TimerIDReportRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/TimerIDReportAPIKey", ReplyAction = "*")]

        TimerIDReportAPIKeyResponse TimerIDReportAPIKey(TimerIDReportAPIKeyRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/CancelTransaction", ReplyAction = "*")]

        CancelTransactionResponse CancelTransaction(CancelTransactionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/CancelTransactionAPIKey", ReplyAction = "*")]

        CancelTransactionAPIKeyResponse CancelTransactionAPIKey(CancelTransactionAPIKeyRequest request);
    }
}
