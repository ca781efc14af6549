/*
 * Creates HS256-signed JWT strings carrying the Rx licence key, the licence password and an expiry
 * 24 hours ahead. The signing secret and both licence values are read once in the static
 * constructor, so they stay fixed for the life of the process.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.StaticData.Ayarlar;

namespace RALSAREL.Common.StaticData
{
    public static class RxSutKontrolTokenWriter
    {
        private static readonly string jwtSecret;
        private static readonly string rxLicenceKey;
        private static readonly string rxLicencePassword;

        static RxSutKontrolTokenWriter()
        {
            var credentials = GetRxCredentials();
            jwtSecret = credentials.Item1;
            rxLicenceKey = credentials.Item2;
            rxLicencePassword = credentials.Item3;
        }

        private static Tuple<string, string, string> GetRxCredentials()
        {
            return new Tuple<string, string, string>(RalsarelAyarlarKeyValue.rx_jwt_secret, RegHelper.RxUDIDKey, RegHelper.RxUDID);
        }

        private static string Base64UrlEncode(byte[] input)
        {
            // Base64url without padding: for example, bytes FB FF encode as "+/8=" and become
            // "-_8".
            return Convert.ToBase64String(input).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        public static string CreateRxToken()
        {
            var header = new { alg = "HS256", typ = "JWT" };
            // exp is Unix time in whole seconds: the UTC time 24 hours from now minus the 1970
            // epoch.
            var expiry = (long)(DateTime.UtcNow.AddHours(24) - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            var payload = new { rxLicenceKey = rxLicenceKey, rxLicencePassword = rxLicencePassword, exp = expiry };

            var encodedHeader = Base64UrlEncode(Encoding.UTF8.GetBytes(JsonHelper.Serialize(header)));
            var encodedPayload = Base64UrlEncode(Encoding.UTF8.GetBytes(JsonHelper.Serialize(payload)));
            var unsignedToken = encodedHeader + "." + encodedPayload;

            // The signature is HMAC-SHA256 over the UTF-8 bytes of header.payload, keyed with the
            // ASCII bytes of the secret, and is appended as the third dot-separated part.
            using (var hmac = new HMACSHA256(Encoding.ASCII.GetBytes(jwtSecret)))
            {
                var signature = Base64UrlEncode(hmac.ComputeHash(Encoding.UTF8.GetBytes(unsignedToken)));
                return unsignedToken + "." + signature;
            }
        }
    }
}
