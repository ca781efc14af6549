/*
 * Browser exception that does its work during construction. It maps the inner exception's type
 * name to an EDnBrowserType and looks up that type's message in EDnBrowserExceptionFactory. It
 * then logs both the inner message and the looked-up text at error level.
 */
using RALSAREL.Common.Objects.Logs;
using System;
using System.Reflection;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Exception
{
    internal class EBrowserException : System.Exception
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public EBrowserException(string Message, System.Exception Exception) : base(Message, Exception)
        {
            // Uses the short type name, so an inner ChromiumBinariesMissingException gives the
            // name ChromiumBinariesMissingException. The inner exception must not be null, because
            // its type and message are read.
            string exceptionMessage = EDnBrowserExceptionControl(GetRalsarelDnBrowserExceptionType(Exception.GetType().Name));

            log.Error("[RalsarelBrowserException] construction metodunda bir hata oluştu.{0} RalsarelBrowserException: {1}", Exception.Message, exceptionMessage);
        }

        public string EDnBrowserExceptionControl(EDnBrowserType tip)
        {
            string returnval = "";
            // TryGetValue leaves null when the type has no entry.
            EDnBrowserExceptionFactory.GetExceptionDictionary().TryGetValue(tip, out returnval);
            return returnval;
        }

        public static EDnBrowserType GetRalsarelDnBrowserExceptionType(string type)
        {


            EDnBrowserType message = EDnBrowserType.None;

            // Checks every public field of the enum in declaration order and stops at the first
            // match, returning None when nothing matches. A field with a Description attribute
            // matches only on that description, and a field without one matches on its field name.
            foreach (var item in typeof(EDnBrowserType).GetFields())
            {

                var attrib = Attribute.GetCustomAttribute(item, typeof(System.ComponentModel.DescriptionAttribute)) as System.ComponentModel.DescriptionAttribute;

                if (attrib != null)
                {

                    if (attrib.Description == type)
                    {
                        message = (EDnBrowserType)item.GetValue(null);
                        break;
                    }
                }
                else // eğer yoksa fieldera bak
                {
                    if (item.Name == type)
                    {
                        message = (EDnBrowserType)item.GetValue(null);
                        break;
                    }
                }
            }

            return message;


        }

    }
}
