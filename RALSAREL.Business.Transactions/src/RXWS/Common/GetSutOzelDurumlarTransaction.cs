/*
 * Queries special-status items through GetSutSorgula for the request's Request value and returns
 * them, while also keeping two shared static lists filled. Before the query, it loads
 * AntibiyotikUrunler.UrunIdList from the database, and later calls retry that load while the list
 * is still null or empty. After the query, it merges the returned items into
 * SutOzelDurumUrunler.OzelUrunList. InitSutOzelDurumlarTransaction later sends that merged list to
 * the database.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.RXWS.Common;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Entegration.RXWSEntegration.Common;
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.RXWS.Common
{
    public class GetSutOzelDurumlarTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Static, so one lock object covers every instance and concurrent calls cannot interleave
        /// their AddRange and Distinct steps on the shared list.
        /// </summary>
        private static readonly object OzelUrunListLock = new object();

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var response = new GetSutOzelDurumlarResponse();

            try
            {
                if (AntibiyotikUrunler.UrunIdList == null || AntibiyotikUrunler.UrunIdList.Count == 0)
                {
                    try
                    {
                        var db = Data.DependencyController.Build.GetCommandExecuter();
                        var resultBag = db.ExecuteSpReader("fun_mustahzar_antibiyotik_select_id_list");
                        // The list is replaced before it is filled. An empty database result
                        // leaves it empty, so the next call queries again.
                        AntibiyotikUrunler.UrunIdList = new List<int>();
                        if (resultBag.HasValue)
                        {
                            foreach (System.Data.DataRow row in resultBag.FirstTable.Rows)
                            {
                                // The first column must hold an int. A row that fails this cast
                                // stops the loop and keeps the ids added so far, and a non-empty
                                // list is not reloaded.
                                AntibiyotikUrunler.UrunIdList.Add((int) row[0]);
                            }
                        }
                        else
                        {
                            SystemHelpers.SaveLogs("OzelDurumlarAntibiyotik Ürünler Gelmedi", "");
                        }
                    }
                    catch (Exception ex1)
                    {
                        // Load failures are only logged, so the SUT query below still runs.
                        SystemHelpers.SaveExceptionLog(ex1, "OzelDurumlarAntibiyotik");
                    }
                }

                var result = GetSutSorgula.ExecuteTransaction(((GetSutOzelDurumlarRequest)RequestMessage).Request);

                if (result != null)
                {
                    response.OzelUrunList = result.sut_sorgulaResult.yanit;
                }
                else
                {
                    // A null result gives an empty list, so the merge below always receives a list
                    // from this branch.
                    response.OzelUrunList = new List<ml_sonuc>();
                }

                // Results build up in the shared static list across calls, which is what
                // InitSutOzelDurumlarTransaction later reads; the first call starts it.
                lock (OzelUrunListLock)
                {
                    SutOzelDurumUrunler.OzelUrunList = SutOzelDurumUrunler.OzelUrunList ?? new List<ml_sonuc>();
                    SutOzelDurumUrunler.OzelUrunList.AddRange(response.OzelUrunList ?? new List<ml_sonuc>());
                    // Distinct relies on whatever equality ml_sonuc defines.
                    SutOzelDurumUrunler.OzelUrunList = SutOzelDurumUrunler.OzelUrunList.Distinct().ToList();
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
