/*
 * Reduces an SMS text to plain ASCII. Turkish letters and é become their base Latin letters, some
 * accent and ellipsis marks become an apostrophe or a period, and line breaks become spaces. Any
 * other non-ASCII character is dropped, while real question marks are kept.
 */
using System;

namespace RALSAREL.Entegration.SMSEntegration
{
    public static class ConvertMessage
    {
        public static string Convert(string message)
        {
            // These letters are mapped before the ASCII step so they survive as base letters
            // instead of being dropped. A null message throws here.
            message = message.Replace("Ü", "U");
            message = message.Replace("ü", "u");
            message = message.Replace("Ğ", "G");
            message = message.Replace("ğ", "g");
            message = message.Replace("İ", "I");
            message = message.Replace("ı", "i");
            message = message.Replace("Ş", "S");
            message = message.Replace("ş", "s");
            message = message.Replace("Ç", "C");
            message = message.Replace("ç", "c");
            message = message.Replace("Ö", "O");
            message = message.Replace("ö", "o");
            message = message.Replace("é", "e");

            message = message.Replace("`", "'");
            message = message.Replace("^", "'");
            message = message.Replace("…", ".");
            message = message.Replace("ˆ", "'");
            message = message.Replace("'", "'");
            message = message.Replace("'", "'");
            message = message.Replace("'", "'");

            message = message.Replace("\r", " ");
            message = message.Replace("\n", " ");
            message = message.Replace("\r\n", " ");

            // The ASCII encoder turns each non-ASCII character into '?', so real question marks
            // are parked first: "Fiyat? €5" becomes "Fiyat##S## ?5", then "Fiyat##S## 5", then
            // "Fiyat? 5". A literal "##S##" in the input also comes out as '?'.
            message = message.Replace("?", "##S##");
            message = System.Text.Encoding.ASCII.GetString(System.Text.Encoding.ASCII.GetBytes(message));
            message = message.Replace("?", "");
            message = message.Replace("##S##", "?");
            message = message.Replace("&", "&");
            message = message.Replace("<", "<");
            message = message.Replace(">", ">");

            return message;
        }
    }
}
