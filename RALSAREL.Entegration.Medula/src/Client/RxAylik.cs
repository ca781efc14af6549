/*
 * Collects prescription rows from the Medula prescription-list pages for one period, one group per
 * prescription type. The constructor loads parser definitions from MedulaStatic.Objects and
 * creates a MedulaClient on the same OCR object, so the client uses its cookie container.
 * ReceteleriAl logs in and opens the listing screen. For each type it submits the query form, then
 * repeatedly hands the current page to ReceteNumaralariniAl, which parses and filters the rows and
 * fetches the next page, until an end condition holds. The private _listeleme methods build JSF
 * form posts carrying the current ViewState, and results come back as one MdlReceteListePaket per
 * type.
 */
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Constants.MedulaConstants;
using RALSAREL.Entegration.Medula.Helper.BaseHelpers;
using RALSAREL.Entegration.Medula.Helper.Model;
using RALSAREL.Entegration.Medula.Helper.XML;
using RALSAREL.Entegration.Medula.Parser.Client;
using System;
using System.Collections.Generic;
using System.Net;
using RALSAREL.Common.StaticData;


namespace RALSAREL.Entegration.Medula.Client
{
    public class RxAylik : MedulaRalsarelBaseClient
    {
        /// <summary>
        /// Each definition is read by key with an as cast, so a field stays null when the stored
        /// object has another type.
        /// </summary>
        public RxAylik(string uName, string uPass, MedulaOcrObject medulaOcrObject)
        {
            UName = uName;
            UPass = uPass;
            MedulaOcrObject = medulaOcrObject;

            MedulaClient = new Client.MedulaClient(medulaOcrObject);

            TargetCsrt = MedulaStatic.Objects["target_CSRT"] as RALSAREL.Entegration.Medula.Helper.Model.target;
            TargetViewState = MedulaStatic.Objects["target_viewState"] as RALSAREL.Entegration.Medula.Helper.Model.target;
            TargetpackRecetelist = MedulaStatic.Objects["targetpack_recete_list"] as RALSAREL.Entegration.Medula.Helper.Model.targetpack;
            TargetpackRapor = MedulaStatic.Objects["targetpack_rapor"] as RALSAREL.Entegration.Medula.Helper.Model.targetpack;
            TargetRapor = MedulaStatic.Objects["target_rapor"] as RALSAREL.Entegration.Medula.Helper.Model.catalog;
            TargetRaporDetay = MedulaStatic.Objects["patient_report_detail"] as RALSAREL.Entegration.Medula.Helper.Model.catalog;
            TargetpackIlaclar = MedulaStatic.Objects["targetpack_eskiilac"] as RALSAREL.Entegration.Medula.Helper.Model.targetpack;
            
            TargetpackPagingIlaclar = MedulaStatic.Objects["targetpack_paging_ilaclar"] as RALSAREL.Entegration.Medula.Helper.Model.targetpack;

            IleriGeriGit = MedulaStatic.Objects["ileriGeriGit"] as RALSAREL.Entegration.Medula.Helper.Model.catalog;
            KkGeriDon = MedulaStatic.Objects["kkGeriDon"] as RALSAREL.Entegration.Medula.Helper.Model.catalog;
            RxCatalog = MedulaStatic.Objects["rx_detail"] as RALSAREL.Entegration.Medula.Helper.Model.catalog;
            PageListingConfirm = MedulaStatic.Objects["Page_Listing_confirm_aylik"] as RALSAREL.Entegration.Medula.Helper.Model.page;
            PageListingConfirm2 = MedulaStatic.Objects["Page_Listing_confirm_aylik_2"] as RALSAREL.Entegration.Medula.Helper.Model.page;
            Erecete = MedulaStatic.Objects["erecete_detail"] as RALSAREL.Entegration.Medula.Helper.Model.catalog;
            TargetpackIlacSorgu = MedulaStatic.Objects["targetpack_ilac_sorgu"] as RALSAREL.Entegration.Medula.Helper.Model.targetpack;
            // This second block sets most of the same fields again, and its values are the ones
            // kept. PageListingConfirm ends up from "Page_Listing_confirm" rather than
            // "Page_Listing_confirm_aylik", while PageListingConfirm2 keeps
            // "Page_Listing_confirm_aylik_2". TargetpackPaging is set only here.
            TargetCsrt = MedulaStatic.Objects["target_CSRT"] as RALSAREL.Entegration.Medula.Helper.Model.target;
            TargetViewState = MedulaStatic.Objects["target_viewState"] as RALSAREL.Entegration.Medula.Helper.Model.target;
            TargetpackRecetelist = MedulaStatic.Objects["targetpack_recete_list"] as RALSAREL.Entegration.Medula.Helper.Model.targetpack;
            TargetpackRapor = MedulaStatic.Objects["targetpack_rapor"] as RALSAREL.Entegration.Medula.Helper.Model.targetpack;
            TargetRapor = MedulaStatic.Objects["target_rapor"] as RALSAREL.Entegration.Medula.Helper.Model.catalog;
            TargetRaporDetay = MedulaStatic.Objects["patient_report_detail"] as RALSAREL.Entegration.Medula.Helper.Model.catalog;
            TargetpackIlaclar = MedulaStatic.Objects["targetpack_eskiilac"] as RALSAREL.Entegration.Medula.Helper.Model.targetpack;
            TargetpackPaging = MedulaStatic.Objects["targetpack_paging_gunluk"] as RALSAREL.Entegration.Medula.Helper.Model.targetpack;
            TargetpackPagingIlaclar = MedulaStatic.Objects["targetpack_paging_ilaclar"] as RALSAREL.Entegration.Medula.Helper.Model.targetpack;
            IleriGeriGit = MedulaStatic.Objects["ileriGeriGit"] as RALSAREL.Entegration.Medula.Helper.Model.catalog;
            KkGeriDon = MedulaStatic.Objects["kkGeriDon"] as RALSAREL.Entegration.Medula.Helper.Model.catalog;
            RxCatalog = MedulaStatic.Objects["rx_detail"] as RALSAREL.Entegration.Medula.Helper.Model.catalog;
            PageListingConfirm = MedulaStatic.Objects["Page_Listing_confirm"] as RALSAREL.Entegration.Medula.Helper.Model.page;
            Erecete = MedulaStatic.Objects["erecete_detail"] as RALSAREL.Entegration.Medula.Helper.Model.catalog;

            RxList = new List<rx>();
            RxListAktarilmayan = new List<rx>();

            // ReceteleriAl also sets this flag back to true. Both of that method's loops test it.
            CanCountinue = true;
            Ft = XmlHelper.getFaturaTurleri();
        }

