// Mobilisim XML "syncreply" API (namespace SmsApi) as SendSMS and InformationSMS call it: each
// operation posts one XML document to <base>/<Operation> and reads <Response><Status><Code>.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace SmsApi
{
    /// <summary>
    /// Each operation builds its XML in the "SmsApi" namespace with Credential first, posts it
    /// through Post, and copies the returned Response element into the small result classes.
    /// Besides the three strings it keeps no state, so one instance can serve many calls.
    /// </summary>
    public class Messenger
    {
        public const string DefaultUrl = "http://gw.sms.mobilisim.com/xml/syncreply/";
        protected static readonly XNamespace Ns = "SmsApi";
        /// <summary>
        /// Each number in To is written as a "string" element in this namespace, bound to the d2p1
        /// prefix on To.
        /// </summary>
        private static readonly XNamespace ArrayNs = "http://schemas.microsoft.com/2003/10/Serialization/Arrays";
        private readonly string username;
        private readonly string password;
        private readonly string url;

        /// <summary>
        /// url is the service base, or the full address of one operation, as InformationSMS passes
        /// for GetBalance.
        /// </summary>
        public Messenger(string username, string password, string url = DefaultUrl)
        {
            this.username = username;
            this.password = password;
            this.url = url;
        }

        /// <summary>
        /// A null header sends an empty From and a ValidityPeriod of 0. to must not be null, since
        /// ConvertAll is called on it.
        /// </summary>
        public Operations.SubmitResponse Submit(string message, List<string> to, Types.Header header)
        {
            XElement request = new XElement(Ns + "Submit", Credential(),
                new XElement(Ns + "DataCoding", "Default"),
                new XElement(Ns + "Header",
                    new XElement(Ns + "From", header?.From),
                    new XElement(Ns + "ValidityPeriod", header?.ValidityPeriod ?? 0)),
                new XElement(Ns + "Message", message),
                new XElement(Ns + "To", new XAttribute(XNamespace.Xmlns + "d2p1", ArrayNs),
                    to.ConvertAll(x => new XElement(ArrayNs + "string", x))));
            XElement response = Post("Submit", request);
            return new Operations.SubmitResponse { Response = new Operations.SubmitInfo { Status = ReadStatus(response) } };
        }

        public Operations.GetBalanceResponse GetBalance()
        {
            XElement response = Post("GetBalance", new XElement(Ns + "GetBalance", Credential()));
            return new Operations.GetBalanceResponse { Response = ReadBalance(response) };
        }

        /// <summary>
        /// Main is parsed with the invariant culture, so "12.5" gives 12.5 even under the tr-TR
        /// culture the starter sets. A missing Main gives 0, and a null response gives Status code
        /// -1 and Main 0.
        /// </summary>
        protected Operations.BalanceInfo ReadBalance(XElement response)
        {
            XElement main = response?.Element(Ns + "Balance")?.Element(Ns + "Main");
            return new Operations.BalanceInfo
            {
                Status = ReadStatus(response),
                Balance = new Operations.Balance { Main = main == null ? 0 : decimal.Parse(main.Value, CultureInfo.InvariantCulture) }
            };
        }

        private XElement Credential()
        {
            return new XElement(Ns + "Credential", new XElement(Ns + "Password", password), new XElement(Ns + "Username", username));
        }

        /// <summary>
        /// A missing Status gives code -1 with a null Description, so -1 marks an answer without
        /// status.
        /// </summary>
        private static Operations.Status ReadStatus(XElement response)
        {
            XElement status = response?.Element(Ns + "Status");
            return new Operations.Status
            {
                Code = status == null ? -1 : int.Parse(status.Element(Ns + "Code").Value, CultureInfo.InvariantCulture),
                Description = status?.Element(Ns + "Description")?.Value
            };
        }

        /// <summary>
        /// Returns the Response element of the answer.
        /// </summary>
        protected XElement Post(string operation, XElement request)
        {
            // A base of ".../syncreply/" with "Submit" gives ".../syncreply/Submit". A url already
            // ending in "/GetBalance" is used as it is for GetBalance.
            string address = url.TrimEnd('/').EndsWith("/" + operation) ? url : url.TrimEnd('/') + "/" + operation;
            HttpWebRequest web = (HttpWebRequest)WebRequest.Create(address);
            web.Method = "POST";
            web.ContentType = "application/xml; charset=utf-8";
            // The XML is sent on one line, without indentation whitespace.
            byte[] body = Encoding.UTF8.GetBytes(request.ToString(SaveOptions.DisableFormatting));
            using (Stream stream = web.GetRequestStream())
                stream.Write(body, 0, body.Length);
            // An HTTP error status makes GetResponse throw, so the caller gets an exception
            // instead of a Status. An answer whose root has no Response element gives null.
            using (WebResponse answer = web.GetResponse())
            using (Stream stream = answer.GetResponseStream())
                return XDocument.Load(stream).Root?.Element(Ns + "Response");
        }
    }
}

namespace SmsApi.Types
{
    public class Header
    {
        public string From { get; set; }

        /// <summary>
        /// Minutes the operator keeps trying to deliver.
        /// </summary>
        public int ValidityPeriod { get; set; }
    }
}

namespace SmsApi.Operations
{
    public class Status
    {
        public int Code { get; set; }
        public string Description { get; set; }
    }

    public class SubmitInfo
    {
        public Status Status { get; set; }
    }

    public class SubmitResponse
    {
        public SubmitInfo Response { get; set; }
    }

    public class Balance
    {
        /// <summary>
        /// Stays 0 when the answer has no Main element.
        /// </summary>
        public decimal Main { get; set; }
    }

    public class BalanceInfo
    {
        public Status Status { get; set; }
        public Balance Balance { get; set; }
    }

    public class GetBalanceResponse
    {
        public BalanceInfo Response { get; set; }
    }
}
