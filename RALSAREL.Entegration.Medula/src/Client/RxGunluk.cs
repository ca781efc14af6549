/*
 * Fetches prescription lists from the Medula pharmacy web pages by replaying form posts, for one
 * day or for every day of a date range. ReceteleriAl logs in once per instance. Then, for each
 * requested prescription type, it calls _listelemeAc, which opens the daily list page and pages
 * through the results. Where a result page lists several invoices, it opens each one. Every result
 * page goes to ReceteNumaralariniAl, which parses the rows with the shared parser Mp, filters them
 * by karekod state and adds them to the type's list while raising totalCount. The requests carry
 * the Csrt and ViewState values held by the base client, and progress text goes to the busy
 * callback.
 */
using RALSAREL.Common;
using MedulaConstants = RALSAREL.Common.Constants.MedulaConstants;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Constants;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.StaticData;
using RALSAREL.Entegration.Medula.Helper;
using RALSAREL.Entegration.Medula.Helper.BaseHelpers;
using RALSAREL.Entegration.Medula.Helper.Model;
using RALSAREL.Entegration.Medula.Helper.XML;
using RALSAREL.Entegration.Medula.Parser;
using RALSAREL.Entegration.Medula.Parser.Client;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace RALSAREL.Entegration.Medula.Client
{
    /// <summary>
    /// One instance keeps one session: page_login, the parsing targets and the option flags set by
    /// ReceteleriAl are shared by every list method below, so calls on the same instance depend on
    /// what earlier calls left behind.
    /// </summary>
    public class RxGunluk : MedulaRalsarelBaseClient
    {
        #region Variables
        /// <summary>
        /// Progress callback with four strings. The calls here fill the first string with the
        /// current step and the fourth with counts or status codes such as ERR_LOGIN, and leave the
        /// middle two empty.
        /// </summary>
        private Action<string, string, string, string> _busyFunc;
        private int totalCount;

        #endregion
        #region Constructor

        /// <summary>
        /// Login result kept for the life of the instance. Once it is set, later ReceteleriAl calls
        /// skip LoginAc, and in daily mode they also skip the menu navigation in _listelemeAc.
        /// </summary>
        RalsarelMedulaResponse page_login = null;
        /// <summary>
        /// The credentials and OCR object go to the base client. The parsing targets are looked up
        /// by key in MedulaStatic.Objects, and the `as` casts leave a target null if its key is
        /// missing or holds another type.
        /// </summary>
        public RxGunluk(string uName, string uPass, MedulaOcrObject medulaOcrObject)
        {
            UName = uName;
            UPass = uPass;
            MedulaOcrObject = medulaOcrObject;
            MedulaClient = new MedulaClient(medulaOcrObject);

            //targetler
            TargetCsrt = MedulaStatic.Objects["target_CSRT"] as target;
            TargetViewState = MedulaStatic.Objects["target_viewState"] as target;
            TargetpackRecetelist = MedulaStatic.Objects["targetpack_recete_list_gunluk"] as targetpack;
            TargetpackRecetelist = MedulaStatic.Objects["targetpack_recete_list_gunluk"] as targetpack;
            TargetpackRapor = MedulaStatic.Objects["targetpack_rapor"] as targetpack;
            TargetRapor = MedulaStatic.Objects["target_rapor"] as catalog;
            TargetRaporDetay = MedulaStatic.Objects["patient_report_detail"] as catalog;
            TargetpackIlaclar = MedulaStatic.Objects["targetpack_eskiilac"] as targetpack;
            TargetpackPaging = MedulaStatic.Objects["targetpack_paging_gunluk"] as targetpack;
            TargetpackPagingIlaclar = MedulaStatic.Objects["targetpack_paging_ilaclar"] as targetpack;
            IleriGeriGit = MedulaStatic.Objects["ileriGeriGit"] as catalog;
            KkGeriDon = MedulaStatic.Objects["kkGeriDon"] as catalog;
            RxCatalog = MedulaStatic.Objects["rx_detail"] as catalog;
            PageListingConfirm = MedulaStatic.Objects["Page_Listing_confirm"] as page;
            Erecete = MedulaStatic.Objects["erecete_detail"] as catalog;
            TargetpackIlacSorgu = MedulaStatic.Objects["targetpack_ilac_sorgu"] as targetpack;
            // Both lists start empty, and CanCountinue starts true so that the paging loop in
            // _listelemeAc can run.
            RxList = new List<rx>();
            RxListAktarilmayan = new List<rx>();
            CanCountinue = true;
            Ft = XmlHelper.getFaturaTurleri();
        }

        #endregion

        #region Günlük And Dönemlik Cezalı Takip Sorgu

        /// <summary>
        ///  Günlük And Dönemlik Cezalı Takip Sorgu
        /// </summary>
        /// <param name="Donem"></param>
        /// <param name="Gun"></param>
        /// <param name="kkDurum"></param>
        /// <param name="receteTurleri"></param>
        /// <param name="busyFunc"></param>
        /// <param name="KKAktarim"></param>
        /// <param name="RaporlariAktar"></param>
        /// <param name="RaporDetayAktar"></param>
        /// <param name="UrunleriAktar"></param>
        /// <param name="EskiIlaclariAktar"></param>
        /// <param name="ReceteleriYenidenKaydet"></param>
        /// <param name="donemlik"></param>
        /// <returns></returns>
        public List<MdlReceteListePaket> ReceteleriAl(string Donem, string Gun, RalsarelEnum.KarekodDurum kkDurum, List<NameValue> receteTurleri, Action<string, string, string, string> busyFunc, bool KKAktarim, bool RaporlariAktar, bool RaporDetayAktar, bool UrunleriAktar, bool EskiIlaclariAktar, bool ReceteleriYenidenKaydet, DateTime baslangicTarihi, DateTime bitisTarihi, bool donemlik = false)
        {
            // Only the values passed in are stored here. In the periodic branch, the loop later
            // reassigns the parameters Donem and Gun, not these fields.
            this.Donem = Donem;
            this.Gun = Gun;
            this._busyFunc = busyFunc;
            // Reset on every call because the paging loop in _listelemeAc stops as soon as
            // CanCountinue is false; a false value left from an earlier run would cut off this run
            // after its first page.
            CanCountinue = true;
            List<MdlReceteListePaket> packs = new List<MdlReceteListePaket>();
            try
            {
                // totalCount is the running total across all types and days of this call. It is shown in
                // the progress text, and ReceteNumaralariniAl increases it.
                totalCount = 0;
                this._busyFunc.Invoke("", "", "", "Aktarım işlemi başladı..");

                this.KkAktarim = KKAktarim;
                this.RaporlariAktar = RaporlariAktar;
                this.RaporDetayAl = RaporDetayAktar;
                this.UrunleriAktar = UrunleriAktar;
                this.EskiIlaclariAktar = EskiIlaclariAktar;
                this.ReceteleriYenidenKaydet = ReceteleriYenidenKaydet;
                this.KkDurum = kkDurum;
                bool login_Referer = false;
                //Login
                if (page_login == null)
                {
                    login_Referer = true;
                    page_login = LoginAc();
                }

                // A failed login reports ERR_LOGIN through the callback and returns null, not an
                // empty list.
                if (page_login == null)
                {
                    this._busyFunc.Invoke("", "", "", "ERR_LOGIN");
                    return null;
                }
                string listpage_Referer = MedulaConstants.MedulaUrls.listPageReferer;
                string entPage_Referer = MedulaConstants.MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteListeGunluk.jsp";

                log.Debug("" + Gun + " için Login olundu");
                // One MdlReceteListePaket per entry of receteTurleri, in the same order. An empty
                // type list returns an empty pack list.
                for (int i = 0; i < receteTurleri.Count; i++)
                {
                    // Periodic mode queries the range day by day and gathers all days of one type
                    // into a single receteNoList, so each type still yields one pack.
                    if (donemlik)
                    {
                        DateTime gun = baslangicTarihi;
                        List<rxBasicInfo> receteNoList = new List<rxBasicInfo>();
                        // Days from start to end, both included. Day j runs from 0 to gunSayisi - 1,
                        // and an end before the start queries no day for that type.
                        int gunSayisi = (int)(bitisTarihi.Date - baslangicTarihi.Date).TotalDays + 1;
                        for (int j = 0; j < gunSayisi; j++)
                        {
                            gun = baslangicTarihi.AddDays(j);
                            // The period string is the year, then the month padded to two digits,
                            // then "01". Month 3 gives "03" and month 11 stays "11". The day is
                            // sent without padding, so day 5 is "5".
                            Donem = gun.Year + (gun.Month >= 10 ? gun.Month.ToString() : ("0" + gun.Month)) + "01";
                            Gun = gun.Day.ToString();
                            // Only the very first request of the call (first type, first day) is
                            // sent with the list page referer. Every later request comes from the
                            // daily list page. devam stays false here, so the menu navigation runs
                            // for every day.
                            _listelemeAc("0", receteTurleri[i].Value, Donem, Gun, j == 0 && i == 0 ? listpage_Referer : entPage_Referer, receteNoList);
                            this._busyFunc.Invoke(MUIHelper.GetFaturaTuru(receteTurleri[i].Value) + " grubu reçete bilgileri alınıyor. Tarih :" + gun.ToShortDateString(), "", "", "Grupta " + receteNoList.Count + " adet reçete,\n\nToplam : " + totalCount + " reçete bulundu.");
                        }
                        packs.Add(new MdlReceteListePaket(receteTurleri[i].Value, receteNoList, null));
                    }
                    else
                    {
                        List<rxBasicInfo> receteNoList = new List<rxBasicInfo>();

                        // devam is true only when the login came from an earlier call. In that
                        // case the navigation steps are skipped and the query goes straight to the
                        // daily list page with the stored session.
                        _listelemeAc("0", receteTurleri[i].Value, Donem, Gun, i == 0 ? listpage_Referer : entPage_Referer, receteNoList, !login_Referer);
                        this._busyFunc.Invoke(MUIHelper.GetFaturaTuru(receteTurleri[i].Value) + " grubu reçete bilgileri alınıyor", "", "", "Grupta " + receteNoList.Count + " adet reçete,\n\nToplam : " + totalCount + " reçete bulundu.");
                        packs.Add(new MdlReceteListePaket(receteTurleri[i].Value, receteNoList, null));
                    }
                }
            }
            catch (Exception)
            {
                // A page that fails mid-fetch returns null, as a failed login does, so the packs
                // completed before it are not taken for the whole list.
                return null;
            }
            // Each pack holds the filtered rows of one type. The rows come through receteNoList,
            // which _listelemeAc fills in place, not through its return value.
            return packs;
        }
        #endregion

        #region Günlük Liste Açma

        /// <summary>
        /// Günlük Listeleme Açma
        /// </summary>
        /// <param name="paging"></param>
        /// <param name="receteTur"></param>
        /// <param name="donem"></param>
        /// <param name="gun"></param>
        /// <param name="CallPage"></param>
        /// <param name="receteNoList"></param>
        /// <param name="devam"></param>
        /// <returns></returns>
        private RalsarelMedulaResponse _listelemeAc(string paging, string receteTur, string donem, string gun, string CallPage, List<rxBasicInfo> receteNoList, bool devam = false)
        {
            // Without devam, two form posts run before the query loop. The first clicks a menu
            // button on CallPage. The second submits the type and period with the Sorgula button.
            // Both carry the current Csrt and ViewState.
            string payload = null;

            if (!devam)
            {
                //lİsteleme sayfasına gidilecek.
                //Step 1 : KarekodTakip.jsp sayfası çağırılıcak
                //step 2 : Gunluk Et tıklanacak
                // Paging_Listing_confirm.xml sayfalamalı sayfasına geçilcek

                List<NameValue> step1 = new List<NameValue>();
                step1.Add(new NameValue("form1:menuHtmlCommandExButton41.x", "-6"));
                step1.Add(new NameValue("form1:menuHtmlCommandExButton41.y", "-151"));
                step1.Add(new NameValue("form1:tableExGenelDuyuruList:web1__pagerWeb", "0"));
                step1.Add(new NameValue("form1_SUBMIT", "1"));
                step1.Add(new NameValue("CSRT", Csrt));
                step1.Add(new NameValue("javax.faces.ViewState", ViewState));
                payload = MedulaClient.ListToString(step1, "&", true);
                RalsarelMedulaResponse step1Page = PageRequest(CallPage, MedulaConstants.MedulaUrls.MainUrlWithEczane, payload, "POST", true);

                List<NameValue> step4 = new List<NameValue>();
                step4.Add(new NameValue("form1:menu1", receteTur));
                step4.Add(new NameValue("form1:menu2", donem));
                step4.Add(new NameValue("form1:buttonSonlandirilmamisReceteler", "Sorgula"));
                step4.Add(new NameValue("form1_SUBMIT", "1"));
                step4.Add(new NameValue("CSRT", Csrt));
                step4.Add(new NameValue("javax.faces.ViewState", ViewState));
                payload = MedulaClient.ListToString(step4, "&", true);
                PageRequest(MedulaConstants.MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteListeGunluk.jsp", MedulaConstants.MedulaUrls.listPageReferer, payload, "POST", true);
            }
            // firstReferer is false only on the first pass. That pass sends the caller's paging
            // value ("0" from ReceteleriAl), and every later pass sends pagingCounter.
            bool firstReferer = false;
            int pagingCounter = 0;
            int pageCount = 1;
            RalsarelMedulaResponse step3Page_listeleme_gunsonuc = null;
            Stopwatch st = new Stopwatch();
            st.Start();
            // Paging trace with a page count of 3: the passes send pager "0", "1" and "2", and
            // pagingCounter becomes 1, 2 and 3. The loop ends when the counter reaches the page
            // count. Because it is a do-while, a count of 0 or 1 still fetches one page.
            do
            {
                log.Debug(String.Format("Günlük listeleme sorgulanıyor. Gün: {0} Sayfa: {1}", gun, pagingCounter));
                List<NameValue> step5 = new List<NameValue>();
                step5.Add(new NameValue("form1:menu1", receteTur));
                step5.Add(new NameValue("form1:menu2", donem));
                step5.Add(new NameValue("form1:menu3", gun));
                step5.Add(new NameValue("form1:buttonReceteSorgula", "Sorgula"));
                step5.Add(new NameValue("form1:tableExReceteList:web1__pagerWeb", firstReferer ? pagingCounter.ToString() : paging));
                step5.Add(new NameValue("form1_SUBMIT", "1"));
                step5.Add(new NameValue("javax.faces.ViewState", ViewState));
                step5.Add(new NameValue("CSRT", Csrt));
                payload = MedulaClient.ListToString(step5, "&", true);
                step3Page_listeleme_gunsonuc = PageRequest(MedulaConstants.MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteListeGunluk.jsp", MedulaConstants.MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteListeGunluk.jsp", payload, "POST", true);
                // The page count is parsed again from every response. The last value read decides
                // when the loop ends.
                this.Mp.SetParser(step3Page_listeleme_gunsonuc.ResPageData, RalsarelEnum.LoadType.FILE);
                pageCount = this.Mp.GunlukSayfalamaBul(TargetpackPaging, 1, false);
                paging = pagingCounter.ToString();
                pagingCounter++;
                firstReferer = true;
                // A response that matches the listing-confirm page has no rows to read. Inside a
                // do-while, continue jumps to the loop condition, so the next page is still
                // requested while pages remain.
                if (MUIHelper.checkPage(PageListingConfirm, step3Page_listeleme_gunsonuc.ResPageData, true))
                {
                    continue;
                }
                // The marker for row 1 means the response lists at least two invoices. A page with
                // a single invoice row takes the else branch and is parsed directly.
                if (step3Page_listeleme_gunsonuc.ResPageData.Contains("form1:tableExFaturaList:1:rowActionFaturaSec"))
                {
                    int c = 0;
                    // The invoice list is kept in its own string because
                    // step3Page_listeleme_gunsonuc is overwritten by each invoice request, while
                    // the loop must keep testing row markers on the original list. Rows are
                    // visited from 0 until the first missing index.
                    string faturaListesi = step3Page_listeleme_gunsonuc.ResPageData;
                    while (faturaListesi.Contains("form1:tableExFaturaList:" + c + ":rowActionFaturaSec"))
                    {
                        List<NameValue> nv_innerfatura = new List<NameValue>();
                        nv_innerfatura.Add(new NameValue("form1:menu1", receteTur));
                        nv_innerfatura.Add(new NameValue("form1:menu2", donem));
                        nv_innerfatura.Add(new NameValue("form1:menu3", gun));
                        // Row c is selected by sending its hidden action field as "true". The
                        // response lists that invoice's prescriptions, and ReceteNumaralariniAl
                        // reads them right away.
                        nv_innerfatura.Add(new NameValue("form1:tableExFaturaList:" + c + ":rowActionFaturaSec__hidden_action", "true"));
                        nv_innerfatura.Add(new NameValue("form1:tableExReceteList:web1__pagerWeb", firstReferer ? pagingCounter.ToString() : paging));
                        nv_innerfatura.Add(new NameValue("form1_SUBMIT", "1"));
                        nv_innerfatura.Add(new NameValue("javax.faces.ViewState", ViewState));
                        nv_innerfatura.Add(new NameValue("CSRT", Csrt));
                        payload = MedulaClient.ListToString(nv_innerfatura, "&", true);

                        step3Page_listeleme_gunsonuc = PageRequest(MedulaConstants.MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteListeGunluk.jsp", MedulaConstants.MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteListeGunluk.jsp", payload, "POST", true);
                        ReceteNumaralariniAl(pagingCounter, step3Page_listeleme_gunsonuc, receteTur, ref receteNoList);
                        c++;
                    }
                }
                else
                {
                    ReceteNumaralariniAl(pagingCounter, step3Page_listeleme_gunsonuc, receteTur, ref receteNoList);
                }
                // Reported after each page. totalCount includes every type and day already fetched
                // in this ReceteleriAl call.
                this._busyFunc.Invoke(MUIHelper.GetFaturaTuru(receteTur) + " kontrol ediliyor", "", "", "Grupta " + receteNoList.Count + " adet reçete,\nToplam : " + totalCount + " reçete bulundu.");
            } while (pagingCounter < pageCount && CanCountinue);
            st.Stop();
            log.Debug(String.Format("Günlük listeleme tamamlandı. Gün: {0} Sayfa Sayısı: {1} Süre:{2}", gun, pagingCounter, st.ElapsedMilliseconds));
            // Returns the last page fetched, which is either a list page or an invoice's page.
            return step3Page_listeleme_gunsonuc;
        }
        #endregion

        #region Yurtdışı Liste Açma
        /// <summary>
        /// Posts the type, the period and the table action named by exTable (with value "true") to
        /// ReceteListe.jsp, not to the daily list page, with the list page referer. The response is
        /// returned without parsing.
        /// </summary>
        private RalsarelMedulaResponse _yurtDisilistelemeAc(string receteTur, string donem, string exTable)
        {
            List<NameValue> postValue_ReceteSystem = new List<NameValue>();
            postValue_ReceteSystem.Add(new NameValue("form1:menu1", receteTur));
            postValue_ReceteSystem.Add(new NameValue("form1:menu2", donem));
            postValue_ReceteSystem.Add(new NameValue(exTable, "true"));
            postValue_ReceteSystem.Add(new NameValue("form1_SUBMIT", "1"));
            postValue_ReceteSystem.Add(new NameValue("javax.faces.ViewState", ViewState));
            string payload_eczane = this.MedulaClient.ListToString(postValue_ReceteSystem, "&", true);
            return PageRequest(MedulaConstants.MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteListe.jsp", MedulaConstants.MedulaUrls.listPageReferer, payload_eczane, "POST", true);
        }
        #endregion

        #region Reçete Numaralarını Alma
        /// <summary>
        /// Parses one result page and adds the rows that pass the karekod filter to receteNoList.
        /// The list is changed in place, and totalCount grows by one for each row added.
        /// </summary>
        private void ReceteNumaralariniAl(int innerPagingCounter, RalsarelMedulaResponse step3Page_listeleme_gunsonuc, string receteTur, ref List<rxBasicInfo> receteNoList)
        {
            int oncekiReceteSayisi = 0;
            // Rows on earlier pages, at 20 per page. pagingCounter has already been incremented by
            // the caller, so the first page gives (1 - 1) * 20 = 0 and the third gives 40. The
            // value is passed to the parser together with the target pack.
            oncekiReceteSayisi = (innerPagingCounter - 1) * 20;
            this.Mp.SetParser(step3Page_listeleme_gunsonuc.ResPageData, RalsarelEnum.LoadType.FILE);
            this.Mp.StartInnerAsBlock(TargetpackRecetelist, oncekiReceteSayisi, true);
            rx m_sonuc = this.Mp.getRx();
            // A missing PackList counts as zero rows, so nothing is added.
            var cc = (m_sonuc.PackList != null) ? m_sonuc.PackList.Count : 0;
            for (int r = 0; r < cc; r++)
            {
                rxBasicInfo rbi = new rxBasicInfo(m_sonuc.PackList[r].ResList);
                rbi.FaturaTuru = MUIHelper.GetFaturaTuru(receteTur);
                // NONE accepts every row. Sonlandirildi and Sonlandirilmadi accept only rows whose
                // Karekod text exactly equals the matching Turkish label. Any other KkDurum value
                // rejects every row. AddRxbi is set again for each row, so no earlier decision
                // carries over.
                if (KkDurum == RalsarelEnum.KarekodDurum.NONE)
                {
                    AddRxbi = true;
                }
                else if (KkDurum == RalsarelEnum.KarekodDurum.Sonlandirildi && rbi.Karekod == "Sonlandırıldı")
                {
                    AddRxbi = true;
                }
                else if (KkDurum == RalsarelEnum.KarekodDurum.Sonlandirilmadi && rbi.Karekod == "Sonlandırılmadı")
                {
                    AddRxbi = true;
                }
                else
                {
                    AddRxbi = false;
                }
                if (AddRxbi)
                {
                    receteNoList.Add(rbi);
                    totalCount++;
                }
            }
        }

        #endregion

        #region XSorgu Sayfa
        /// <summary>
        /// Posts a different menu button click together with the type, period, day and pager index
        /// to the daily list page, with that same page as the referer. The raw response is returned
        /// for the caller to parse.
        /// </summary>
        private RalsarelMedulaResponse x_sorguSayfasiAc(string donem, string gun, string receteTur, string pager)
        {
            List<NameValue> nv = new List<NameValue>();
            nv.Add(new NameValue("form1:menuHtmlCommandExButton51.x", "-6"));
            nv.Add(new NameValue("form1:menuHtmlCommandExButton51.y", "-173"));
            nv.Add(new NameValue("form1:menu1", receteTur));
            nv.Add(new NameValue("form1:menu2", donem));
            nv.Add(new NameValue("form1:menu3", gun));
            nv.Add(new NameValue("form1:tableExReceteList:web1__pagerWeb", pager));
            nv.Add(new NameValue("form1_SUBMIT", "1"));
            nv.Add(new NameValue("javax.faces.ViewState", ViewState));
            nv.Add(new NameValue("CSRT", Csrt));
            string payload = this.MedulaClient.ListToString(nv, "&", true);

            return PageRequest(MedulaConstants.MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteListeGunluk.jsp", MedulaConstants.MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteListeGunluk.jsp", payload, "POST", true);
        }

        #endregion
    }
}
