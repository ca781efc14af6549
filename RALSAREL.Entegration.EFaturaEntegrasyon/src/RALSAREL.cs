/*
 * Two enums whose members carry fixed integer values, so a stored or exchanged number maps to the
 * same member regardless of the order in which members are declared. The second enum also attaches
 * Turkish display text to each member through DescriptionAttribute from System.ComponentModel.
 * That text can only be read through reflection, because ToString returns the identifier.
 */
using System.ComponentModel;

namespace RALSAREL.Entegration.EFaturaEntegrasyon
{
    /// <summary>
    /// Members are declared out of numeric order, so position carries no meaning and only the
    /// numbers matter. Casting an unlisted integer such as 55 to this type gives an unnamed value
    /// rather than an exception, and Enum.IsDefined returns false for it.
    /// </summary>
    public enum TurkcellStatus
    {
        /// <summary>
        /// Enum.Parse and ToString use this exact spelling with the dotless ı, so the text must
        /// match that letter to round-trip.
        /// </summary>
        Onaylandı = 60,
        Hata = 40,
        Reddedildi = 80,
        Onay_Bekliyor = 70,
        Otomatik_Onaylama = 65,
        GIB_Iletildi = 50,
        e_ArsivIptal = 100
    }

    /// <summary>
    /// The numbering has gaps: 17, 18, 20 and 21 are unassigned, and nothing lies between 45 and
    /// 99. Casting one of those integers yields a value with no member and no description.
    /// </summary>
    public enum MedulaFaturaTuruEnum
    {
        /// <summary>
        /// For this member, ToString gives "A_GRUBU", while the quoted text is returned only by
        /// reading the attribute, for example through GetCustomAttribute.
        /// </summary>
        [Description("A Grubu")] A_GRUBU = 1,
        [Description("A Grubu İçerikten İade")] A_GRUBU_ICERIKTEN_IADE = 2,
        [Description("A Grubu Mevzuattan İade")] A_GRUBU_MEVZUATTAN_IADE = 3,
        [Description("B Grubu")] B_GRUBU = 4,
        [Description("B Grubu İçerikten İade")] B_GRUBU_ICERIK_IADE = 5,
        [Description("B Grubu Mevzuattan İade")] B_GRUBU_MEV_IADE = 6,
        [Description("C Grubu Kan Ürünü")] C_GRUBU_KAN = 7,
        [Description("C Grubu Kan Ürünü İçerikten İade")] C_GRUBU_KAN_ICERIK_IADE = 8,
        [Description("C Grubu Kan Ürünü Mevzuattan İade")] C_GRUBU_KAN_MEV_IADE = 9,
        [Description("Yurtdışı İlaç Normal")] YURTDISI_NORMAL = 10,
        [Description("Yurtdışı İlaç Normal İçerikten İade")] YURTDISI_NORMAL_ICERIK_IADE = 11,
        [Description("Yurtdışı İlaç Normal Mevzuattan İade")] YURTDISI_NORMAL_MEV_IADE = 12,
        [Description("Yurtdışı İlaç Kan Ürünü")] YURTDISI_KAN = 13,
        [Description("Yurtdışı İlaç Kan Ürünü İçerikten İade")] YURTDISI_KAN_ICERIK_IADE = 14,
        [Description("Yurtdışı İlaç Kan Ürünü Mevzuattan İade")] YURTDISI_KAN_MEV_IADE = 15,
        [Description("Yeşil Kart Normal")] YESIL_KART_NORMAL = 16,
        [Description("Yeşil Kart Kan Ürünü")] YESIL_KART_KAN_URUNU = 19,
        [Description("Yurtdışı Sigortalı Normal")] YURTDISI_SIGORTA_NORMAL = 22,
        [Description("Yurtdışı Sigortalı Normal İçerikten İade")] YURTDISI_SIGORTA_NORMAL_ICERIK_IADE = 23,
        [Description("Yurtdışı Sigortalı Normal Mevzuattan İade")] YURTDISI_SIGORTA_NORMAL_MEV_IADE = 24,
        [Description("G2D Grubu")] G2D_GRUBU = 25,
        [Description("G2D Grubu İçerikten İade")] G2D_GRUBU_ICERIK_IADE = 26,
        [Description("G2D Grubu Mevzuattan İade")] G2D_GRUBU_MEV_IADE = 27,
        [Description("C Grubu Sıralı Dağıtım")] C_GRUBU_SIRALI = 28,
        [Description("C Grubu Sıralı Dağıtım İçerikten İade")] C_GRUBU_SIRALI_ICERIK_IADE = 29,
        [Description("C Grubu Sıralı Dağıtım Mevzuattan İade")] C_GRUBU_SIRALI_MEV_IADE = 30,
        [Description("Yurtdışı Sigortalı Kan Ürünü")] YURTDISI_SIGORTA_KAN = 31,
        [Description("Yurtdışı Sigortalı Kan Ürünü İçerikten İade")] YURTDISI_SIGORTA_KAN_ICERIK_IADE = 32,
        [Description("Yurtdışı Sigortalı Kan Ürünü Mevzuattan İade")] YURTDISI_SIGORTA_KAN_MEV_IADE = 33,
        [Description("Yurtdışı İlaç Yurtdışı Sigortalı Normal")] YURTDISI_ILAC_SIGORTA_NORMAL = 34,
        [Description("Yurtdışı İlaç Yurtdışı Sigortalı Normal İçerikten İade")] YURTDISI_ILAC_SIGORTA_NORMAL_ICERIK_IADE = 35,
        [Description("Yurtdışı İlaç Yurtdışı Sigortalı Normal Mevzuattan İade")] YURTDISI_ILAC_SIGORTA_NORMAL_MEV_IADE = 36,
        [Description("Yurtdışı İlaç Yurtdışı Sigortalı Kan Ürünü")] YURTDISI_ILAC_SIGORTA_KAN = 37,
        [Description("Yurtdışı İlaç Yurtdışı Sigortalı Kan Ürünü İçerikten İade")] YURTDISI_ILAC_SIGORTA_KAN_ICERIK_IADE = 38,
        [Description("Yurtdışı İlaç Yurtdışı Sigortalı Kan Ürünü Mevzuattan İade")] YURTDISI_ILAC_SIGORTA_KAN_MEV_IADE = 39,
        [Description("Geçici Koruma Kanunu Kapsamında Olan Yabancılar")] GOC_GRUBU = 40,
        [Description("Geçici Koruma Kanunu Kapsamında Olan Yabancılar İçerikten İade")] GOC_ICE_IADE_GRUBU = 41,
        [Description("Geçici Koruma Kanunu Kapsamında Olan Yabancılar Mevzuattan İade")] GOC_MEV_IADE_GRUBU = 42,
        [Description("Geçici Koruma Kanunu Kapsamında Olan Yabancılar-ASHB")] GOC_GRUBU_ASHB = 43,
        [Description("Geçici Koruma Kanunu Kapsamında Olan Yabancılar-ASHB İçerikten İade")] GOC_ICE_IADE_GRUBU_ASHB = 44,
        [Description("Geçici Koruma Kanunu Kapsamında Olan Yabancılar-ASHB Mevzuattan İade")] GOC_MEV_IADE_GRUBU_ASHB = 45,
        /// <summary>
        /// This member sits apart from the rest at 99, so a range check that stops at 45 would
        /// leave it out.
        /// </summary>
        [Description("Şahıs Ödemeleri Reçeteleri")] SAHIS_ODEMELERI_RECETELERI = 99
    }

}
