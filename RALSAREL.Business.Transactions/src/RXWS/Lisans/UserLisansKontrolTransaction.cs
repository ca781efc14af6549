/*
 * Verifies that a portal user may use the licence stored for this computer. The checks run in a
 * fixed order: both credentials present, a licence record for Environment.MachineName, a local
 * match of the stored keys against RxInvoke.GetUniqueName, then a remote UserCheck. Each failed
 * step throws its own licence exception, so the method never returns false.
 */
namespace RALSAREL.Business.Transactions.RXWS.Lisans
{
    using RALSAREL.Common.Exceptions;
    using RALSAREL.Common.Helpers;
    using RALSAREL.Common.Helpers.Repository;
    using RALSAREL.Common.Objects.CommonObjects.RxApp.Response;
    using RALSAREL.Entegration.RxAppEntegration.Service;
    using System;
    using RALSAREL.Common.Helpers.RxHelper;

    public class UserLisansKontrolTransaction
    {
        /// <summary>
        /// Returns true only when the remote state is KURULMUS; every other path throws.
        /// </summary>
        public static bool CheckUserLisans(string rx_portal_kullanici_adi, string rx_portal_sifre)
        {
            // Runs before any lookup, so missing credentials never reach the database or the
            // remote service.
            if (string.IsNullOrEmpty(rx_portal_kullanici_adi) || string.IsNullOrEmpty(rx_portal_sifre))
                throw new LicenceInsufficientInfoException("Kullanıcının portal kullanıcı adı/parolası veri tabanında bulunamadı.");

            var licenceInfo = KullaniciLisansBilgiRepository.GetAllLicenceInfoByComputerName(Environment.MachineName);
            if (licenceInfo == null)
                throw new LicenceInsufficientInfoException("Bilgisayara tanımlı bir lisans veritabanında bulunamadı.");

            string rxUDID = RxInvoke.GetUniqueName();
            // A local check against the stored licence_key, udid and udid_key. It must pass before
            // the stored keys are sent to UserCheck.
            if (!RxHelper.CompareSifre(licenceInfo.licence_key, rxUDID, licenceInfo.udid, licenceInfo.udid_key))
                throw new LicenceInvalidInfoException("Bilgisayara tanımlı lisans anahtarı veri tabanındakilerle eşleşmemektedir.");

            var result = RxAppRestHelper.UserCheck(rx_portal_kullanici_adi, rx_portal_sifre, licenceInfo.licence_key, licenceInfo.udid, licenceInfo.udid_key);
            // A failed remote call throws with the service's own ErrorMessage, before durum is
            // examined.
            if (!result.IsResponseSuccess)
                throw new LicenceException(result.ErrorMessage);

            // A PASIF state gets its own LicencePasifException with the service message appended.
            // Any other non-KURULMUS state throws a LicenceException naming the state.
            if (result.durum != AuthRxLisansDurum.KURULMUS)
            {
                if (result.durum == AuthRxLisansDurum.PASIF)
                {
                    throw new LicencePasifException("Kontrol edilen lisans pasif gözükmektedir." + result.mesaj);
                }
                else
                {
                    throw new LicenceException("Lisans kurulum hatası : " + result.mesaj + "  durum : " + result.durum.ToString());
                }

            }
            else
            {
                // RegHelper is written only after every check has passed, so a throwing path never
                // stores these values.
                RegHelper.RxUDID = licenceInfo.udid;
                RegHelper.RxUDIDKey = licenceInfo.udid_key;
                RegHelper.RxLicenceKey = licenceInfo.licence_key;
                RegHelper.RxLicenceCount = licenceInfo.licence_count.ToString();
                return true;
            }
        }
    }
}
