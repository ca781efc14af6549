using System;
using System.ComponentModel;

namespace RALSAREL.Entegration.EFaturaEntegrasyon
{
    /// <summary>
    /// Stored as fatura_turu: 0 e-invoice, 1 e-archive.
    /// </summary>
    public enum EFaturaTuru
    {
        [Description("E-Fatura")] EFATURA = 0,
        [Description("E-Arşiv")] EARSIV = 1
    }

    /// <summary>
    /// The name is sent to Kolaysoft as the document direction.
    /// </summary>
    public enum EFaturaYonu
    {
        GELEN,
        GIDEN,
        HEPSI
    }

    /// <summary>
    /// The name is sent to the providers as the requested content type.
    /// </summary>
    public enum EFaturaIcerikTipi
    {
        NONE,
        XML,
        PDF,
        HTML
    }

    /// <summary>
    /// The number is sent as the read flag's value.
    /// </summary>
    public enum EFaturaIsaret
    {
        OKUNMADI = 0,
        OKUNDU = 1
    }

    /// <summary>
    /// Application response to a commercial invoice. The name goes to Kolaysoft and EDM, the number
    /// and description to Turkcell.
    /// </summary>
    public enum EFaturaTicariIslemTuru
    {
        [Description("Kabul")] KABUL = 1,
        [Description("Red")] RED = 2
    }

    public enum EFaturaTarihTuru
    {
        FaturaTarihi,
        AlinmaTarihi
    }

    /// <summary>
    /// UBL ProfileID values; the name is written into and parsed from the invoice XML.
    /// </summary>
    public enum EInvoiceProfileCode
    {
        TEMELFATURA,
        TICARIFATURA,
        IHRACAT,
        YOLCUBERABERFATURA,
        EARSIVFATURA,
        KAMU
    }

    /// <summary>
    /// UBL InvoiceTypeCode values; the name is written into and parsed from the invoice XML.
    /// </summary>
    public enum EInvoiceTypeCode
    {
        SATIS,
        IADE,
        TEVKIFAT,
        ISTISNA,
        OZELMATRAH,
        IHRACKAYITLI,
        SGK
    }

    /// <summary>
    /// Kolaysoft "queried" filter of the date queries.
    /// </summary>
    public enum EFaturaEntegratorSorguDurum
    {
        ALL
    }

    /// <summary>
    /// Kolaysoft "takenFromEntegrator" filter of the inbox date queries.
    /// </summary>
    public enum EFaturaKayitDurum
    {
        ALL
    }

    public static class EFaturaEnumExtensions
    {
        public static string GetDescription(this EFaturaTuru value) => Description(value);

        public static string GetDescription(this EFaturaTicariIslemTuru value) => Description(value);

        /// <summary>
        /// Falls back to the member name when there is no Description.
        /// </summary>
        private static string Description(Enum value)
        {
            var attributes = (DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes.Length == 0 ? value.ToString() : attributes[0].Description;
        }
    }
}

namespace RALSAREL.Entegration.EFaturaEntegrasyon.Models
{
    /// <summary>
    /// Stored as fatura_durum. Isleniyor is 0, the value an unmapped provider status leaves.
    /// </summary>
    public enum EInvoiceStatusEnum
    {
        [Description("İşleniyor")] Isleniyor = 0,
        [Description("Taslak")] Taslak = 1,
        [Description("Gönderildi")] Gonderildi = 2,
        [Description("Gönderilemedi")] Gonderilemedi = 3,
        [Description("Gönderim Hatası")] GonderimHata = 4,
        [Description("Gönderim İptali")] GonderimIptali = 5,
        [Description("İmzalandı")] Imzalandi = 6,
        [Description("Alındı")] Alindi = 7,
        [Description("Kabul/Ret Bekliyor")] KabulRetBekliyor = 8,
        [Description("Kabul İletiliyor")] KabulIletiliyor = 9,
        [Description("Kabul Edildi")] KabulEdildi = 10,
        [Description("Ret İletiliyor")] RetIletiliyor = 11,
        [Description("Reddedildi")] Reddedildi = 12,
        [Description("Sistem Yanıtı İletiliyor")] SistemYanitiIletiliyor = 13,
        [Description("İptal Edildi")] IptalEdildi = 14,
        [Description("Durum Belirlenemedi")] NoResponse = 15
    }

    public enum EInvoiceQueueItemType
    {
        Send,
        Respond
    }

    /// <summary>
    /// The name is written as the e-archive GONDERIM_SEKLI and parsed back from it.
    /// </summary>
    public enum EArsivGonderimTuru
    {
        KAGIT,
        ELEKTRONIK
    }
}
