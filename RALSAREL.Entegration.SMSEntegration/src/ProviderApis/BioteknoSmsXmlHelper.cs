// Biotekno (JetSMS) XML report call as SendSMS.JetSmsGetList makes it: the report request is
// posted as XML to the BioteknoSmsXmlService app setting and the answer is kept as text.
using System.Configuration;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace BioteknoSmsXmlHelper.biz.biotekno.sms.xml.helper
{
    public class SmsReportByDate
    {
        private readonly string username;
        private readonly string password;
        private readonly string startDate;
        private readonly string endDate;
        private readonly string reportType;

        public SmsReportByDate(string username, string password, string startDate, string endDate, string reportType)
        {
            this.username = username;
            this.password = password;
            this.startDate = startDate;
            this.endDate = endDate;
            this.reportType = reportType;
        }

        /// <summary>
        /// The provider's answer to the last doReporting call.
        /// </summary>
        public string Result { get; private set; }

        public void doReporting()
        {
            XElement request = new XElement("ReportByDate",
                new XElement("username", username),
                new XElement("password", password),
                new XElement("startdate", startDate),
                new XElement("enddate", endDate),
                new XElement("type", reportType));
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                Result = client.UploadString(ConfigurationManager.AppSettings["BioteknoSmsXmlService"], request.ToString());
            }
        }
    }
}
