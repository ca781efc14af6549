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
            GetInfoRequest f = new GetInfoRequest();
            f.Body = new GetInfoRequestBody();
            f.Body.username = username;
            f.Body.company_code = company_code;
            f.Body.password = password;
            return ((APISoap)this).GetInfo(f).Body.GetInfoResult;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SMSToManyResponse APISoap.SMSToMany(SMSToManyRequest request)
        {
            return base.Channel.SMSToMany(request);
        }

        public SMSResult SMSToMany(string username, string company_code, string password, string originator, string sendDate, string message, string numbers)
        {
            SMSToManyRequest f = new SMSToManyRequest();
            f.Body = new SMSToManyRequestBody();
            f.Body.username = username;
            f.Body.company_code = company_code;
            f.Body.password = password;
            f.Body.originator = originator;
            f.Body.sendDate = sendDate;
            f.Body.message = message;
            f.Body.numbers = numbers;
            return ((APISoap)this).SMSToMany(f).Body.SMSToManyResult;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SMSToManyConcatResponse APISoap.SMSToManyConcat(SMSToManyConcatRequest request)
        {
            return base.Channel.SMSToManyConcat(request);
        }

        public SMSResult SMSToManyConcat(string username, string company_code, string password, string originator, string sendDate, string message, string numbers)
        {
            SMSToManyConcatRequest f = new SMSToManyConcatRequest();
            f.Body = new SMSToManyConcatRequestBody();
            f.Body.username = username;
            f.Body.company_code = company_code;
            f.Body.password = password;
            f.Body.originator = originator;
            f.Body.sendDate = sendDate;
            f.Body.message = message;
            f.Body.numbers = numbers;
            return ((APISoap)this).SMSToManyConcat(f).Body.SMSToManyConcatResult;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SMSMultiSendersResponse APISoap.SMSMultiSenders(SMSMultiSendersRequest request)
        {
            return base.Channel.SMSMultiSenders(request);
        }

        public SMSResult SMSMultiSenders(string username, string company_code, string password, string originator, string senddate, SMSInfo[] smsInfoArray)
        {
            SMSMultiSendersRequest f = new SMSMultiSendersRequest();
            f.Body = new SMSMultiSendersRequestBody();
            f.Body.username = username;
            f.Body.company_code = company_code;
            f.Body.password = password;
            f.Body.originator = originator;
            f.Body.senddate = senddate;
            f.Body.smsInfoArray = smsInfoArray;
            return ((APISoap)this).SMSMultiSenders(f).Body.SMSMultiSendersResult;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SMSMultiSendersConcatResponse APISoap.SMSMultiSendersConcat(SMSMultiSendersConcatRequest request)
        {
            return base.Channel.SMSMultiSendersConcat(request);
        }

        public SMSResult SMSMultiSendersConcat(string username, string company_code, string password, string originator, string senddate, SMSInfo[] smsInfoArray)
        {
            SMSMultiSendersConcatRequest f = new SMSMultiSendersConcatRequest();
            f.Body = new SMSMultiSendersConcatRequestBody();
            f.Body.username = username;
            f.Body.company_code = company_code;
            f.Body.password = password;
            f.Body.originator = originator;
            f.Body.senddate = senddate;
            f.Body.smsInfoArray = smsInfoArray;
            return ((APISoap)this).SMSMultiSendersConcat(f).Body.SMSMultiSendersConcatResult;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        DateReportResponse APISoap.DateReport(DateReportRequest request)
        {
            return base.Channel.DateReport(request);
        }

        public ReportResult DateReport(string username, string company_code, string password, string fDate, string eDate)
        {
            DateReportRequest f = new DateReportRequest();
            f.Body = new DateReportRequestBody();
            f.Body.username = username;
            f.Body.company_code = company_code;
            f.Body.password = password;
            f.Body.fDate = fDate;
            f.Body.eDate = eDate;
            return ((APISoap)this).DateReport(f).Body.DateReportResult;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        TimerIDReportResponse APISoap.TimerIDReport(TimerIDReportRequest request)
        {
            return base.Channel.TimerIDReport(request);
        }

        public ReportResult TimerIDReport(string username, string company_code, string password, string timerId)
        {
            TimerIDReportRequest f = new TimerIDReportRequest();
            f.Body = new TimerIDReportRequestBody();
            f.Body.username = username;
            f.Body.company_code = company_code;
            f.Body.password = password;
            f.Body.timerId = timerId;
            return ((APISoap)this).TimerIDReport(f).Body.TimerIDReportResult;
        }
    }
}
