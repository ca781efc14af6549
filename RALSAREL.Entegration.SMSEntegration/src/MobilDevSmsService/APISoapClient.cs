namespace RALSAREL.Entegration.SMSEntegration.MobilDevSmsService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class APISoapClient : System.ServiceModel.ClientBase<RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap>, RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap {
        
        public APISoapClient() {
        }
        
        public APISoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public APISoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public APISoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public APISoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.GetInfoResponse RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap.GetInfo(RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.GetInfoRequest request) {
            return base.Channel.GetInfo(request);
        }
        
        public UserInfo GetInfo(string username, string company_code, string password) {
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.GetInfoRequest inValue = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.GetInfoRequest();
            inValue.Body = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.GetInfoRequestBody();
            inValue.Body.username = username;
            inValue.Body.company_code = company_code;
            inValue.Body.password = password;
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.GetInfoResponse retVal = ((RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap)(this)).GetInfo(inValue);
            return retVal.Body.GetInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.GetInfoAPIKeyResponse RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap.GetInfoAPIKey(RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.GetInfoAPIKeyRequest request) {
            return base.Channel.GetInfoAPIKey(request);
        }
        
        public UserInfo GetInfoAPIKey(string apikey, string apisecret) {
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.GetInfoAPIKeyRequest inValue = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.GetInfoAPIKeyRequest();
            inValue.Body = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.GetInfoAPIKeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.apisecret = apisecret;
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.GetInfoAPIKeyResponse retVal = ((RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap)(this)).GetInfoAPIKey(inValue);
            return retVal.Body.GetInfoAPIKeyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.GetAccountsResponse RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap.GetAccounts(RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.GetAccountsRequest request) {
            return base.Channel.GetAccounts(request);
        }
        
        public AccountInfo[] GetAccounts(string username, string vendor_code, string password) {
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.GetAccountsRequest inValue = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.GetAccountsRequest();
            inValue.Body = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.GetAccountsRequestBody();
            inValue.Body.username = username;
            inValue.Body.vendor_code = vendor_code;
            inValue.Body.password = password;
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.GetAccountsResponse retVal = ((RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap)(this)).GetAccounts(inValue);
            return retVal.Body.GetAccountsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.GetAccountsAPIKeyResponse RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap.GetAccountsAPIKey(RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.GetAccountsAPIKeyRequest request) {
            return base.Channel.GetAccountsAPIKey(request);
        }
        
        public AccountInfo[] GetAccountsAPIKey(string apikey, string apisecret) {
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.GetAccountsAPIKeyRequest inValue = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.GetAccountsAPIKeyRequest();
            inValue.Body = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.GetAccountsAPIKeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.apisecret = apisecret;
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.GetAccountsAPIKeyResponse retVal = ((RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap)(this)).GetAccountsAPIKey(inValue);
            return retVal.Body.GetAccountsAPIKeyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.SMSToManyResponse RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap.SMSToMany(RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.SMSToManyRequest request) {
            return base.Channel.SMSToMany(request);
        }
        
        public SMSResult SMSToMany(string username, string company_code, string password, int accountId, string originator, string sendDate, string endDate, string message, string numbers, int encoding, string messageType, string recipientType) {
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.SMSToManyRequest inValue = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.SMSToManyRequest();
            inValue.Body = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.SMSToManyRequestBody();
            inValue.Body.username = username;
            inValue.Body.company_code = company_code;
            inValue.Body.password = password;
            inValue.Body.accountId = accountId;
            inValue.Body.originator = originator;
            inValue.Body.sendDate = sendDate;
            inValue.Body.endDate = endDate;
            inValue.Body.message = message;
            inValue.Body.numbers = numbers;
            inValue.Body.encoding = encoding;
            inValue.Body.messageType = messageType;
            inValue.Body.recipientType = recipientType;
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.SMSToManyResponse retVal = ((RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap)(this)).SMSToMany(inValue);
            return retVal.Body.SMSToManyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.SMSToManyAPIKeyResponse RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap.SMSToManyAPIKey(RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.SMSToManyAPIKeyRequest request) {
            return base.Channel.SMSToManyAPIKey(request);
        }
        
        public SMSResult SMSToManyAPIKey(string apikey, string apisecret, int accountId, string originator, string sendDate, string endDate, string message, string numbers, int encoding, string messageType, string recipientType) {
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.SMSToManyAPIKeyRequest inValue = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.SMSToManyAPIKeyRequest();
            inValue.Body = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.SMSToManyAPIKeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.apisecret = apisecret;
            inValue.Body.accountId = accountId;
            inValue.Body.originator = originator;
            inValue.Body.sendDate = sendDate;
            inValue.Body.endDate = endDate;
            inValue.Body.message = message;
            inValue.Body.numbers = numbers;
            inValue.Body.encoding = encoding;
            inValue.Body.messageType = messageType;
            inValue.Body.recipientType = recipientType;
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.SMSToManyAPIKeyResponse retVal = ((RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap)(this)).SMSToManyAPIKey(inValue);
            return retVal.Body.SMSToManyAPIKeyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.SMSMultiSendersResponse RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap.SMSMultiSenders(RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.SMSMultiSendersRequest request) {
            return base.Channel.SMSMultiSenders(request);
        }
        
        public SMSResult SMSMultiSenders(string username, string company_code, string password, int accountId, string originator, string sendDate, string endDate, SMSInfo[] smsInfoArray, int encoding, string messageType, string recipientType) {
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.SMSMultiSendersRequest inValue = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.SMSMultiSendersRequest();
            inValue.Body = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.SMSMultiSendersRequestBody();
            inValue.Body.username = username;
            inValue.Body.company_code = company_code;
            inValue.Body.password = password;
            inValue.Body.accountId = accountId;
            inValue.Body.originator = originator;
            inValue.Body.sendDate = sendDate;
            inValue.Body.endDate = endDate;
            inValue.Body.smsInfoArray = smsInfoArray;
            inValue.Body.encoding = encoding;
            inValue.Body.messageType = messageType;
            inValue.Body.recipientType = recipientType;
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.SMSMultiSendersResponse retVal = ((RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap)(this)).SMSMultiSenders(inValue);
            return retVal.Body.SMSMultiSendersResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.SMSMultiSendersAPIKeyResponse RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap.SMSMultiSendersAPIKey(RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.SMSMultiSendersAPIKeyRequest request) {
            return base.Channel.SMSMultiSendersAPIKey(request);
        }
        
        public SMSResult SMSMultiSendersAPIKey(string apikey, string apisecret, int accountId, string originator, string sendDate, string endDate, SMSInfo[] smsInfoArray, int encoding, string messageType, string recipientType) {
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.SMSMultiSendersAPIKeyRequest inValue = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.SMSMultiSendersAPIKeyRequest();
            inValue.Body = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.SMSMultiSendersAPIKeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.apisecret = apisecret;
            inValue.Body.accountId = accountId;
            inValue.Body.originator = originator;
            inValue.Body.sendDate = sendDate;
            inValue.Body.endDate = endDate;
            inValue.Body.smsInfoArray = smsInfoArray;
            inValue.Body.encoding = encoding;
            inValue.Body.messageType = messageType;
            inValue.Body.recipientType = recipientType;
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.SMSMultiSendersAPIKeyResponse retVal = ((RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap)(this)).SMSMultiSendersAPIKey(inValue);
            return retVal.Body.SMSMultiSendersAPIKeyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.DateReportResponse RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap.DateReport(RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.DateReportRequest request) {
            return base.Channel.DateReport(request);
        }
        
        public ReportResult DateReport(string username, string company_code, string password, string fDate, string eDate) {
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.DateReportRequest inValue = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.DateReportRequest();
            inValue.Body = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.DateReportRequestBody();
            inValue.Body.username = username;
            inValue.Body.company_code = company_code;
            inValue.Body.password = password;
            inValue.Body.fDate = fDate;
            inValue.Body.eDate = eDate;
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.DateReportResponse retVal = ((RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap)(this)).DateReport(inValue);
            return retVal.Body.DateReportResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.DateReportAPIKeyResponse RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap.DateReportAPIKey(RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.DateReportAPIKeyRequest request) {
            return base.Channel.DateReportAPIKey(request);
        }
        
        public ReportResult DateReportAPIKey(string apikey, string apisecret, string fDate, string eDate) {
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.DateReportAPIKeyRequest inValue = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.DateReportAPIKeyRequest();
            inValue.Body = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.DateReportAPIKeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.apisecret = apisecret;
            inValue.Body.fDate = fDate;
            inValue.Body.eDate = eDate;
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.DateReportAPIKeyResponse retVal = ((RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap)(this)).DateReportAPIKey(inValue);
            return retVal.Body.DateReportAPIKeyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.TimerIDReportResponse RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap.TimerIDReport(RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.TimerIDReportRequest request) {
            return base.Channel.TimerIDReport(request);
        }
        
        public ReportResult TimerIDReport(string username, string company_code, string password, string timerId) {
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.TimerIDReportRequest inValue = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.TimerIDReportRequest();
            inValue.Body = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.TimerIDReportRequestBody();
            inValue.Body.username = username;
            inValue.Body.company_code = company_code;
            inValue.Body.password = password;
            inValue.Body.timerId = timerId;
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.TimerIDReportResponse retVal = ((RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap)(this)).TimerIDReport(inValue);
            return retVal.Body.TimerIDReportResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.TimerIDReportAPIKeyResponse RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap.TimerIDReportAPIKey(RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.TimerIDReportAPIKeyRequest request) {
            return base.Channel.TimerIDReportAPIKey(request);
        }
        
        public ReportResult TimerIDReportAPIKey(string apikey, string apisecret, string timerId) {
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.TimerIDReportAPIKeyRequest inValue = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.TimerIDReportAPIKeyRequest();
            inValue.Body = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.TimerIDReportAPIKeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.apisecret = apisecret;
            inValue.Body.timerId = timerId;
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.TimerIDReportAPIKeyResponse retVal = ((RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap)(this)).TimerIDReportAPIKey(inValue);
            return retVal.Body.TimerIDReportAPIKeyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.CancelTransactionResponse RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap.CancelTransaction(RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.CancelTransactionRequest request) {
            return base.Channel.CancelTransaction(request);
        }
        
        public ReportResult CancelTransaction(string username, string company_code, string password, string timerId) {
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.CancelTransactionRequest inValue = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.CancelTransactionRequest();
            inValue.Body = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.CancelTransactionRequestBody();
            inValue.Body.username = username;
            inValue.Body.company_code = company_code;
            inValue.Body.password = password;
            inValue.Body.timerId = timerId;
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.CancelTransactionResponse retVal = ((RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap)(this)).CancelTransaction(inValue);
            return retVal.Body.CancelTransactionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.CancelTransactionAPIKeyResponse RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap.CancelTransactionAPIKey(RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.CancelTransactionAPIKeyRequest request) {
            return base.Channel.CancelTransactionAPIKey(request);
        }
        
        public ReportResult CancelTransactionAPIKey(string apikey, string apisecret, string timerId) {
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.CancelTransactionAPIKeyRequest inValue = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.CancelTransactionAPIKeyRequest();
            inValue.Body = new RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.CancelTransactionAPIKeyRequestBody();
            inValue.Body.apikey = apikey;
            inValue.Body.apisecret = apisecret;
            inValue.Body.timerId = timerId;
            RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.CancelTransactionAPIKeyResponse retVal = ((RALSAREL.Entegration.SMSEntegration.MobilDevSmsService.APISoap)(this)).CancelTransactionAPIKey(inValue);
            return retVal.Body.CancelTransactionAPIKeyResult;
        }
    }
}