        /// <summary>
        /// Tüm Reçeteleri Paket bilgisi ile birlikte getirir
        /// </summary>
        /// <param name="Donem"></param>
        /// <param name="kkDurum"></param>
        /// <param name="receteTurleri"></param>
        /// <param name="busyFunc"></param>
        /// <param name="KKAktarim"></param>
        /// <param name="RaporlariAktar"></param>
        /// <param name="RaporDetayAktar"></param>
        /// <param name="UrunleriAktar"></param>
        /// <param name="EskiIlaclariAktar"></param>
        /// <param name="ReceteleriTekrarKaydet"></param>
        /// <returns></returns>
        public List<MdlReceteListePaket> ReceteleriAl(
        string Donem,
        RALSAREL.Entegration.Medula.Helper.BaseHelpers.RalsarelEnum.KarekodDurum kkDurum,
        List<NameValue> receteTurleri, Action<string, string, string, string> busyFunc, bool KKAktarim, bool RaporlariAktar, bool RaporDetayAktar, bool UrunleriAktar, bool EskiIlaclariAktar, bool ReceteleriTekrarKaydet)


        {
            this.Donem = Donem;

            this.CanCountinue = true;
            List<MdlReceteListePaket> _MdlReceteListePaketler = new List<MdlReceteListePaket>();

            int TotalCount = 0;

            // In every call in this file the fourth string is the status text. Where a first
            // string is given, it is the group heading.
            busyFunc("", "", "", "Reçeteler Kontrol Ediliyor..");

            // The options are kept in fields so later steps read them from the instance; for
            // example, the Karekod filter in ReceteNumaralariniAl reads KkDurum.
            this.KkAktarim = KKAktarim;
            this.RaporlariAktar = RaporlariAktar;
            this.RaporDetayAl = RaporDetayAktar;
            this.UrunleriAktar = UrunleriAktar;
            this.EskiIlaclariAktar = EskiIlaclariAktar;
            this.ReceteleriYenidenKaydet = ReceteleriTekrarKaydet;
            this.KkDurum = kkDurum;

            rx _ReceteListesiRx = null;

            // A null login result is reported as the ERR_LOGIN status, and the method returns null
            // instead of a list.
            RalsarelMedulaResponse _listelemeSayfasiAcResponse = LoginAc();
            if (_listelemeSayfasiAcResponse == null)
            {
                busyFunc("", "", "", "ERR_LOGIN");
                return null;
            }

            String pageReferenceToConfirm = null;

            // This response is overwritten by the first query below before it is read, so only the
            // request itself matters here.
            RalsarelMedulaResponse page_Listing = _listelemeSayfasiAc();
            // Runs one pass per prescription type; the type's Value is what is posted and stored.
            // Clearing CanCountinue stops both this loop and the paging loop, and a group cut
            // short is still added to the result.
            for (int i = 0; i < receteTurleri.Count && this.CanCountinue; i++)
            {
                // Per-group state is reset so one type's end flag or confirmation reference never
                // carries into the next type.
                IsListEnded = false;
                pageReferenceToConfirm = null;
                List<rxBasicInfo> receteNoList = new List<rxBasicInfo>();
                page_Listing = _listelemeAc(receteTurleri[i].Value, Donem);


                // Each round works on page_Listing, which ReceteNumaralariniAl replaces with the
                // next page after parsing the current one.
                do
                {
                    // The counts shown were gathered before this round's page is parsed; for
                    // example, "Grupta 40 adet" is shown while the second page is handled.
                    if (receteNoList != null && receteNoList.Count > 0)
                    {
                        busyFunc(
                                  RALSAREL.Entegration.Medula.Helper.MUIHelper.GetFaturaTuru(receteTurleri[i].Value) + " grubu reçete bilgileri alınıyor", "",
                                  "",
                                  "Grupta " + receteNoList.Count.ToString() + " adet reçete," +
                                  "\n\n" +
                                  "Toplam : " + TotalCount.ToString() + " reçete bulundu.");
                    }
                    else
                    {
                        busyFunc(
                            RALSAREL.Entegration.Medula.Helper.MUIHelper.GetFaturaTuru(receteTurleri[i].Value) + " grubu reçete bilgileri alınıyor", "", "",
                            "Grupta reçete bulunamadı");
                    }

                    #region Reçete Gözükmüyor mu diye kontrol edilmesi gerekiyor
                    // If the page matches either confirmation page definition, or the response is
                    // null, parsing is skipped and the else branch runs.
                    if (page_Listing != null && !RALSAREL.Entegration.Medula.Helper.MUIHelper.checkPage(PageListingConfirm, page_Listing.ResPageData, true) && !RALSAREL.Entegration.Medula.Helper.MUIHelper.checkPage(PageListingConfirm2, page_Listing.ResPageData, true))
                    {
                        #region Yurt Dışı Flow
                        // A second row (index 1) in the fatura table marks this multi-table
                        // listing. For example, rows 0, 1 and 2 present lead to three selection
                        // posts, for indexes 0, 1 and 2.
                        if (page_Listing.ResPageData.Contains("form1:tableExFaturaList:1:rowActionFaturaSec"))
                        {
                            int _tableIndex = 0;
                            string _tableListPageData = page_Listing.ResPageData;

                            // Row indexes are tested against the page captured before this loop,
                            // not against pages fetched inside it. Each row contributes only the
                            // page its selection post returns. The next-page response fetched
                            // inside ReceteNumaralariniAl is replaced by the following row's post.
                            while (_tableListPageData.Contains("form1:tableExFaturaList:" + _tableIndex.ToString() + ":rowActionFaturaSec"))
                            {
                                page_Listing = _yurtDisilistelemeAc(receteTurleri[i].Value, Donem, "form1:tableExFaturaList:" + _tableIndex.ToString() + ":rowActionFaturaSec__hidden_action");

                                // Yurt Dışı Bilgileri Scrap
                                ReceteNumaralariniAl(ref page_Listing, ref _ReceteListesiRx, receteTurleri[i], ref receteNoList, Donem, ref TotalCount);

                                _tableIndex++;
                            }

                            // Leaves the paging loop without setting IsListEnded, so this group is
                            // stored with a null confirmation reference.
                            break;
                        }
                        #endregion


                        // After this call, page_Listing already holds the next page, while
                        // _ReceteListesiRx still holds the rows just parsed.
                        ReceteNumaralariniAl(ref page_Listing, ref _ReceteListesiRx, receteTurleri[i], ref receteNoList, Donem, ref TotalCount);


                        //Bu iki şartı sağlıyorsa listeleme bitmesidir
                        if (page_Listing.ResPageData.Contains("Reçete kaydı bulunamadı") || page_Listing.ResPageData.Contains("Re&#231;ete kayd&#305; bulunamad&#305;"))
                        {
                            IsListEnded = true;
                        }
                        else
                        {
                            // Otherwise, a parsed page with fewer than 40 rows, counted before the
                            // Karekod filter, is taken as the last. 40 rows means another round;
                            // 17 rows stops the loop.
                            if (_ReceteListesiRx.PackList.Count < 40)
                            {
                                IsListEnded = true;
                            }
                        }
                    }
                    else
                    {
                        IsListEnded = true;
                        // The reference is the PageListingConfirm verification value, or null if
                        // that definition or its pageVerification is null.
                        pageReferenceToConfirm = PageListingConfirm?.pageVerification?.value;
                    }

                    #endregion

                } while (!IsListEnded && this.CanCountinue);

                // Adds one package per type, holding the filtered rows and the confirmation
                // reference, which is null unless the confirmation page was reached.
                _MdlReceteListePaketler.Add(new MdlReceteListePaket(receteTurleri[i].Value, receteNoList, pageReferenceToConfirm));
            }

            return _MdlReceteListePaketler;
        }

