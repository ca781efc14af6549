/*
 * Reports whether the current user's personal certificate store holds a certificate that can be
 * used for signing. To count, a certificate must have a private key, must be within its NotBefore
 * to NotAfter window right now, and must carry a key-usage extension with DigitalSignature or
 * NonRepudiation set. The search stops at the first certificate that qualifies. Any exception is
 * logged, and the method then returns false.
 */
using RALSAREL.Common.Objects.Logs;
using System;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;

namespace RALSAREL.Common.Helpers
{
    public class EImzaCertificateSearcher
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public bool EImzaExists()
        {
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            try
            {
                // OpenExistingOnly makes the open fail if the store does not exist, rather than
                // creating it; that failure is caught below and gives false.
                store.Open(OpenFlags.OpenExistingOnly);

                foreach (var cert in store.Certificates)
                {
                    if (!cert.HasPrivateKey || DateTime.Now < cert.NotBefore || DateTime.Now > cert.NotAfter)
                        continue;

                    // A certificate with no key-usage extension never qualifies, even if it is
                    // valid and has a private key.
                    foreach (var ext in cert.Extensions)
                    {
                        if (ext is X509KeyUsageExtension keyUsage)
                        {
                            bool isDigitalSignature = keyUsage.KeyUsages.HasFlag(X509KeyUsageFlags.DigitalSignature);
                            bool isNonRepudiation = keyUsage.KeyUsages.HasFlag(X509KeyUsageFlags.NonRepudiation);

                            if (isDigitalSignature || isNonRepudiation)
                            {
                                log.Debug("EImzaCertificateSearcher.EImzaExists  isDigitalSignature: "+ isDigitalSignature.ToString() + " isNonRepudiation :"+ isNonRepudiation.ToString());
                                return true;
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                log.Error($"EImzaCertificateSearcher [EImzaExists] e-imza sertifikaları tarama işleminde bir hata oluştu.",ex);
            }

            store.Close();
            return false;
        }
    }
}
