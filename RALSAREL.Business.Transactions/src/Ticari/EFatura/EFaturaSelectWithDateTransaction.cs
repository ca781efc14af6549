/*
 * Lists e-invoices for a date range from an integration service and annotates them with what the
 * local database already holds. ExecuteTransaction turns the incoming request into a
 * BillListRequest and calls GetBillList. It then sets aside bills with no owner company and
 * fetches stored invoices through fun_fatura_select_by_fatura_no_list, using them to filter by
 * transfer status, receipt-notification status and invoice number before removing duplicate
 * invoice numbers. A second lookup through fun_fatura_silinenler_select_by_fatura_no_list flags
 * listed invoices that appear among deleted records. The efatura_alim_iade_yoksay setting is
 * applied both to the outgoing request and to the final list.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.EFatura;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.Extensions;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.EInvoiceEntegrasyon;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.CommonObjects.Exception;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;
using static RALSAREL.Common.StaticData.Tipler;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Entegration.Bill.Entegration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using RALSAREL.Common.Constants.Enums;

namespace RALSAREL.Business.Transactions.Ticari.EFatura
{
    /// <summary>
    /// Business transaction run through ExecuteTransaction; exceptions raised inside its main try
    /// block are logged and reported on the response.
    /// </summary>
    public class EFaturaSelectWithDateTransaction : BaseBusinessTransaction
    {
        //Field
        private RalsarelLogger Log = RalsarelLogger.GetLogger((MethodInfo.GetCurrentMethod().DeclaringType));

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // RequestMessage must be an EFaturaSelectWithDateRequest; otherwise Request is null
            // and the property reads below throw before the try block is reached.
            var Request = RequestMessage as EFaturaSelectWithDateRequest;

            var mReq = new BillListRequest();
            mReq.Filter = new BillListRequestFilters();


            mReq.Filter.StartDate = Request.FilterStartDate;
            mReq.Filter.EndDate = Request.FilterEndDate;

            // FaturaTipi 0 requests all four kinds, 1 only sales invoices and 2 only return
            // invoices. Any other value leaves the four flags as BillListRequestFilters
            // initialises them.
            if (Request.FaturaTipi == 0) //HepsiSeçiliyse
            {
                mReq.Filter.FaturaGoster = true;
                mReq.Filter.FaturaIptalGoster = true;
                mReq.Filter.IadeFaturaGoster = true;
                mReq.Filter.IadeFaturaIptalGoster = true;
            }
            else if (Request.FaturaTipi == 1) //Satışlar seçiliyse
            {
                mReq.Filter.FaturaGoster = true;
                mReq.Filter.FaturaIptalGoster = false;
                mReq.Filter.IadeFaturaGoster = false;
                mReq.Filter.IadeFaturaIptalGoster = false;
            }
            else if (Request.FaturaTipi == 2)
            {
                mReq.Filter.FaturaGoster = false;
                mReq.Filter.FaturaIptalGoster = false;
                mReq.Filter.IadeFaturaGoster = true;
                mReq.Filter.IadeFaturaIptalGoster = false;
            }

            // The source company depends on Request.Cari.e_fatura_sistem_id, so Request.Cari must
            // be set.
            SetCariDepoCompany(Request, ref mReq);
            mReq.Username = Request.UserName;
            mReq.Password = Request.UserPass;
            mReq.PharmCode = Request.PharmCode;
            mReq.SubeAdi = Request.SubeAdi;
            mReq.SubeKodu = Request.SubeKodu;
            mReq.TakipNo = Request.TakipNo;
            mReq.XmlFilePath = Request.XmlFilePath;
            mReq.GlnNo = Request.GlnNo;

            // Runs after the FaturaTipi branch and overrides it. With FaturaTipi 2 this leaves all
            // four flags false.
            if (EczaneAyarlari.Ayarlar.efatura_alim_iade_yoksay)
            {
                mReq.Filter.IadeFaturaGoster = false;
            }

            var response = new EFaturaSelectWithDateResponse();

            try
            {
                // Obtained before the service call because both database lookups below share it.
                ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

                var mRes = GetBillList.ExecuteTransaction(mReq);

                // A null service result returns the response as constructed, with no list and
                // without this method setting success to true.
                if (mRes == null) return response;

                if (mRes.HasServiceError)
                {
                    response.ErrorMessageText = mRes.ServiceErrorText;
                }
                // A service error is only reported here; any bills returned are still processed
                // below.
                response.HasErrorMessage = mRes.HasServiceError;

                if (mRes.Bills == null) return response;


                // Bills without an OwnerCompany go to XmlErrorBills and are removed. Every later
                // step parses OwnerCompany.Code as an int, so it must not be null; a non-numeric
                // code throws and lands in the general catch.
                response.XmlErrorBills = mRes.Bills.Where(x => x.OwnerCompany == null).ToArray();
                mRes.Bills = mRes.Bills.Where(x => x.OwnerCompany != null).ToArray();

                // A null KalemListesi makes ?.Count > 0 false, so only bills with at least one
                // line item set this flag.
                response.FaturaKalemVarMi = mRes.Bills != null && mRes.Bills.Length != 0 && mRes.Bills.Any(x => x.KalemListesi?.Count > 0);


                var selected = new List<BillItem>();
                // Takes the key of the EFaturaTipleri entry whose value equals BillType, or null
                // if none matches. The key is normalised once here and compared against each
                // bill's FaturaTuru below.
                string faturaTipi = EFaturaTipleri.Where(ex => ex.Value == Request.BillType).Select(ex => ex.Key).FirstOrDefault();
                faturaTipi = FaturaTipiToUpper(faturaTipi);
                var faturalarinTumu = new List<ralsarel_tbl_fatura>();

                #region Cariye göre daha önceden aktarılmış olan faturaları çek



                var faturaNoList = new List<string>();
                var islemTipiList = new List<int>();
                var yilList = new List<string>();
                var cariIdList = new List<int>();

                if (mRes?.Bills != null)
                {
                    // With FilterIsTransported 3 no stored invoices are fetched, so
                    // faturalarinTumu stays empty for the matching, notification and ITS steps
                    // below.
                    if (Request.FilterIsTransported != 3)
                    {
                        //daha önceden aktarılmış olan faturaları çekmeliyiz.
                        foreach (var item in mRes.Bills)
                        {
                            // The four lists are parallel: index i of each describes the same
                            // bill, and the database function receives them together.
                            faturaNoList.Add(item.FaturaBasligi.fatura_no);
                            islemTipiList.Add((int)EFaturaHelper.GetFaturaTipi(item.FaturaTuru));
                            // A bill whose date year fails RALSARELIsDateYearValid is looked up
                            // under the year of the filter end date instead of its own year.
                            yilList.Add(item.FaturaBasligi.fatura_tarih.RALSARELIsDateYearValid() ? item.FaturaBasligi.fatura_tarih.Year.ToString() : Request.FilterEndDate.Year.ToString());
                            // The owner company code doubles as the cari id of the stored invoice.
                            cariIdList.Add(int.Parse(item.OwnerCompany.Code));
                        }
                        if (faturaNoList.Count > 0)
                        {
                            var par = new ParameterBag();

                            par.AddNewParameter("_fatura_no_list", faturaNoList);
                            par.AddNewParameter("_islem_tipi_list", islemTipiList);
                            par.AddNewParameter("_yil_list", yilList);
                            par.AddNewParameter("_cari_id_list", cariIdList);
                            var resultBag = commandExecuter.ExecuteSpReader("fun_fatura_select_by_fatura_no_list", par);

                            if (resultBag.HasValue)
                            {
                                // Stored invoice rows whose number, type, year and cari match the
                                // bills sent.
                                faturalarinTumu = resultBag.FirstTable.MapMultipleObject<ralsarel_tbl_fatura>();
                            }
                        }
                    }


                    foreach (BillItem bill in mRes.Bills)
                    {
                        // Substring test on normalised text. A bill passes when its normalised
                        // FaturaTuru occurs anywhere inside the normalised type key, so a partial
                        // or empty FaturaTuru also passes.
                        if (Request.BillType != 0 && !FaturaTipiToUpper(faturaTipi).Contains(FaturaTipiToUpper(bill.FaturaTuru)))
                            continue;

                        // Hepsini_Getir keeps every bill without consulting stored invoices.
                        // Filter values other than the three handled ones mark the transaction
                        // unsuccessful and skip the bill.
                        if (Request.FilterIsTransported == (int)FilterIsTransported.Hepsini_Getir)
                        {
                            selected.Add(bill);
                        }
                        else if (Request.FilterIsTransported != (int)FilterIsTransported.Aktarilmamis_Getir && Request.FilterIsTransported != (int)FilterIsTransported.Aktarilmis_Getir && Request.FilterIsTransported != 3)
                        {
                            response.IsTransactionSuccess = false;
                            continue;

                        }
                        else
                        {
                            // A stored row matches on invoice number and cari id. It must also
                            // share the bill's year, unless the bill's date year is invalid, in
                            // which case a row of any year matches.
                            var fatura = faturalarinTumu.Where(ex => ex.fatura_no == bill.FaturaBasligi.fatura_no
                                                                    && ex.cari_id == int.Parse(bill.OwnerCompany.Code)
                                                                    && (bill.FaturaBasligi.fatura_tarih.RALSARELIsDateYearValid() ? ex.fatura_tarih.Year == bill.FaturaBasligi.fatura_tarih.Year : true))
                                                       .ToList();
                            switch (Request.FilterIsTransported)
                            {
                                case (int)FilterIsTransported.Aktarilmamis_Getir: // Aktarılmamışları Getir

                                    // fatura comes from ToList and is never null, so this reduces
                                    // to fatura.Count() == 0: the bill is kept only when no stored
                                    // row matched.
                                    if (!(fatura != null && (fatura == null || fatura.Count() != 0)))
                                    {
                                        selected.Add(bill);
                                    }
                                    break;

                                case (int)FilterIsTransported.Aktarilmis_Getir: // Aktarılmışları Getir

                                    if (fatura != null && fatura.Count() > 0)
                                    {

                                        //sadece tarihi 1.gec.9999 gelenler için
                                        if (!bill.FaturaBasligi.fatura_tarih.RALSARELIsDateYearValid())
                                        {
                                            // Every row in fatura already has this invoice number
                                            // and the list is non-empty, so FirstOrDefault returns
                                            // a row. Its stored date replaces the bill's invalid
                                            // one.
                                            bill.FaturaBasligi.fatura_tarih = fatura.Where(x => x.fatura_no.Equals(bill.FaturaBasligi.fatura_no)).FirstOrDefault().fatura_tarih;
                                        }
                                        selected.Add(bill);
                                    }
                                    break;
                                        
                            }

                        }
                    }

                    // alim bildirimi yapılmışlar
                    if (Request.FilterIsTransported == (int)FilterIsTransported.Aktarilmis_Getir)
                    {
                        if (faturalarinTumu != null && faturalarinTumu.Count > 0)
                        {

                            // The notification flag is matched by invoice number alone, not by
                            // cari or year. A number notified under one cari also marks a
                            // same-numbered bill from another cari.
                            var alisBildirimiYapilmislar = faturalarinTumu.Where(ex => ex.alim_bildirimi_yapilmis == true)
                                                                            .Select(ex => ex.fatura_no)
                                                                            .ToList();
                            selected
                                .Where(ex => alisBildirimiYapilmislar.Contains(ex.FaturaBasligi.fatura_no))
                                .ToList()
                                .ForEach(ex => ex.FaturaBasligi.alim_bildirimi_yapilmis = true);
                        }
                    }

                    // ITS Durumu Filtrelerine göre
                    if (Request.FilterIsITSConfirmed != (int)FilterIsITSConfirmed.Hepsini_Getir)
                    {
                        // Errors here are swallowed and selected keeps its earlier contents. When
                        // no stored invoices were fetched, no ITS filtering happens even if a
                        // filter was requested.
                        try
                        {
                            if (faturalarinTumu != null && faturalarinTumu.Count > 0)
                            {

                                //ITS Onayı Yapılmayanları listele
                                if (Request.FilterIsITSConfirmed == (int)FilterIsITSConfirmed.ITS_Onayi_Yapilmayanlari_Getir)
                                {
                                    // Keeps bills whose number has a stored row with
                                    // alim_bildirimi_yapilmis false. Bills with no stored row at
                                    // all are dropped.
                                    selected = selected
                                        .Where(ex =>
                                            faturalarinTumu.Where(x =>
                                                x.alim_bildirimi_yapilmis == false)
                                            .Select(x => x.fatura_no)
                                            .ToList()
                                            .Contains(ex.FaturaBasligi.fatura_no)
                                        )
                                        .ToList();
                                }
                                //ITS Onayı Yapılmışları listele
                                else if (Request.FilterIsITSConfirmed == (int)FilterIsITSConfirmed.ITS_Onayi_Yapilanlari_Getir)
                                {
                                    // Mirror of the branch above for notified invoices. A number
                                    // with both a true and a false stored row passes either
                                    // filter.
                                    selected = selected
                                        .Where(ex =>
                                                faturalarinTumu
                                                    .Where(x => x.alim_bildirimi_yapilmis == true)
                                                    .Select(x => x.fatura_no)
                                                    .ToList()
                                                    .Contains(ex.FaturaBasligi.fatura_no)
                                                )
                                        .ToList();
                                }
                            }
                        }
                        catch { };
                    }

                    // Product matching runs on every selected bill, before the invoice-number
                    // filter and the de-duplication below, using the request's cari id.
                    MapUnmatchedProducts(selected, Request.Cari.cari_id);

                    // A null or empty FaturaNo keeps all bills; otherwise only exact number
                    // matches remain.
                    selected = selected.Where(x => string.IsNullOrEmpty(Request.FaturaNo) || x.FaturaBasligi.fatura_no == Request.FaturaNo).ToList();

                    //Header bazlı aynı olan faturaların bir tanesini listele
                    var list = new List<BillItem>();
                    // Keeps the first bill for each invoice number in its current order. For
                    // example, numbers A, B, A give A (the first one) and B.
                    foreach (BillItem item in selected)
                    {
                        if (list.FirstOrDefault(x => x.FaturaBasligi.fatura_no == item.FaturaBasligi.fatura_no) == null)
                        {
                            list.Add(item);
                        }
                    }
                    response.EFaturaList = list.ToArray();
                }
                #endregion

                #region Silinenleri Çek
                // Deleted records are fetched for all remaining bills, not only the selected ones,
                // and whatever the FilterIsTransported value.
                var allRecords = new List<ralsarel_tbl_fatura_silinenler>();

                // Reuses the lists from the first lookup. They are cleared because they may
                // already hold values, or may be empty when FilterIsTransported was 3.
                faturaNoList.Clear();
                islemTipiList.Clear();
                yilList.Clear();
                cariIdList.Clear();

                foreach (var item in mRes.Bills)
                {
                    faturaNoList.Add(item.FaturaBasligi.fatura_no);
                    islemTipiList.Add((int)EFaturaHelper.GetFaturaTipi(item.FaturaTuru));
                    yilList.Add(item.FaturaBasligi.fatura_tarih.RALSARELIsDateYearValid() ? item.FaturaBasligi.fatura_tarih.Year.ToString() : Request.FilterEndDate.Year.ToString());
                    cariIdList.Add(int.Parse(item.OwnerCompany.Code));
                }

                // Used only to check that there is at least one bill to look up.
                var faturaNolar = mRes.Bills.Select(ex => ex.FaturaBasligi.fatura_no).ToList();

                if (faturaNolar != null && faturaNolar.Count > 0)
                {
                    var par = new ParameterBag();
                    par.AddNewParameter("_fatura_no_list", faturaNoList);
                    par.AddNewParameter("_islem_tipi_list", islemTipiList);
                    par.AddNewParameter("_yil_list", yilList);
                    par.AddNewParameter("_cari_id_list", cariIdList);
                    var resultBag = commandExecuter.ExecuteSpReader("fun_fatura_silinenler_select_by_fatura_no_list", par);

                    if (resultBag.HasValue)
                    {
                        allRecords = resultBag.FirstTable.MapMultipleObject<ralsarel_tbl_fatura_silinenler>();
                    }
                }
                #endregion

                #region Daha önce aktarılmış ama silinmiş bir fatura var mı?

                if (allRecords != null && allRecords.Count > 0 && response.EFaturaList != null && response.EFaturaList.Length != 0)
                {
                    // Matches by invoice number alone. ToList copies the array, but the elements
                    // are the same BillItem objects, so SilinmisMi lands on the items held by the
                    // response.
                    response.EFaturaList?.ToList().ForEach(x => x.SilinmisMi = allRecords.Select(y => y.fatura_no).Contains(x.FaturaBasligi.fatura_no));
                }

                // Success is reported only after both lookups and the deleted marking have
                // finished without throwing.
                response.IsTransactionSuccess = true;
                #endregion
            }
            catch (ExternalServiceException serexc)
            {
                Log.Error("E-Depo sorgulama sırasında depo servisinden hata geldi:", serexc);
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = serexc.Message;

                // The service's own message is kept apart from ErrorMessageText, prefixed with a
                // line break and a label.
                response.ServiceErrorMessage = Environment.NewLine + "Servis Cevabı:" + serexc.ServiceMessage;
            }
            catch (RALSAREL.Common.Exceptions.RALSARELException e)
            {
                Log.Error("E-Depo sorgulama sırasında hata oluştu:", e);
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = e.Message;

            }
            catch (Exception e)
            {
                Log.Error("E-Depo sorgulama sırasında beklenmedik hata oluştu:", e);
                response.IsTransactionSuccess = false;
            }


            // Runs after the try block whatever its outcome, so purchase-return invoices are
            // removed even from a partial list. A null list stays null.
            if (EczaneAyarlari.Ayarlar.efatura_alim_iade_yoksay)
            {
                response.EFaturaList = response.EFaturaList?.Where(x => x.FaturaBasligi.islem_tipi != (int)ProjectEnums.AlisFaturaTipleri.AlimIade).ToArray();
            }

            return response;

        }

        /// <summary>
        /// Passes the selected bills and cari id to EFaturaUrunEslestirmeHelper, which handles the
        /// product matching.
        /// </summary>
        private void MapUnmatchedProducts(List<BillItem> selected, int cariId)
        {
            EFaturaUrunEslestirmeHelper.FaturaUrunEslestir(selected, cariId);
        }


        /// <summary>
        /// Upper-cases the value, then folds Turkish letters to ASCII so that type names compare
        /// equal however they are spelled. For example, "İADE" becomes "IADE".
        /// </summary>
        private string FaturaTipiToUpper(string value)
        {
            value = ConvertHelper.ToUpperCaseString(value);
            value = value.Replace("İ", "I");
            value = value.Replace("Ç", "C");
            value = value.Replace("Ş", "S");
            value = value.Replace("İ", "I");
            value = value.Replace("Ü", "U");
            value = value.Replace("Ö", "O");
            value = value.Replace("Ğ", "G");

            return value;
        }

        /// <summary>
        /// Takes the request by ref and sets only SourceCompany, chosen by ModuleSelector from the
        /// cari's e_fatura_sistem_id.
        /// </summary>
        private void SetCariDepoCompany(EFaturaSelectWithDateRequest curReq, ref BillListRequest bReq)
        {
            bReq.SourceCompany = ModuleSelector.GetCariDepoCompony(curReq.Cari.e_fatura_sistem_id);
        }
    }
}
