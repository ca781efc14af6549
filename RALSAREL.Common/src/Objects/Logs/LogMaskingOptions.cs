/*
 * Holds the masking configuration shared by LogMasker and KvkkSafeContractResolver. It defines the
 * fixed mask text, how many digits partial masking keeps, the compiled regexes for each free-text
 * pass, and case-insensitive field-name sets that GetCategoryFor maps to a category. Adding a name
 * to a set masks that field in JSON text, XML text and serialized objects alike.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace RALSAREL.Common.Objects.Logs
{
    internal static class LogMaskingOptions
    {
        /// <summary>
        /// Used whole for secrets and non-string values, and as the middle part of a masked email.
        /// </summary>
        public const string GenericMask = "***";
        /// <summary>
        /// Digits that partial masking in LogMasker leaves visible at the start and at the end.
        /// </summary>
        public const int NumericKeepStart = 3;
        public const int NumericKeepEnd = 2;

        /// <summary>
        /// Shared by every pattern below; because the regexes are static, compilation happens once
        /// per process.
        /// </summary>
        private const RegexOptions DefaultOpts = RegexOptions.Compiled | RegexOptions.CultureInvariant;

        /// <summary>
        /// Checks the sets in a fixed order and returns the first hit, so a name placed in two sets
        /// gets the earlier category. Null, empty and unknown names give null.
        /// </summary>
        public static MaskCategory? GetCategoryFor(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName)) return null;
            if (IdentityFieldNames.Contains(propertyName)) return MaskCategory.Identity;
            if (PhoneFieldNames.Contains(propertyName)) return MaskCategory.Phone;
            if (NameFieldNames.Contains(propertyName)) return MaskCategory.Name;
            if (EmailFieldNames.Contains(propertyName)) return MaskCategory.Email;
            if (SecretFieldNames.Contains(propertyName)) return MaskCategory.Secret;
            return null;
        }

        /// <summary>
        /// Matches mobile numbers with an optional +90 or 90 prefix, optional parentheses and
        /// leading 0, then a 5 followed by nine digits. Those digits may be split by single spaces
        /// or hyphens, as in "+90 (532) 123-45-67". The lookarounds stop it from matching inside a
        /// longer digit run.
        /// </summary>
        public static readonly Regex FormattedPhone =
            new Regex(@"(?<!\d)(?:\+?90[\s\-]?)?\(?0?5\d{2}\)?[\s\-]?\d{3}[\s\-]?\d{2}[\s\-]?\d{2}(?!\d)", DefaultOpts);
        /// <summary>
        /// Any standalone run of exactly 11 digits (or 10 for the pattern below), whatever the
        /// number stands for.
        /// </summary>
        public static readonly Regex ElevenDigits =
            new Regex(@"(?<!\d)\d{11}(?!\d)", DefaultOpts);
        public static readonly Regex TenDigits =
            new Regex(@"(?<!\d)\d{10}(?!\d)", DefaultOpts);
        public static readonly Regex EmailPattern =
            new Regex(@"\b[A-Za-z0-9._%+\-]+@[A-Za-z0-9.\-]+\.[A-Za-z]{2,}\b", DefaultOpts);

        /// <summary>
        /// The key must look like an identifier, and the value is a double-quoted JSON string in
        /// which an escaped quote does not end the match.
        /// </summary>
        public static readonly Regex JsonPropertyPattern = new Regex(
            @"""(?<key>[A-Za-z_][A-Za-z0-9_]*)""\s*:\s*""(?<val>(?:[^""\\]|\\.)*)""",
            DefaultOpts);

        /// <summary>
        /// Matches only elements whose content contains no '&lt;', that is, leaf text; the open tag
        /// may carry a namespace prefix and attributes.
        /// </summary>
        public static readonly Regex SoapXmlTagPattern = new Regex(
            @"(?<open><(?:[A-Za-z_][A-Za-z0-9_.\-]*:)?(?<tag>[A-Za-z_][A-Za-z0-9_.\-]*)(?:\s[^>]*)?>)(?<val>[^<]+)(?<close></(?:[A-Za-z_][A-Za-z0-9_.\-]*:)?[A-Za-z_][A-Za-z0-9_.\-]*>)",
            DefaultOpts);

        public static readonly HashSet<string> IdentityFieldNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "TC", "Tc", "Tckn", "TcKimlik", "TcKimlikNo", "TcNo", "HastaTC", "HastaTc", "HastaTckn",
            "Kimlik", "KimlikNo", "KimlikNumarasi", "TCKimlikNumarasi",
            "Vkn", "VKN", "VergiNo", "VergiKimlikNo", "VergiKimlikNumarasi", "KurumVergiNo", "KurumVkn", "EczaneVkn",
            "SicilNo", "Sicil", "sgk", "sgkNo", "sgkSicil", "sgkSicilNo", "sgkNumarasi", "SgkNo", "Sgk",
        };

        public static readonly HashSet<string> PhoneFieldNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "Gsm", "GsmNo", "Cep", "CepTelefonu", "CepTel", "CepNo",
            "Telefon", "Tel", "TelNo", "TelefonNo", "Phone", "PhoneNumber",
        };

        /// <summary>
        /// İsim is listed beside Isim because ordinal case-insensitive comparison does not treat
        /// dotted İ as I.
        /// </summary>
        public static readonly HashSet<string> NameFieldNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "Ad", "Soyad", "AdSoyad", "Isim", "İsim", "Name", "FirstName", "LastName", "FullName",
            "HastaAdi", "HastaSoyadi", "HastaAdSoyad", "MusteriAdi",
            "DoktorAdi", "EczaciAdi", "KullaniciAdi", "UserName",
            "hukumlu_ad", "hukumlu_soyad",
        };

        public static readonly HashSet<string> EmailFieldNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "Email", "EMail", "EPosta", "Eposta", "Mail",
        };

        public static readonly HashSet<string> SecretFieldNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "Password", "Pwd", "Passwd", "Sifre", "Şifre", "Parola",
            "Token", "AccessToken", "RefreshToken", "AuthToken", "BearerToken", "Authorization",
            "ApiKey", "Secret", "ClientSecret",
            "otosifre", "OtoSifre", "Otosifre", "jabberID",
        };
    }
}
