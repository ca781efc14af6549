/*
 * Turns a list of sold bundle components into per-bundle stock changes. The list is consumed from
 * the front: the first item's bundle definition is loaded, each product of that bundle is paired
 * with one unused item of the same bundle and product, and a complete set adds a quantity quotient
 * to a per-bundle total, while an incomplete set drops the leading item and frees the others. Once
 * the list is empty, one stock update per bundle is written, negated when updateTipi is 2. The
 * request's list and its used flags are changed in place.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Ticari.Satis.Kofre
{
    public class KofreUpdateStokTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.mobile_servicestock;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.update;
            }
        }

        private const string pKofreId = "_kofre_id";


        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            KofreStokUpdateRequest kofreStokUpdateRequest = RequestMessage as KofreStokUpdateRequest;
            KofreStokUpdateResponse kofreStokUpdateResponse = new KofreStokUpdateResponse();
            // A caller-supplied executer is used for the stock writes below; otherwise a new one
            // is built.
            var iCommandExecuter = kofreStokUpdateRequest?.OpenCommandExecuter ?? RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                // Bundle id to total number of bundles to post, summed over every complete set
                // found.
                Dictionary<int, int> adedList = new Dictionary<int, int>();
                // Bundle id to the quotient from the latest matched product; it is kept across
                // passes of the while loop.
                Dictionary<int, int> kofreAdetList = new Dictionary<int, int>();
                var complatedList = new List<KofreUrun>();

                // A request of another type makes this condition throw, and the catch turns that
                // into a failed response.
                while (kofreStokUpdateRequest.kofreUrunList != null && kofreStokUpdateRequest.kofreUrunList.Count > 0)
                {
                    // kofre güncellemek için 1kereye mah 1 aded request göndermek yetiyor
                    var selectKofre = new KofreWithUrunSelectTransaction();
                    var kofreSelectRequest = new KofreUrunSelectRequest()
                    {
                        Header = kofreStokUpdateRequest.Header
                    };
                    // The bundle examined in each pass is the one named by the first remaining
                    // item.
                    kofreSelectRequest.KofreId = kofreStokUpdateRequest.kofreUrunList[0].kofreId;
                    var kofreSelectResponse = selectKofre.ExecuteTransaction(kofreSelectRequest) as KofreUrunSelectResponse;
                    var breaked = false;

                    // Each product defined for the bundle must find its own unused request item
                    // for the set to count as complete.
                    for (int j = 0; j < kofreSelectResponse.KofreUrunList.Count(); j++)
                    {
                        var founded = false;
                        for (int i = 0; i < kofreStokUpdateRequest.kofreUrunList.Count; i++)
                        {
                            // Items already claimed in this pass are skipped, so duplicate items
                            // for the same product are consumed one per set.
                            if (kofreStokUpdateRequest.kofreUrunList[i].used == false)
                            {
                                if (kofreStokUpdateRequest.kofreUrunList[i].kofreId == kofreSelectResponse.KofreUrunList[j].kofre_id
                                       && kofreStokUpdateRequest.kofreUrunList[i].urunId == kofreSelectResponse.KofreUrunList[j].urun_id)
                                {
                                    kofreStokUpdateRequest.kofreUrunList[i].used = true;
                                    founded = true;

                                    // eğer 0 geldi ise, 0 kere edicez, döngü engellendi
                                    if (kofreSelectResponse.KofreUrunList[j].urun_adet == 0)
                                        break;

                                    // Integer division, overwritten by each matched product, so
                                    // the last product with a non-zero count decides. Example:
                                    // product 10 needs 2 and product 11 needs 3; items with adet 4
                                    // and 9 give 2 then 3, so 3 is stored; adet 5 for product 10
                                    // alone would give 2.
                                    kofreAdetList[kofreStokUpdateRequest.kofreUrunList[i].kofreId] =
                                        kofreStokUpdateRequest.kofreUrunList[i].adet / kofreSelectResponse.KofreUrunList[j].urun_adet;
                                    break;
                                }
                            }
                        }
                        // eğer hiç bulmadı ise, kofreAdetList -> 0 elemanlı olacak. kufrenin edilmemesine sebep olur
                        // bu durumda, 1. eleman silinir, while ile yeniden denetleme yapılır
                        if (!founded)
                        {
                            // Removing the item that chose this bundle makes the next pass start
                            // from the following item; the partial claims are released further
                            // down.
                            kofreStokUpdateRequest.kofreUrunList.RemoveAt(0);
                            breaked = true;
                            break;
                        }
                    }

                    // Reached only when every product of the bundle found a matching item in this
                    // pass.
                    if (!breaked)
                    {
                        // A repeated complete set of the same bundle adds its computed quotient
                        // to the existing count.
                        if (adedList.Keys.Contains(kofreStokUpdateRequest.kofreUrunList[0].kofreId))
                        {
                            adedList[kofreStokUpdateRequest.kofreUrunList[0].kofreId] += kofreAdetList[kofreStokUpdateRequest.kofreUrunList[0].kofreId];
                        }
                        else
                        {
                            var val = kofreAdetList[kofreStokUpdateRequest.kofreUrunList[0].kofreId];
                            adedList.Add(kofreStokUpdateRequest.kofreUrunList[0].kofreId, val);
                        }

                        // Only items claimed in this pass are removed; items for other bundles and
                        // extra copies stay for later passes.
                        kofreStokUpdateRequest.kofreUrunList.RemoveAll(item => item.used == true);
                    }
                    // eğer hiç bulunmadı ise, tüm kütüde kullanılmadı diye işaretlenir
                    else
                    {
                        // Partial claims from the failed pass are cleared so those items can be
                        // matched again.
                        foreach (var item in kofreStokUpdateRequest.kofreUrunList)
                        {
                            item.used = false;
                        }
                    }

                }

                // One stored function call per bundle id, carrying the total accumulated above.
                foreach (var item in adedList)
                {
                    var updateKofreParameters = new ParameterBag();
                    updateKofreParameters.AddNewParameter("_id", item.Key);
                    var adet = item.Value;
                    // With updateTipi 2 the amount is negated, so a total of 3 is posted as -3;
                    // any other value posts it as positive.
                    if (kofreStokUpdateRequest.updateTipi == 2)
                        adet = adet * -1;
                    updateKofreParameters.AddNewParameter("_miktar", adet);
                    // Each call writes separately. If a later call throws, earlier stock updates
                    // remain (unless they run in the caller's open transaction) and the response
                    // still reports failure.
                    iCommandExecuter.ExecuteSpReader("fun_kofre_stok_update", updateKofreParameters);
                }

                kofreStokUpdateResponse.IsTransactionSuccess = true;
            }
            catch
            {
                // No exception detail is kept; only the flag reports failure.
                kofreStokUpdateResponse.IsTransactionSuccess = false;
            }

            return kofreStokUpdateResponse;
        }
    }
}
