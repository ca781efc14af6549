/*
 * For each product in request.UrunIdList, finds the earliest-expiring equivalent-group stock row
 * and the most profitable in-stock equivalent. The first stored function returns expiry rows per
 * selected product; these are grouped into MdlEsdegerMiad results. The second function returns
 * prices for the distinct equivalent groups, and these prices fill each result's most-profitable
 * fields. IsTransactionSuccess becomes true only when the first call returns data and nothing
 * throws.
 */
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaUrunYakinMiadEsdegerSelectTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as MedulaUrunYakinMiadEsdegerSelectRequest;
            var response = new MedulaUrunYakinMiadEsdegerSelectResponse();

            var Executer = Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                var parameters = new ParameterBag();
                parameters.AddNewParameter("_urun_id_list", request.UrunIdList);
                parameters.AddNewParameter("_miad_list", new List<int> { });
                var dsResult = Executer.ExecuteSpReader("fun_min_miad_with_esdeger_medula", parameters);
                // Set before the data check, so a call without data still returns an empty list,
                // with the success flag left unset.
                response.ResultList = new List<MdlEsdegerMiad>();
                if (dsResult.HasValue)
                {
                    // Rows without an equivalent group are dropped, and the rest are sorted by
                    // expiry ascending.
                    var result = MappingHelper.MapMultipleObjectToArray<ralsarel_tmp_urun_miad_with_esdeger>(dsResult.FirstTable).Where(z => !string.IsNullOrEmpty(z.esdeger)).OrderBy(x => x.miad);
                    // GroupBy keeps source order, so the first row of each group is the
                    // earliest-expiring one. Example: miad rows 2025-03 and 2024-11 for one
                    // product give EnYakinMiadId of the 2024-11 row.
                    var urunsonuc = result.GroupBy(x => x.secili_urun_id).Select(a => new MdlEsdegerMiad
                    {
                        UrunId = a.Key,
                        Esdeger = a.Select(x => x.esdeger).FirstOrDefault(),
                        EnYakinMiadId = a.Select(x => x.urun_id).FirstOrDefault(),
                        EnYakinMiadUrunMiad = a.Select(x => x.miad).FirstOrDefault().ToShortDateString()
                    }).ToList();
                    parameters = new ParameterBag();
                    // Each equivalent group is sent once, even when several products share it.
                    parameters.AddNewParameter("esgruplist", result.Select(x => x.esdeger).Distinct().ToList());
                    var dsResultFiyatlar = Executer.ExecuteSpReader("fun_select_mustahzar_fiyat_by_esgrup_list", parameters);
                    if (dsResultFiyatlar.HasValue)
                    {
                        var tmpUrunFiyatlar = MappingHelper.MapMultipleObjectToArray<TypeEsdegerUrunFiyat>(dsResultFiyatlar.FirstTable);
                        foreach (var item in tmpUrunFiyatlar)
                        {
                            // Profit uses the public price when it is positive and there is stock.
                            // Otherwise it uses the pharmacy price. Example: kamu 100, maliyet 60,
                            // stok 5 gives 40; kamu 0 and eczane 80 give 20.
                            decimal _karTutari = item.kamu_fiyat > 0 && item.stok_miktari > 0 ? item.kamu_fiyat - item.birim_maliyet : item.eczane_fiyat - item.birim_maliyet;
                            // ToList takes a snapshot, so the Remove and Add below do not break
                            // this loop.
                            foreach (var eskisi in urunsonuc.Where(x => x.Esdeger == item.esgrup).ToList())
                            {
                            // A price row replaces the current best only with positive cost, stock
                            // above zero and a strictly higher profit, so ties keep the earlier
                            // row.
                            if (eskisi.EnKarliEsdegerKarTutari < _karTutari && item.birim_maliyet > 0 && item.stok_miktari > 0)
                            {
                                eskisi.EnKarliEsdegerId = item.urun_id;
                                eskisi.EnKarliEsdegerKarTutari = _karTutari;
                                eskisi.EnDusukMaliyet = item.birim_maliyet;
                                eskisi.EnKarliEsdegerStok = item.stok_miktari;
                                // Removing and re-adding moves the updated result to the end of
                                // the list.
                                urunsonuc.Remove(eskisi);
                                urunsonuc.Add(eskisi);
                            }
                            }
                        }
                    }

                    response.ResultList = urunsonuc;

                    response.IsTransactionSuccess = true;

                }

            }
            catch (Exception)
            {

            }

            // After an exception, the response holds whatever ResultList was set so far, with
            // IsTransactionSuccess not set to true.
            return response;
        }
    }
}
