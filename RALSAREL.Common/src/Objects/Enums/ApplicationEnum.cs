/*
 * Defines enums shared across the program. Most members carry EnumMember for data-contract
 * serialization. TalepFormEnum and the last three enums pin explicit integer values, while the
 * rest count implicitly from 0. Under implicit numbering, inserting or reordering members shifts
 * every later value, so any integer stored or cast earlier would then point at a different member.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Enums
{
    /// <summary>
    /// None is 0, the default of the type, and it is the only member here without EnumMember.
    /// SELRINIA_NAME and SELRINIA_SOFT are 1 and 2, and KURU through KURU5 follow as 3 to 8.
    /// </summary>
    public enum ApplicationEnumKeys
    {
        None,
        [EnumMember]
        SELRINIA_NAME,
        [EnumMember]
        SELRINIA_SOFT,
        [EnumMember]
        KURU,	
        [EnumMember]
        KURU1,	
        [EnumMember]
        KURU2,	
        [EnumMember]
        KURU3,	
        [EnumMember]
        KURU4,	
        [EnumMember]
        KURU5	
    }

    /// <summary>
    /// Values are fixed and sparse: 1, 10, then steps of 50 or 100 from 200 to 950. A new member
    /// can take a gap without renumbering the others. Changing a Description string alters only the
    /// text read back by reflection, not the value.
    /// </summary>
    public enum TalepFormEnum
    {
        [System.ComponentModel.Description("SALT OKUNUR")]
        [EnumMember]
        SALT_OKUNUR = 1,
        [System.ComponentModel.Description("İLAÇ KONSOLİDE")]
        [EnumMember]
        ILAC_KONSOLIDE = 10,

        [System.ComponentModel.Description("GENEL MÜDÜRLÜĞE CUMA TALEP FORMU")]
        [EnumMember]
        GENEL_MUDURLUGU_CUMA_TALEP_FORMU = 200,

        [System.ComponentModel.Description("GENEL MÜDÜRLÜĞE FAZLA SİPARİŞLER TUTANAĞI")]
        [EnumMember]
        GENEL_MUDURLUGU_FAZLA_SIPARISLER_TUTANAGI = 300,

        [System.ComponentModel.Description("MF BAYİ TALEP FORMU")]
        [EnumMember]
        MF_BAYI_TALEP_FORMU = 350,

        [System.ComponentModel.Description("GM ENDEKSLİ ÜRÜNLÜNLER SALI TALEP FORMU")]
        [EnumMember]
        GM_ENDEKSLI_URUNLER_SALI_TALEP_FORMU = 400,

        [System.ComponentModel.Description("GM ENDEKSLİ ÜRÜNLER PERŞEMBE TALEP FORMU")]
        [EnumMember]
        GM_ENDEKSLI_URUNLER_PERSEMBE_TALEP_FORMU = 450,

        [System.ComponentModel.Description("ELDEN FATURA TALEP FORMU")]
        [EnumMember]
        ELDEN_FATURA = 500,

        [System.ComponentModel.Description("MF 13'LÜKLERE SALI TALEP FORMU")]
        [EnumMember]
        MF_13_LUKLERE_SALI_TALEP_FORMU = 550,

        [System.ComponentModel.Description("EK TALEP FORMU")]
        [EnumMember]
        EK_TALEP_FORMU = 600,

        [System.ComponentModel.Description("GEN.MÜD. PERŞEMBE TALEP FORMU(EK)")]
        [EnumMember]
        GEN_MUD_PER_TALEP_FORMU_EK = 650,

        [System.ComponentModel.Description("3 GÜNLÜK   ÜRÜNLER SALI TALEP FORMU")]
        [EnumMember]
        URUNLER_SALI_TALEP_FORMU_3 = 750,

        [System.ComponentModel.Description("3 GÜNLÜK ÜRÜNLER PERŞEMBE TALEP FORMU")]
        [EnumMember]
        URUNLER_PERSEMBE_TALEP_FORMU_3 = 850,

        [System.ComponentModel.Description("GÜNLÜK TALEP FORMU")]
        [EnumMember]
        GUNLUK__TALEP_FORMU = 900,

        [System.ComponentModel.Description("KAVRAM MERKEZİ FATURA TALEP FORM")]
        [EnumMember]
        KM_FATURA_TALEP_FORM = 950

    };

    public enum SatisTipiEnum
    {
        [EnumMember]
        ReceteliSatis,
        [EnumMember]
        ManuelReceteliSatis,
        [EnumMember]
        ReceteSiz,
        [EnumMember]
        ManuelReceteSiz,
        [EnumMember]
        RaporluSatis,
        [EnumMember]
        Muayene,
        [EnumMember]
        Tahsilat,
        [EnumMember]
        Iade,
        [EnumMember]
        Invalid
    }

    /// <summary>
    /// Shares several member names with SatisTipiEnum but in a different order, so equal names mean
    /// different integers. For example, ReceteliSatis is 0 there and 6 here, so converting between
    /// the two must go by name, not by casting.
    /// </summary>
    public enum FaturaZamanEnum
    {
        [EnumMember]
        ManuelReceteliSatis,
        [EnumMember]
        ManuelReceteSiz,
        [EnumMember]
        Muayene,
        [EnumMember]
        Tahsilat,
        [EnumMember]
        Iade,
        [EnumMember]
        Iptal,
        [EnumMember]
        ReceteliSatis,
        [EnumMember]
        ReceteSiz
    }

    /// <summary>
    /// Starts at 1, so default(IadeTurEnum), which is 0, matches no named member. The same holds
    /// for HastaYakinTurEnum and TemskilatTuruEnum.
    /// </summary>
    public enum IadeTurEnum
    {
        [EnumMember]
        UrunIade = 1,
        [EnumMember]
        ReceteliIade = 2,
        [EnumMember]
        ReceteliIadeMuayenesiz = 3,
        [EnumMember]
        ReceteliIadeMuayeneli = 4,
        [EnumMember]
        ReceteliIadeM = 5,
        [EnumMember]
        ReceteliIadeMReceteli = 6,
        [EnumMember]
        ReceteliIadeMManuelReceteli = 7
    }

    public enum HastaYakinTurEnum
    {
        [EnumMember]
        BABA = 1,
        [EnumMember]
        ANNE = 2,
        [EnumMember]
        ES = 3,
        [EnumMember]
        KIZ_ERKEK_KARDES = 4,
        [EnumMember]
        DIGER = 5
    }

    public enum FarmakolojikBegeriTakipAdimEnum
    {
        [EnumMember]
        MUAYENE,
        [EnumMember]
        TAHLIL,
        [EnumMember]
        RECETE,
        [EnumMember]
        REEVALUASYON,
        [EnumMember]
        KAPATILDI
    }

	/// <summary>
	/// DeviceTypeEnum and YaziciTuruEnum step by 10 and, like TemskilatTuruEnum, carry no
	/// EnumMember attributes.
	/// </summary>
	public enum DeviceTypeEnum
	{
		YAZICI = 10,
		KASA_CEKMECE = 20,
		POS_CIHAZI = 30,
		ETIKET = 40

	}

	public enum YaziciTuruEnum
	{
		THERMAL = 10,
		OFFICE_PRINTER = 20
	}

	public enum TemskilatTuruEnum
	{
		HASTANE = 1,
		/// <summary>
		/// These identifiers use non-ASCII letters, which C# allows. ToString and Enum.Parse work
		/// with exactly these spellings.
		/// </summary>
		TÜTÜNCÜ = 2,
		OPTİK = 3
	}
}