        /// <summary>
        /// İlk Parse Yapılıp Reçetelerin Numaraları alınır
        /// </summary>
        /// <param name="page_listing"></param>
        /// <param name="_ReceteListesiRx"></param>
        /// <param name="receteTuru"></param>
        /// <param name="receteNoList"></param>
        private void ReceteNumaralariniAl(ref RalsarelMedulaResponse page_listing, ref rx _ReceteListesiRx, NameValue receteTuru, ref List<rxBasicInfo> receteNoList, string donem,ref int totalCount)
        {
            // The parser Mp is loaded with the page string and run with the prescription-list
            // definition; getRx then returns the rows as PackList entries.
            Mp.SetParser(page_listing.ResPageData, RALSAREL.Entegration.Medula.Helper.BaseHelpers.RalsarelEnum.LoadType.String);
            Mp.StartInnerAsBlock(TargetpackRecetelist, 0, true);
            _ReceteListesiRx = Mp.getRx();

            for (int j = 0; j < _ReceteListesiRx.PackList.Count; j++)
            {
                rxBasicInfo pRxbi = new rxBasicInfo(_ReceteListesiRx.PackList[j].ResList);
                pRxbi.FaturaTuru = RALSAREL.Entegration.Medula.Helper.MUIHelper.GetFaturaTuru(receteTuru.Value);
                // Tümü keeps every row. Sonlandırılmış keeps only a Karekod of "Sonlandırıldı",
                // and SonlandırılmamışVeyaKareKodsuz keeps only "Sonlandırılmadı"; under those
                // two, any other text, empty included, is dropped. addRxbi is an instance field
                // that every branch sets before it is read.
                if (KkDurum == RALSAREL.Entegration.Medula.Helper.BaseHelpers.RalsarelEnum.KarekodDurum.Tümü)
                {
                    addRxbi = true;
                }
                else if (KkDurum == RALSAREL.Entegration.Medula.Helper.BaseHelpers.RalsarelEnum.KarekodDurum.Sonlandırılmış && pRxbi.Karekod == "Sonlandırıldı")
                {
                    addRxbi = true;
                }
                else if (KkDurum == RALSAREL.Entegration.Medula.Helper.BaseHelpers.RalsarelEnum.KarekodDurum.SonlandırılmamışVeyaKareKodsuz && pRxbi.Karekod == "Sonlandırılmadı")
                {
                    addRxbi = true;
                }
                else
                {
                    addRxbi = false;
                }

                if (addRxbi)
                {
                    receteNoList.Add(pRxbi);
                    totalCount = totalCount + 1;
                }
            }

            // Fetching the next page here, through the ref parameter, is what advances the
            // caller's paging loop. It happens even when no row passed the filter.
            page_listing = _listelemeIleri(receteTuru.Value, donem);
        }

