using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
namespace RALSAREL.Entegration.SMSEntegration.JetSMSSender
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class APISoapClient : ClientBase<APISoap>, APISoap
    {
        public APISoapClient()
        {
        }

        public APISoapClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public APISoapClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public APISoapClient(string endpointConfigurationName, EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public APISoapClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetInfoResponse APISoap.GetInfo(GetInfoRequest request)
        {
            return base.Channel.GetInfo(request);
        }

        public UserInfo GetInfo(string username, string company_code, string password)
        {
            GetInfoRequest inValue = new GetInfoRequest();
            inValue.Body = new GetInfoRequestBody();
            inValue.Body.username = username;
            inValue.Body.company_code = company_code;
            inValue.Body.password = password;
            return ((APISoap)this).GetInfo(inValue).Body.GetInfoResult;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SMSToManyResponse APISoap.SMSToMany(SMSToManyRequest request)
        {
            return base.Channel.SMSToMany(request);
        }

        public SMSResult SMSToMany(string username, string company_code, string password, string originator, string sendDate, string message, string numbers)
        {
            SMSToManyRequest inValue = new SMSToManyRequest();
            inValue.Body = new SMSToManyRequestBody();
            inValue.Body.username = username;
            inValue.Body.company_code = company_code;
            inValue.Body.password = password;
            inValue.Body.originator = originator;
            inValue.Body.sendDate = sendDate;
            inValue.Body.message = message;
            inValue.Body.numbers = numbers;
            return ((APISoap)this).SMSToMany(inValue).Body.SMSToManyResult;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SMSToManyConcatResponse APISoap.SMSToManyConcat(SMSToManyConcatRequest request)
        {
            return base.Channel.SMSToManyConcat(request);
        }

        public SMSResult SMSToManyConcat(string username, string company_code, string password, string originator, string sendDate, string message, string numbers)
        {
            SMSToManyConcatRequest inValue = new SMSToManyConcatRequest();
            inValue.Body = new SMSToManyConcatRequestBody();
            inValue.Body.username = username;
            inValue.Body.company_code = company_code;
            inValue.Body.password = password;
            inValue.Body.originator = originator;
            inValue.Body.sendDate = sendDate;
            inValue.Body.message = message;
            inValue.Body.numbers = numbers;
            return ((APISoap)this).SMSToManyConcat(inValue).Body.SMSToManyConcatResult;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SMSMultiSendersResponse APISoap.SMSMultiSenders(SMSMultiSendersRequest request)
        {
            return base.Channel.SMSMultiSenders(request);
        }

        public SMSResult SMSMultiSenders(string username, string company_code, string password, string originator, string senddate, SMSInfo[] smsInfoArray)
        {
            SMSMultiSendersRequest inValue = new SMSMultiSendersRequest();
            inValue.Body = new SMSMultiSendersRequestBody();
            inValue.Body.username = username;
            inValue.Body.company_code = company_code;
            inValue.Body.password = password;
            inValue.Body.originator = originator;
            inValue.Body.senddate = senddate;
            inValue.Body.smsInfoArray = smsInfoArray;
            return ((APISoap)this).SMSMultiSenders(inValue).Body.SMSMultiSendersResult;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SMSMultiSendersConcatResponse APISoap.SMSMultiSendersConcat(SMSMultiSendersConcatRequest request)
        {
            return base.Channel.SMSMultiSendersConcat(request);
        }

        public SMSResult SMSMultiSendersConcat(string username, string company_code, string password, string originator, string senddate, SMSInfo[] smsInfoArray)
        {
            SMSMultiSendersConcatRequest inValue = new SMSMultiSendersConcatRequest();
            inValue.Body = new SMSMultiSendersConcatRequestBody();
            inValue.Body.username = username;
            inValue.Body.company_code = company_code;
            inValue.Body.password = password;
            inValue.Body.originator = originator;
            inValue.Body.senddate = senddate;
            inValue.Body.smsInfoArray = smsInfoArray;
            return ((APISoap)this).SMSMultiSendersConcat(inValue).Body.SMSMultiSendersConcatResult;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        DateReportResponse APISoap.DateReport(DateReportRequest request)
        {
            return base.Channel.DateReport(request);
        }

        public ReportResult DateReport(string username, string company_code, string password, string fDate, string eDate)
        {
            DateReportRequest inValue = new DateReportRequest();
            inValue.Body = new DateReportRequestBody();
            inValue.Body.username = username;
            inValue.Body.company_code = company_code;
            inValue.Body.password = password;
            inValue.Body.fDate = fDate;
            inValue.Body.eDate = eDate;
            return ((APISoap)this).DateReport(inValue).Body.DateReportResult;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        TimerIDReportResponse APISoap.TimerIDReport(TimerIDReportRequest request)
        {
            return base.Channel.TimerIDReport(request);
        }

        public ReportResult TimerIDReport(string username, string company_code, string password, string timerId)
        {
            TimerIDReportRequest inValue = new TimerIDReportRequest();
            inValue.Body = new TimerIDReportRequestBody();
            inValue.Body.username = username;
            inValue.Body.company_code = company_code;
            inValue.Body.password = password;
            inValue.Body.timerId = timerId;
            return ((APISoap)this).TimerIDReport(inValue).Body.TimerIDReportResult;
        }
    }
}
