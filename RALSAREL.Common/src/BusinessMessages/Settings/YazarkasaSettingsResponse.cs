using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    /// <summary>
    /// Returns the terminal setup settings.
    /// </summary>
    [DataContract]
    public class YazarkasaSettingsResponse : BaseBusinessResponse
    {
        [DataMember]
        public IngenicoSetupSettings IngenicoSettings { get; set; }
    }

    /// <summary>
    /// Register identity fields and flags that control automatic receipt printing.
    /// </summary>
    [DataContract]
    public class IngenicoSetupSettings
    {
        [DataMember]
        public string YazarkasaModeli { get; set; }
        /// <summary>
        /// Registration, serial and sequence numbers are kept as strings, so leading zeros are
        /// preserved.
        /// </summary>
        [DataMember]
        public string EcrKayitNo { get; set; }
        [DataMember]
        public string SeriNumarasi { get; set; }
        [DataMember]
        public string SiraNumarasi { get; set; }

        //perakende satış formunda fiş bas butonu için kullanılacak otomatik yapılsın mı
        [DataMember]
        public bool PerakendeSatistaOtomatikFisBas { get; set; }

        /// <summary>
        /// When true, a receipt is printed automatically during Medula sales.
        /// </summary>
        [DataMember]
        public bool MedulaSatisindaOtomatikFisBas { get; set; }

        //manuel reçetelerde fiş basıldığında mı perakende ye basılsın sorusu çıkacak
        [DataMember]
        public bool ManuelRecetelerdeOtomatikFisBas { get; set; }

        //hızlı tahsilat ekranındaki butonlardan hangisine tıklanırsa çalışacak
        [DataMember]
        public bool HizliTahsilatButonlariylaOtomatikFisBas { get; set; }
    }
}