        /// <summary>
        /// Posts a click on the main page's menu image button, with fixed .x and .y coordinates and
        /// the announcement pager at 0, together with the current ViewState.
        /// </summary>
        private RalsarelMedulaResponse _listelemeSayfasiAc()
        {
            log.Debug("Listeleme Sayfası açılıyor.");
            List<NameValue> clientList = new List<NameValue>();

            clientList.Add(new NameValue("form1:menuHtmlCommandExButton31.x", "-6"));
            clientList.Add(new NameValue("form1:menuHtmlCommandExButton31.y", "-129"));
            clientList.Add(new NameValue("form1:tableExGenelDuyuruList:web1__pagerWeb", "0"));
            clientList.Add(new NameValue("form1_SUBMIT", "1"));
            clientList.Add(new NameValue("javax.faces.ViewState", ViewState));
            string param = MedulaClient.ListToString(clientList, "&", true);
            return PageRequest(MedulaUrls.listPageReferer, MedulaUrls.MainUrlWithEczane, param, "POST", true);


        }

        /// <summary>
        /// Submits the query form with the type in form1:menu1 and the period in form1:menu2. Like
        /// every post in this file, the values are encoded through ListToString with isHtml true.
        /// </summary>
        private RalsarelMedulaResponse _listelemeAc(string receteTur, string donem)
        {

            log.Debug("Listeleme Yapılıyor.");
            List<NameValue> clientList = new List<NameValue>();

            clientList.Add(new NameValue("form1:menu1", receteTur));
            clientList.Add(new NameValue("form1:menu2", donem));
            clientList.Add(new NameValue("form1:buttonSonlandirilmamisReceteler", "Sorgula"));
            clientList.Add(new NameValue("form1_SUBMIT", "1"));
            clientList.Add(new NameValue("javax.faces.ViewState", ViewState));

            string param = MedulaClient.ListToString(clientList, "&", true);
            return PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteListe.jsp", MedulaUrls.listPageReferer, param, "POST", true);

        }

