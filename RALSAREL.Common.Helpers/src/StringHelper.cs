/*
 * Static text helpers that check, normalize and reformat strings, mostly through character
 * replacement or regular expressions. They share no state, and the only dependency between them is
 * ConvertToEnglishChars delegating to TurkceKarakterToIngilizceKarakter. Null handling differs by
 * method: title-casing, masking and phone formatting return null, while the other methods throw on
 * null input.
 */
using RALSAREL.Common.Objects.CommonObjects.Product;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace RALSAREL.Common.Helpers
{
    public static class StringHelper
    {
        public static bool IsTextOnlyNumeric(string TextVal)
        {
            // An empty string counts as not numeric, and a null string throws here.
            if (TextVal.Length == 0)
                return false;

            bool f = true;

            // Each character is handled alone: '0' is skipped, and any other character must parse
            // to 1–9. A failed parse leaves r at 0, so "102" gives true and "1a" gives false.
            foreach (var item in TextVal)
            {
                if (item.ToString() == "0")
                    continue;

                int r = -1;
                int.TryParse(item.ToString(), out r);
                if (r <= 0)
                    return false;
            }

            return f;
        }

        public static string TurkceKarakterToIngilizceKarakter(string text)
        {
            var dict = new Dictionary<string, string>()
            {
                { "ı", "i" },
                { "ğ", "g" },
                { "İ", "I" },
                { "Ğ", "G" },
                { "ç", "c" },
                { "Ç", "C" },
                { "ş", "s" },
                { "Ş", "S" },
                { "ö", "o" },
                { "Ö", "O" },
                { "ü", "u" },
                { "Ü", "U" },
            };

            foreach (var pair in dict)
            {
                // Each key is a single letter mapped to one ASCII letter, so the replacements do
                // not interfere and their order does not matter.
                text = text.Replace(pair.Key, pair.Value);
            }

            return text;
        }

        public static string ConvertToEnglishChars(this string text)
        {
            return TurkceKarakterToIngilizceKarakter(text);
        }

        public static string ConvertToTitleCase(this string text)
        {
            if (text == null)
            {
                return null;
            }
            // Lowercasing first lets all-capital words be title-cased too, so "HELLO WORLD"
            // becomes "Hello World". Casing follows the current culture.
            return CultureInfo
                .CurrentCulture
                .TextInfo
                .ToTitleCase(text.ToLower());
        }

        /// <summary>
        /// Hides the middle of a text that leaves the program (e.g. for tracking): the first two and
        /// last two characters stay, the rest become '*', so "eczane@mail.com" gives
        /// "ec***********om". Texts of four characters or fewer are all '*'; null stays null.
        /// </summary>
        public static string StringHidden(this string text)
        {
            if (text == null)
                return null;
            if (text.Length <= 4)
                return new string('*', text.Length);
            return text.Substring(0, 2) + new string('*', text.Length - 4) + text.Substring(text.Length - 2);
        }

        public static string ConvertToPhoneNumber(string number)
        {
            if (number == null)
            {
                return null;
            }

            // The pattern is not anchored, so every run of ten digits is rewritten and other text
            // is left alone: "5321234567" becomes "(532)-123-45-67". Input with fewer than ten
            // digits comes back unchanged.
            return Regex.Replace(number, @"(\d{3})(\d{3})(\d{2})(\d{2})", "($1)-$2-$3-$4");
        }

        public static string GetFirstLine(string text)
        {
            // Splits only on '\n', so text with "\r\n" line endings keeps a trailing '\r'.
            return text.Split('\n')[0];
        }

        public static string ExtractValidTcNumber(string text)
        {
            // The text must be exactly eleven digits with nothing around it; otherwise the result
            // is null.
            var regex = new Regex(@"^\d{11}$");
            if (regex.IsMatch(text)) { return text; }
            else { return null; }
        }

        public static string ExtractTcAndIgnoreSicil(string text)
        {
            // begins with 11 digits (tc) 
            // and optionally a space followed by one or more word characters (sicil)
            var regex = new Regex(@"^\d{11}( \w+)?$");
            // "12345678901 A12" returns "12345678901". Only one space followed by word characters
            // is allowed after the digits.
            if (regex.IsMatch(text)) { return text.Split(' ')[0]; }
            else { return null; }
        }

        /// <summary>
        /// İlaç adından barkodu ayırır.
        /// </summary>
        public static IlacBilgiObject IlacAdiBarkodAyir(string text)
        {
            // The lazy name takes everything before a final parenthesized run of at least eight
            // digits, with trailing whitespace allowed. For example, "Ilac X (12345678)" gives the
            // name "Ilac X" and the barcode "12345678".
            var regex = new Regex(@"^(?<name>.*?)\((?<barcode>\d{8,})\)\s*$");
            var match = regex.Match(text);
            if (match.Success)
            {
                var drugName = match.Groups["name"].Value.Trim();
                var barcode = match.Groups["barcode"].Value;
                return new IlacBilgiObject { IlacAdi = drugName, Barkod = barcode };
            }
            // When no barcode is present, text containing this phrase gets a fixed name. Any other
            // text is returned untrimmed with an empty barcode.
            if (text.Trim().Contains("Majistral İlaç"))
            {
                return new IlacBilgiObject { IlacAdi = "Majistral İlaç", Barkod = string.Empty };
            }

            return new IlacBilgiObject { IlacAdi = text, Barkod = string.Empty };
        }
    }
}
