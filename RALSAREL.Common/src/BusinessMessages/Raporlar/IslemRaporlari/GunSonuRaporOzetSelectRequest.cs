/*
 * Groups the messages around gun sonu data: a filtered select request, a request carrying a file,
 * subject and body, and four responses. Each response constructor creates every list it owns, so a
 * newly built response holds empty lists instead of null. The one non-list member, SatisKasa, is
 * not created and stays null until set.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari
{
    public class GunSonuRaporOzetSelectRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Both bounds are nullable. IslemTipi, by contrast, defaults to 0 and UserName to null
        /// when left unset.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int IslemTipi { get; set; }
        public string UserName { get; set; }
    }

    public class GunSonuEPostaGonderRequest : BaseBusinessRequest
    {
        /// <summary>
        /// File, Subject and Body are all plain strings, and nothing here checks or fills them.
        /// </summary>
        public string File { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
    }

    public class GunSonuRaporOzetSelectResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Creating the list here lets a handler append rows at once without a null check.
        /// </summary>
        public GunSonuRaporOzetSelectResponse()
        {
            GunSonuOzetList = new List<ralsarel_view_gun_sonu_rapor>();
        }
        public List<ralsarel_view_gun_sonu_rapor> GunSonuOzetList { get; set; }
    }

    public class GunSonuEkraniSatisKasaSelectResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Both lists are created empty, so a handler can fill either one independently.
        /// </summary>
        public GunSonuEkraniSatisKasaSelectResponse()
        {
            GunSonuOzetList = new List<ralsarel_view_urun_satis_ozet_bilgi>();
            SatisFaturaList = new List<ralsarel_tbl_satis_fatura>();
        }
        public List<ralsarel_view_urun_satis_ozet_bilgi> GunSonuOzetList { get; set; }

        /// <summary>
        /// Unlike the two lists, no instance is created in the constructor, so this member is null
        /// until a handler assigns it.
        /// </summary>
        public ralsarel_tmp_gun_sonu_satis_kasa_verisi SatisKasa { get; set; }

        public List<ralsarel_tbl_satis_fatura> SatisFaturaList { get; set; }
    }

    public class GunSonuEkraniSepetAlimSelectResponse : BaseBusinessResponse
    {
        /// <summary>
        /// All three lists start empty, so a consumer can iterate any of them even when the handler
        /// fills only some.
        /// </summary>
        public GunSonuEkraniSepetAlimSelectResponse()
        {
            GunSonuOzetList = new List<ralsarel_view_faturakalemler>();
            GunSonuDepoList = new List<ralsarel_view_faturalar>();
            GunSonuSiparisList = new List<ralsarel_view_urun_siparis>();
        }
        public List<ralsarel_view_faturakalemler> GunSonuOzetList { get; set; }

        public List<ralsarel_view_faturalar> GunSonuDepoList { get; set; }

        public List<ralsarel_view_urun_siparis> GunSonuSiparisList { get; set; }
    }

    public class GunSonuEkraniIslemSelectResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Each of the three lists starts empty. A response where no list was filled therefore
        /// reads as zero rows rather than null.
        /// </summary>
        public GunSonuEkraniIslemSelectResponse()
        {
            GunSonuEmanetList = new List<ralsarel_view_emanet_user>();
            GunSonuTakasList = new List<ralsarel_view_takas_fatura_kalem>();
            GunSonuVeresiyeList = new List<ralsarel_tbl_cari_hasta_veresiye_satis>();
        }
        public List<ralsarel_view_emanet_user> GunSonuEmanetList { get; set; }
        public List<ralsarel_view_takas_fatura_kalem> GunSonuTakasList { get; set; }
        public List<ralsarel_tbl_cari_hasta_veresiye_satis> GunSonuVeresiyeList { get; set; }
    }

}