        /// <summary>
        /// Uses the same form as the query, but instead of the Sorgula button it sets one row's
        /// hidden action field to "true", for example
        /// "form1:tableExFaturaList:0:rowActionFaturaSec__hidden_action", to select that row.
        /// </summary>
        private RalsarelMedulaResponse _yurtDisilistelemeAc(string receteTur, string donem, string exTable)
        {

            List<NameValue> clientList = new List<NameValue>();

            clientList.Add(new NameValue("form1:menu1", receteTur));
            clientList.Add(new NameValue("form1:menu2", donem));
            clientList.Add(new NameValue(exTable, "true"));
            clientList.Add(new NameValue("form1_SUBMIT", "1"));
            clientList.Add(new NameValue("javax.faces.ViewState", ViewState));

            string param = MedulaClient.ListToString(clientList, "&", true);

            return PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteListe.jsp", MedulaUrls.listPageReferer, param, "POST", true);
        }

        /// <summary>
        /// Presses the İleri button on the list page. Unlike the other posts in this file, it also
        /// sends the CSRT field from Csrt, and the list page URL fills both URL arguments of
        /// PageRequest.
        /// </summary>
        private RalsarelMedulaResponse _listelemeIleri(string receteTur, string donem)
        {
            log.Debug("Sonraki sayfaya geçiliyor...");
            List<NameValue> clientList = new List<NameValue>();

            clientList.Add(new NameValue("form1:menu1", receteTur));
            clientList.Add(new NameValue("form1:menu2", donem));
            clientList.Add(new NameValue("form1:buttonIleri", WebUtility.HtmlDecode("İleri")));
            clientList.Add(new NameValue("form1_SUBMIT", "1"));
            clientList.Add(new NameValue("CSRT", Csrt));
            clientList.Add(new NameValue("javax.faces.ViewState", ViewState));

            string param = MedulaClient.ListToString(clientList, "&", true);
            return PageRequest(MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteListe.jsp", MedulaUrls.MainUrlWithEczane + "/faces/pages/recete/ReceteListe.jsp", param, "POST", true);
        }
    }
}
