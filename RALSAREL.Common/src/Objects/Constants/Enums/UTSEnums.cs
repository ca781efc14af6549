/*
 * Groups UTS-related enums as nested types of one static class. The first three carry a
 * Description identical to the member name, so their display text and ToString agree. The others
 * carry explicit numbers. Enums without explicit values are numbered from 0 in declaration order.
 */
using System.ComponentModel;

namespace RALSAREL.Common.Objects.Constants.Enums
{
    public static class UTSEnums
    {
        public enum UTSBildirimCevap
        {
            [Description("BILGI")] BILGI,
            [Description("UYARI")] UYARI,
            [Description("HATA")] HATA
        }
        public enum UTSBildirimDurumu
        {
            [Description("AKTIF")] AKTIF,
            [Description("PASIF")] PASIF,
            [Description("PAB_PASIF")] PAB_PASIF,
            [Description("IPTAL")] IPTAL,
            [Description("KULLANIMDAN_ALINDI")] KULLANIMDAN_ALINDI,
            [Description("VERILDI")] VERILDI,
            [Description("ALINDI")] ALINDI,
            [Description("TUKETICIDEN_IADE_ALINDI")] TUKETICIDEN_IADE_ALINDI,
            [Description("UTSDE_TANIMSIZ_YERDEN_IADE_ALINDI")] UTSDE_TANIMSIZ_YERDEN_IADE_ALINDI,
            [Description("ODUNC_VERME_ALINDI")] ODUNC_VERME_ALINDI,
            [Description("ODUNC_GERI_VERME_ALINDI")] ODUNC_GERI_VERME_ALINDI
        }
        /// <summary>
        /// Implicit values run 0 to 10. Every action except ALMA is followed by its _IPTAL
        /// counterpart, so adding a pair shifts all later values.
        /// </summary>
        public enum UTSBildirimTipi
        {
            [Description("ALMA")] ALMA,
            [Description("VERME")] VERME,
            [Description("VERME_IPTAL")] VERME_IPTAL,
            [Description("TUKETICIYE_VERME")] TUKETICIYE_VERME,
            [Description("TUKETICIYE_VERME_IPTAL")] TUKETICIYE_VERME_IPTAL,
            [Description("TUKETICIDEN_IADE_ALMA")] TUKETICIDEN_IADE_ALMA,
            [Description("TUKETICIDEN_IADE_ALMA_IPTAL")] TUKETICIDEN_IADE_ALMA_IPTAL,
            [Description("HEK_ZAYIAT")] HEK_ZAYIAT,
            [Description("HEK_ZAYIAT_IPTAL")] HEK_ZAYIAT_IPTAL,
            [Description("IMHA_BERTARAF")] IMHA_BERTARAF,
            [Description("IMHA_BERTARAF_IPTAL")] IMHA_BERTARAF_IPTAL
        }
        /// <summary>
        /// Explicit 0 to 2, so UTSBildirimiBulunmayan is also the default.
        /// </summary>
        public enum UTSIslemBildirimDurumu
        {
            UTSBildirimiBulunmayan = 0,
            UTSBildirimiYapilmis = 1,
            UTSBildirimiYapilmamis = 2
        }
        /// <summary>
        /// Numbered from 1, so default(UTSIslemTipi) is 0 and matches no member. Here the
        /// Descriptions hold Turkish display text that differs from the names.
        /// </summary>
        public enum UTSIslemTipi
        {
            [Description("TAKAS")] Takas=1,
            [Description("ALMA")] Alma = 2,
            [Description("ŞATIŞ İŞLEMİ")] Satis = 3,
            [Description("SATIŞ İADE İŞLEMİ")] SatisIade = 4,
            [Description("MEDULA SATIŞ")] MedulaSatis = 5,
            [Description("MEDULA SATIŞ IPTAL")] MedulaSatisIptal = 6,
            [Description("ALIM İADE")] AlimIade = 7,
            [Description("PANEL")] Panel = 8
        }
        /// <summary>
        /// Also starts at 1, so a zero value here names no member.
        /// </summary>
        public enum UTSSorgulamaTuru
        {
            TekilUrun = 1,
            Bildirimler = 2,
            UrunBildirimListe = 3
        }
        /// <summary>
        /// Same 1-based numbering, so 0 is unnamed.
        /// </summary>
        public enum UTSVermeTipleri
        {
            TuketiciyeVerme=1,
            Verme=2,
            Genel=3
        }
    }
}
