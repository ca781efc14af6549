/*
 * Builds a stock and profit list for the products of one equivalence group. The group code comes
 * from the request, or, when that is empty, from the database record of the requested product
 * through MustahzarEsDegerSelectByIdTransaction. The code is then passed with eczaci_indirim to
 * GetEsdegerGrupAnaliz. If no analysis is produced, a list is built instead from UrunlerSelector's
 * injection/strip products that share an SGK active-ingredient code with the product. Each
 * analysed product is then joined with its static data and its nearest expiry date to build one
 * result row. Any exception is logged and yields IsTransactionSuccess false.
 */
using RALSAREL.Business.Transactions.Commercial.Product;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.RXWS.Mustahzar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.Mustahzar;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Common.StaticData.CariSelect.Objects;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace RALSAREL.Business.Transactions.RXWS.Mustahzar
{
    public class MustahzarEsdegerGrupStokTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// One logger is shared by all instances and tagged with this class as its source.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var result = new MustahzarEsdegerGrupStokResponse();
            // Stays null unless a group analysis succeeds or the fallback list has at least one
            // product, and that null decides whether the fallback runs.
            esdegergrup_analiz_Response esdegergrup_analiz_res = null;
            // The group code actually used, echoed back in result.esdeger_grup once at least one
            // row is produced.
            var esgrup = "";
            try
            {

                var request = RequestMessage as MustahzarEsdegerGrupStokRequest;
                // An empty or null esdeger_grup means the group must be looked up from the product
                // id.
                if (string.IsNullOrEmpty(request.esdeger_grup))
                {
                    var esDegerSelectByIdTrans = new MustahzarEsDegerSelectByIdTransaction();
                    var requestById = new ObjectSelectByIdRequest
                    {
                        id = request.urun_id
                    };
                    var esGrupResp = esDegerSelectByIdTrans.ExecuteTransaction(requestById) as ObjectSelectByIdResponse;
                    if (esGrupResp.IsTransactionSuccess)
                    {
                        // On success the lookup stores an array of group rows, and only the first
                        // row is used.
                        var esGrup = ((ralsarel_tbl_mustahzar_esgrup[])esGrupResp.SelectedByIdItem).ToList().FirstOrDefault();
                        // Codes of two characters or fewer are not analysed, so for example "AB"
                        // leaves the analysis null and sends the flow to the fallback below.
                        if (esGrup.esgrup != null && esGrup.esgrup.Length > 2)
                        {
                            esgrup = esGrup.esgrup;
                            esdegergrup_analiz_res = GetEsdegerGrupAnaliz.ExecuteTransaction(esGrup.esgrup, request.eczaci_indirim);
                        }
                    }
                }
                else
                {
                    esgrup = request.esdeger_grup;
                    esdegergrup_analiz_res = GetEsdegerGrupAnaliz.ExecuteTransaction(request.esdeger_grup, request.eczaci_indirim);
                }



                // Reached both when the lookup or analysis gave nothing and when the group code
                // was too short.
                if (esdegergrup_analiz_res == null)
                {
                    // The null-conditional handles a null from the selector; a null or empty list
                    // leaves the analysis null, and an empty stock list is returned.
                    var igneMustahzarlar = UrunlerSelector.GetIgneStripsUrunsWithSgkEtkinKodByUrunId(request.urun_id)?.ToList();
                    if (igneMustahzarlar != null && igneMustahzarlar.Count > 0)
                    {
                        esdegergrup_analiz_res = new esdegergrup_analiz_Response();
                        foreach (var igneMustahzar in igneMustahzarlar)
                        {
                            // Injection products carry no price difference, so the public price is
                            // used as both the list price and the paid amount, and fiyatfark is
                            // fixed at 0.
                            var kamuFiyat = ConvertHelper.DecimalToDouble(igneMustahzar.kamu_fiyat);
                            esdegergrup_analiz_res.yanit.Add(new esgrupliste
                            {
                                mustahzar = igneMustahzar.urun_adi,
                                ambalaj = igneMustahzar.urun_id,
                                barkod = igneMustahzar.urun_barkod,
                                kamufiyat = kamuFiyat,
                                kamuodenen = kamuFiyat,
                                fiyatfark = 0
                            });
                        }
                    }
                }

                // Always created, so callers get an empty list rather than null when nothing
                // matches.
                result.esgrupstok_liste = new List<esgrupliste_stok>();
                if (esdegergrup_analiz_res != null && esdegergrup_analiz_res.yanit.Count > 0)
                {
                    // The ambalaj values are the product ids, so all expiry records are fetched in
                    // one batch call instead of one call per product.
                    var urnlar = esdegergrup_analiz_res.yanit.Select(x => x.ambalaj).ToList();

                    var urunYakinMiadSelectList = new UrunYakinMiadSelectListTransaction();
                    var urunYakinMiadSelectListReq = new ObjectSelectByIdListRequest
                    {
                        IdList = urnlar
                    };
                    var urunYakinMiadSelectListResp = urunYakinMiadSelectList.ExecuteTransaction(urunYakinMiadSelectListReq) as ObjectSelectByIdListResponse;

                    foreach (var item in esdegergrup_analiz_res.yanit)
                    {
                        var mdl = new esgrupliste_stok();
                        mdl.Esgrup = item;
                        // Products without static detail are skipped entirely, so the output can
                        // be shorter than the analysis list.
                        var urun_tanim = UrunlerSelector.UrunById(item.ambalaj).GetDetail<ralsarel_view_mustahzar_static_data>();
                        if (urun_tanim != null)
                        {
                            // A failed or empty expiry lookup only leaves YakinMiad unset; the row
                            // is still built.
                            if (urunYakinMiadSelectListResp != null && urunYakinMiadSelectListResp.IsTransactionSuccess && urunYakinMiadSelectListResp.SelectedByIdListItem != null)
                            {
                                // Takes the first expiry record for this product whose date is
                                // past DateTime.MinValue, so placeholder minimum dates are
                                // ignored.
                                var urunyakinmiad = (urunYakinMiadSelectListResp.SelectedByIdListItem as List<UrunYakinMiad>).FirstOrDefault(x => x.kk_urun_id == item.ambalaj && x.kk_miad > DateTime.MinValue);
                                if(urunyakinmiad!=null)
                                {
                                    mdl.YakinMiad=urunyakinmiad.kk_miad;
                                }
                               
                            }
                            mdl.raf_yeri = urun_tanim.raf_yeri;
                            mdl.Stok = urun_tanim.stok_miktari;
                            mdl.birim_envanter_tutar = urun_tanim.karliliga_tabi_birim_maliyet;
                            // Profit is the public price minus the unit cost subject to
                            // profitability. For example, a kamufiyat of 12.5 and a cost of 8 give
                            // 4.5. The double is converted to decimal through its string form.
                            if (item.kamufiyat > 0)
                            {
                                mdl.kar_tutar = ConvertHelper.StrToDecimal(item.kamufiyat.ToString()) - urun_tanim.karliliga_tabi_birim_maliyet;
                            }
                            else
                            {
                                // Without a positive public price, the pharmacy price is used
                                // instead, so a pharmacy price of 10 and a cost of 8 give 2.
                                mdl.kar_tutar = urun_tanim.eczane_fiyat - urun_tanim.karliliga_tabi_birim_maliyet;
                            }
                            mdl.KamuOdenen = (decimal)item.kamuodenen;
                            mdl.KamuFiyat = (decimal)item.kamufiyat;
                            mdl.FiyatFarki = (decimal)item.fiyatfark;
                            mdl.UrunAdi = urun_tanim.urun_adi;
                            // urun_id is taken from a second lookup by barcode, not from
                            // item.ambalaj.
                            mdl.urun_id = UrunlerSelector.MustahzarTemelByBarkod(urun_tanim.urun_barkod).urun_id;
                            mdl.UrunBarkod = urun_tanim.urun_barkod;
                            mdl.EczaneFiyat = urun_tanim.eczane_fiyat;
                            result.esgrupstok_liste.Add(mdl);
                            // Set inside the loop, so it stays unset when no row survives the
                            // static-data check.
                            result.esdeger_grup = esgrup;
                        }
                    }
                }
                // Set true even when the list is empty.
                result.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                log.Error("[MustahzarEsdegerGrupStokTransaction] ", ex);
                result.IsTransactionSuccess = false;
            }
            return result;
        }

    }
}
