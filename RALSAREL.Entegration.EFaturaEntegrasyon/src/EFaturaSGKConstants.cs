namespace RALSAREL.Entegration.EFaturaEntegrasyon
{
    /// <summary>
    /// EFaturaTurkcell paketindeki eş isimli constantları kendi altında taşıdığı için o sınıfı kullanmadık. 
    /// Dipnot: Compile edilmiş bir jardan aldığımız değerleri düzenlemek için bir seçenek bırakmadığı için mecbur kaldık. 
    /// Jarı oluşturanlar bilinmeyen kullanıcılara açık kodlar hazırlasalardı rahat rahat kullanabilirdik.
    /// </summary>
    public class EFaturaSGKConstants
    {
        /// <summary>
        /// These document type codes are matched against AdditionalDocumentReference entries when
        /// reading and writing invoices.
        /// </summary>
        public const string DOSYA_NO = "DOSYA_NO";
        public const string MUKELLEF_ADI = "MUKELLEF_ADI";
        public const string MUKELLEF_KODU = "MUKELLEF_KODU";
      
        /// <summary>
        /// These are fixed buyer details used for invoices billed to the social security
        /// institution.
        /// </summary>
        public const string ILAVE_FATURA_TIPI = "SAGLIK_ECZ";
        public const string SGK_TITLE ="SOSYAL GÜVENLİK KURUMU BAŞKANLIĞI";
        public const string SGK_TAX_ADMINISTRATION = "HİTİT VERGİ DAİRESİ";
        public const string SGK_VKN = "7750409379";
        public const string SGK_COUNTRY = "TÜRKİYE";
        public const string SGK_CITY_SUBDIVISION_NAME = "Çankaya";
        public const string SGK_CITY = "ANKARA";
        public const string SGK_DESTINATION_URN = "urn:mail:defaultpk@sgk.gov.tr";
    }
}
