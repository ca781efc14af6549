using System.Runtime.Serialization;
using System.ServiceModel;

namespace RALSAREL.Common.Objects.Startup
{
    /// <summary>
    /// Constant classı
    /// </summary>
    public class Constantsasdf
    {
        /// <summary>
        /// Registry key under the current user where the app settings below are stored.
        /// </summary>
        public const string APP_REG_KEY_PATH = @"HKEY_CURRENT_USER\Software\Orfoz"; //Registry Path

        //Registry Name
        public const string REG_APPPATH = "AppPath";
        /// <summary>
        /// The constants below are value names under APP_REG_KEY_PATH; renaming one loses the
        /// values already saved under the old name.
        /// </summary>
        public const string REG_APPEXE = "AppExe";
        public const string REG_DBSERVER = "DBServer";
        public const string REG_DBNAME = "DBName";
        public const string REG_DBUSER = "DBUser";
        /// <summary>
        /// Value names are case-sensitive to match existing entries; keep this spelling.
        /// </summary>
        public const string REG_DBPASSWORD = "DBpassword";
        public const string REG_DBPORT = "DBPort";
        public const string REG_ISTERMINAL = "IsTerminal";
        public const string REG_RUNTIME_VERSION = "RuntimeVersion";
        public const string REG_DBVERSION = "DBVersion";
        /// <summary>
        /// Credentials for the update service, stored under the same registry key.
        /// </summary>
        public const string REG_USERVICE_USERNAME = "UpdateServiceUserName";
        public const string REG_USERVICE_PASSWORD = "UpdateServicePassword";
    }

    /// <summary>
    /// Numeric settings used in licence checks; what the members mean is not shown here.
    /// </summary>
    public class LisansParameter
    {
        public int alt { get; set; }
        public int ust { get; set; }
        public int ilk { get; set; }
        public int md { get; set; }
        public int carpan { get; set; }
    }

    /// <summary>
    /// RX hatalarının dönüldüğü soap objelerini döndüren class
    /// </summary>
    [DataContract(Namespace = "")]
    public class ErrorMessage
    {
        /// <summary>
        /// Argument order differs from the assignment order; faultFactor comes last.
        /// </summary>
        public ErrorMessage(string faultDetail, string faultReason, string faultCode, string faultFactor)
        {
            this.faultfactor = faultFactor;
            this.faultdetail = faultDetail;
            this.faultreason = faultReason;
            this.faultcode = faultCode;
        }

        public ErrorMessage() { }

        /// <summary>
        /// The explicit Name values fix the wire element names, so renaming the property does not
        /// change the contract.
        /// </summary>
        [DataMember(Name = "faultfactor")]
        public string faultfactor { get; set; }

        [DataMember(Name = "faultdetail")]
        public string faultdetail { get; set; }

        [DataMember(Name = "faultreason")]
        public string faultreason { get; set; }

        [DataMember(Name = "faultcode")]
        public string faultcode { get; set; }
    }

    public static class RXException
    {
        /// <summary>
        /// Always throws. The FaultReason text is empty, so callers must read the details from
        /// ErrorMessage.
        /// </summary>
        public static void ThrowRXException(string faultCode, string faultFactor = "", string faultDetail = "", string faultReason = "")
        {
            // The typed fault carries ErrorMessage to the client as fault detail.
            throw new FaultException<ErrorMessage>(new ErrorMessage
            {
                faultcode = faultCode,
                faultfactor = faultFactor,
                faultdetail = faultDetail,
                faultreason = faultReason
            }, new FaultReason(""));
        }
    }

    /// <summary>
    /// Rxn Login için doldurulup Login işlemi yapılan Login bilgisi.
    /// </summary>
    public class RALSARELLoginInfo
    {
        /// <summary>
        /// Rxde Login olmak için kullanılan Kullanıcı Adı
        /// </summary>
        public string LoginUser { get; set; }

        /// <summary>
        /// Rxde Login olmak için kullanılan Kullanıcı Şifresi
        /// </summary>
        public string LoginPassword { get; set; }

        /// <summary>
        /// RX'de Login  olunan Eczaneye ait index numarası
        /// </summary>
        public string PharmacyInfoIndex { get; set; }
    }

    /// <summary>
    /// Orfoz Server Login için doldurulup Login işlemi yapılan Login bilgisi.
    /// </summary>
    public class RxLoginInfo
    {
        /// <summary>
        /// Orfoz Serverda Login olmak için kullanılan Kullanıcı Adı
        /// </summary>
        public string LoginUser { get; set; }
        /// <summary>
        /// Orfoz Serverda Login olmak için kullanılan Kullancı Şifresi
        /// </summary>
        public string LoginPassword { get; set; }
    }

    /// <summary>
    /// Orfoz Serverin erişim anahtarı ve pc'den kullnacılara izin verilen sayı.
    /// </summary>
    public class RxLicenceInfo
    {
        /// <summary>
        /// Access key for the server.
        /// </summary>
        public string LicenceKey { get; set; }
        /// <summary>
        /// Number of users allowed per computer.
        /// </summary>
        public int UserCount { get; set; }
    }

    /// <summary>
    /// Kurulum Sihirbazını Ayağa Kaldırmak için gereken Eczane bilgileri
    /// </summary>
    public class RalsarelPharmacyInfo
    {
        /// <summary>
        /// Orfozda tanımlı Yönetilen Eczane sistemindeki indexi.
        /// </summary>
        public int PharmacyIndex { get; set; }
        /// <summary>
        /// Orfozda tanımlı Yönetilen Eczanesistemindeki adı.
        /// </summary>
        public string PharmacyName { get; set; }
        /// <summary>
        /// Uygulamanın Exe nin bulunduğu yol.
        /// </summary>
        public string PharmacyPath { get; set; }
    }
}
