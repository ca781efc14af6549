/*
 * Runs a co-purchase analysis over sales in a date range and returns product pairs with their
 * confidence. The stored procedure "rpt_toplu_satis_analiz" returns one row of product ids per
 * sale, and those rows are handed to AnalyseHelper.AprioriUygula together with the request's
 * minimum frequency and confidence. The product ids that appear in the resulting rules are
 * resolved to names in a single lookup. Each rule then becomes a KofreAnalizBilgi that carries
 * ids, names and confidence. If a single rule fails, it is logged and skipped. If anything else
 * fails, the transaction is marked unsuccessful.
 */
using RALSAREL.Business.Transactions.Ticari.Satis.Kofre;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.AnalyseHelper;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Kofre;
using RALSAREL.Common.Objects.CommonObjects.Selling;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Common.StaticData.CariSelect.Objects;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Ticari.Satis.Kofre
{
    public class KofreAnalizTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            KofreAnalizRequest request = requestMessage as KofreAnalizRequest;

            KofreAnalizResponse response = new KofreAnalizResponse();

            ICommandExecuter comExe = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {

                ParameterBag pAnaliz = new ParameterBag();

                if (request != null)
                {
                    // IlaclariDahilEt is passed to the procedure as an include flag, and the two
                    // dates bound the sales period to analyse.
                    pAnaliz.AddNewParameter("_ilaclar_dahil", request.IlaclariDahilEt);
                    pAnaliz.AddNewParameter("_satis_tarihi_baslangic", request.BaslangicTarihi);
                    pAnaliz.AddNewParameter("_satis_tarihi_bitis", request.BitisTarihi);

                    ResultBag selectResult = comExe.ExecuteSpReader("rpt_toplu_satis_analiz", pAnaliz);

                    // Success is set as soon as the query returns. If the result is empty, the
                    // response stays successful and AnalizSonuc is not set. An exception in a
                    // later step outside the per-rule block resets the flag in the outer catch.
                    response.IsTransactionSuccess = true;

                    #region Analize Hesaplama

                    if (selectResult.HasValue)
                    {
                        // Each mapped row is an int array holding the product ids of one sale, and
                        // it becomes one SatisBilgi entry in the analysis input.
                        List<int[]> analizList = MappingHelper.MapMultipleObject<int[]>(selectResult.FirstTable);

                        if (analizList.Count > 0)
                        {
                            KofreAnalizVeri veri = new KofreAnalizVeri()
                            {
                                SatisBilgiler = new List<SatisBilgi>()
                            };
                            foreach (var item in analizList)
                            {
                                veri.SatisBilgiler.Add(new SatisBilgi() { UrunIdList = item.ToList<int>() });
                            }

                            // MinimumFrekans and GuvenAraligi come straight from the request. Each
                            // rule in SonucListe has Urun and EsUrun id arrays and a Guven value.
                            KofreAnalizSonuc sonuc = AnalyseHelper.AprioriUygula(veri, request.MinimumFrekans, request.GuvenAraligi);

                            // Ids from both sides of every rule are merged and de-duplicated, so
                            // each product name is fetched only once.
                            List<int> analizUrunIdList = sonuc.SonucListe.SelectMany(ex => ex.EsUrun).ToList();
                            analizUrunIdList.AddRange(sonuc.SonucListe.SelectMany(ex => ex.Urun).ToList());
                            analizUrunIdList = analizUrunIdList.Distinct().ToList();

                            List<KofreAnalizBilgi> analizSonuc = new List<KofreAnalizBilgi>();

                            if (analizUrunIdList.Count > 0)
                            {
                                // Only the urun_id and urun_adi columns are requested, because
                                // those are all that the name lookup below reads.
                                UrunAramaSonuc urunler = UrunlerSelector.UrunByIdListe(analizUrunIdList, 0, new MustahzarAramaDetay
                                {
                                    SutunListesi = new List<string>() { "urun_id", "urun_adi" },
                                    TumunuGetir = true
                                });

                                foreach (var kSonuc in sonuc.SonucListe)
                                {
                                    try
                                    {
                                        // Only the first id of Urun and of EsUrun is used, and a
                                        // rule is kept only when both are greater than -1. For
                                        // example, a rule with Urun [5] and EsUrun [9] yields
                                        // AnalizUrunId 5, EsUrunId 9 and that rule's Guven.
                                        if (kSonuc.Urun[0] > -1 && kSonuc.EsUrun[0] > -1)
                                        {
                                            KofreAnalizBilgi bilgi = new KofreAnalizBilgi()
                                            {
                                                AnalizUrunId = kSonuc.Urun[0],
                                                EsUrunId = kSonuc.EsUrun[0],
                                                GuvenAraligi = kSonuc.Guven
                                            };
                                            // First throws if an id is missing from the loaded
                                            // product list. The catch below logs the exception and
                                            // skips that rule, and the loop moves on to the next
                                            // one.
                                            ralsarel_view_mustahzar_static_data anal = urunler.UrunListe.First(ex => ex.urun_id == kSonuc.Urun[0]);
                                            ralsarel_view_mustahzar_static_data esU = urunler.UrunListe.First(ex => ex.urun_id == kSonuc.EsUrun[0]);
                                            bilgi.AnalizUrun = anal.urun_adi;
                                            bilgi.EsUrun = esU.urun_adi;
                                            analizSonuc.Add(bilgi);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        SystemHelpers.SaveExceptionLog(ex,"");
                                    }
                                }

                                response.AnalizSonuc = analizSonuc.ToArray();
                                // ToArray has already copied the items, so clearing the list does
                                // not affect the response.
                                analizSonuc.Clear();
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex,"");

                response.IsTransactionSuccess = false;

            }
            return response;
        }
    }
}
