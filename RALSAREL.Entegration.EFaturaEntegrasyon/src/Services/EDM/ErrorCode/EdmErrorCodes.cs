/*
 * Turns EDM service error codes into Turkish messages for users. GetMessage finds the
 * EdmErrorMessage for a code, and that entry either rewrites words inside the raw service message
 * or fills a template with stored arguments. Codes not in the table give null.
 */
using System.Collections.Generic;

namespace RALSAREL.Entegration.EFaturaEntegrasyon.Services.EDM.ErrorCode
{
    public static class EdmErrorCodes
    {
        public static string GetMessage(int errorCode, string rawMessage = null)
        {
            if (!ErrorMessages.TryGetValue(errorCode, out var entry))
                return null;

            // No runtime arguments are passed here, so template entries use their stored Args; for
            // 11040, the template's {0} receives its single stored argument.
            return entry.Format(null, rawMessage);
        }

        public static readonly List<int> NoSession = new List<int>() { 10011, 20005 };

        private static readonly Dictionary<int, EdmErrorMessage> ErrorMessages = new Dictionary<int, EdmErrorMessage>()
        {
            { 11040, new EdmErrorMessage { Template = "EDM Portal sayfasında '{0}' sekmesinden e-fatura için kullanmak istediğiniz ön ekleri tanımlayınız.", Args = new List<string>{ "Tanımlar/Fatura Seri No" } } },
            { 11098, new EdmErrorMessage { Replacements = new Dictionary<string, string>{ { "HEADER_ONLY=Y iken", "" }, { "START_DATE", "Başlangıç Tarih" }, { "END_DATE", "Bitiş Tarih" } } } },
        };
    }

    public class EdmErrorMessage
    {
        public string Template { get; set; }

        public List<string> Args { get; set; } = new List<string>();

        public Dictionary<string, string> Replacements { get; set; }

        public string Format(List<string> runtimeArgs = null, string rawMessage = null)
        {
            // Replacement mode takes priority over the template. For 11098, START_DATE and
            // END_DATE in the raw message become Turkish labels and the HEADER_ONLY phrase is
            // removed. With no raw message and no template, the result is an empty string.
            if (Replacements != null && Replacements.Count > 0)
            {
                var target = rawMessage ?? Template ?? string.Empty;

                foreach (var rep in Replacements)
                    target = target.Replace(rep.Key, rep.Value);

                return target;
            }

            var args = runtimeArgs != null && runtimeArgs.Count > 0 ? runtimeArgs : Args;

            if (args == null || args.Count == 0)
                return Template;

            try
            {
                return string.Format(Template, args.ToArray());
            }
            catch
            {
                return Template;
            }
        }
    }
}
