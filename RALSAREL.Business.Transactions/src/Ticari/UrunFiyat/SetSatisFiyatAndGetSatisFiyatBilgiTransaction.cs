/*
 * Works out selling prices for a list of products. Each product id with an icsel barcode mapping
 * is first replaced by its icsel_urun_id. The ids in UrunlerConstant.MaliyetEtkiEdenUrunler are
 * then dropped, and the remaining list goes to fun_satis_fiyati_belirle. Each returned row's
 * GecerliSatisFiyati is filled from its new price, optionally only for rows whose price changes.
 */
using System;
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Constants;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Ticari.UrunFiyat
{
    public class SetSatisFiyatAndGetSatisFiyatBilgiTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            GetSellingPriceInfoRequest request = requestMessage as GetSellingPriceInfoRequest;
            GetSellingPriceInfoResponse response = new GetSellingPriceInfoResponse();
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                // A null request, as from a message of another type, skips all work and returns
                // the new response with success not set.
                if (request != null)
                {
                    List<int> urunIdList = request.UrunIdList;

                    var parameterBagNew = new ParameterBag();
                    // The mapping lookup receives the request's original id list.
                    parameterBagNew.AddNewParameter("_urun_id_list", request.UrunIdList);
                    var execResultNew = commandExecuter.ExecuteSpReader("fun_icsel_urun_selectbyurunid_list", parameterBagNew);
                    if (execResultNew.HasValue)
                    {
                        List<ralsarel_tbl_icsel_barkod> dissalList = MappingHelper.MapMultipleObject<ralsarel_tbl_icsel_barkod>(execResultNew.FirstTable);
                        if (dissalList != null && dissalList.Count > 0)
                        {
                            // Example: ids [5, 7] with one mapping row from urun_id 7 to
                            // icsel_urun_id 9 become [5, 9]. Mapped ids are removed, their targets
                            // appended, and the list deduplicated so a target already present is
                            // not sent twice.
                            List<int> dissalUrunler = dissalList.Select(ex => ex.urun_id).Distinct().ToList();

                            urunIdList = urunIdList.Where(ex => !dissalUrunler.Contains(ex)).ToList();
                            List<int> icSelUrunID = dissalList.Select(ex => ex.icsel_urun_id).Distinct().ToList();

                            urunIdList.AddRange(icSelUrunID);

                            urunIdList = urunIdList.Select(ex => ex).Distinct().ToList();
                        }
                    }

                    var maliyetEtkiEdenUrunlerToRemove = UrunlerConstant.MaliyetEtkiEdenUrunler.ToList();
                    // These ids are removed after the substitution, so a mapping target that
                    // belongs to this set is dropped as well.
                    foreach (var maliyetEtkiEdenUrun in maliyetEtkiEdenUrunlerToRemove)
                    {
                        urunIdList.Remove(maliyetEtkiEdenUrun);
                    }

                    var parameterBag = new ParameterBag();
                    parameterBag.AddNewParameter("_id_list", urunIdList);
                    var execResult = commandExecuter.ExecuteSpReader("fun_satis_fiyati_belirle", parameterBag);
                    // Success is marked once the pricing call returns, whether or not it yields
                    // rows.
                    response.IsTransactionSuccess = true;
                    if (execResult.HasValue)
                    {
                        response.FiyatBelirlemeBilgisi = MappingHelper.MapMultipleObjectToArray<SatisFiyatiBelirlemeBilgisi>(execResult.FirstTable);
                        if (response.FiyatBelirlemeBilgisi != null && response.FiyatBelirlemeBilgisi.Any())
                        {
                            foreach (var item in response.FiyatBelirlemeBilgisi)
                            {
                                // With FiyatiDegisenleriDondur off, every row gets
                                // GecerliSatisFiyati. With it on, only rows whose current and new
                                // prices differ get it: 10 and 12 sets 12, while 10 and 10 leaves
                                // it unset.
                                if (!request.FiyatiDegisenleriDondur || item.mevcut_satis_fiyati != item.yeni_satis_fiyati)
                                    item.GecerliSatisFiyati = item.yeni_satis_fiyati;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("[SetSatisFiyatAndGetSatisFiyatBilgiTransaction] hata oluştu.", ex);
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
