/*
 * Logs SOAP requests and replies of WCF client calls at debug level as indented XML when the
 * SOAP.Body.LogEnabled app setting is on. The flag is read once per inspector. When it is off,
 * both hooks return without touching the message.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using RALSAREL.Common.Objects.Logs;
using System.Configuration;

namespace RALSAREL.Common.Helpers.Soap
{
    public class SoapLoggingInspector : IClientMessageInspector
    {
        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private bool IsWriteLog { get; set; }
        public SoapLoggingInspector()
        {
            IsWriteLog = ReadBodyLogFlag();
        }
        public Object BeforeSendRequest
        (ref Message request, IClientChannel channel)
        {
            if (!IsWriteLog)
            {
                return null;
            }
            // A WCF message can be read only once. So it is buffered, the ref parameter is
            // replaced with a fresh copy for WCF, and a second copy is logged.
            MessageBuffer buffer = request.CreateBufferedCopy(Int32.MaxValue);
            request = buffer.CreateMessage();
            Message messageCopy = buffer.CreateMessage();

            var action = request.Headers.Action;
            var address = channel.RemoteAddress?.Uri?.ToString();

            LogMessage("REQUEST", messageCopy, action, address);

            return null;
        }
        public void AfterReceiveReply
        (ref Message reply, Object correlationState)
        {
            if (!IsWriteLog)
            {
                return;
            }
            MessageBuffer buffer = reply.CreateBufferedCopy(Int32.MaxValue);
            reply = buffer.CreateMessage();
            Message msg = buffer.CreateMessage();
            LogMessage("RESPONSE", msg);
        }
        private void LogMessage(
            string type, Message message, string action = "", string address = "")
        {
            try
            {
                var stringBuilder = new StringBuilder();
                var settings = new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true };
                using (var stringWriter = new StringWriter(stringBuilder))
                {
                    using (var xmlWriter = XmlWriter.Create(stringWriter, settings))
                    {
                        message.WriteMessage(xmlWriter);
                    }
                }

                // Replies are logged with empty action and address, because only the request hook
                // receives them.
                Log.Debug(type +  Environment.NewLine +
                    "Action : " + action + Environment.NewLine +
                    "Address: " + address + Environment.NewLine +
                    $"{stringBuilder}");
            }
            catch (Exception e)
            {
                // Any failure while writing or logging is caught here, so logging never fails the
                // SOAP call.
                Log.Error("[LogMessage]SOAP Logging error", e);
            }
        }

        private static bool ReadBodyLogFlag()
        {
            // A missing or empty setting means off. After trimming, 1 and 0 are accepted, as are
            // true and false in any letter case. Any other text, such as yes, turns logging off.
            var raw = ConfigurationManager.AppSettings["SOAP.Body.LogEnabled"];
            if (string.IsNullOrEmpty(raw)) return false;
            raw = raw.Trim();
            if (raw == "1") return true;
            if (raw == "0") return false;
            bool b; return bool.TryParse(raw, out b) && b;        
        }
    }
}
