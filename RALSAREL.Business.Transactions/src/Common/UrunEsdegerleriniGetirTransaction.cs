/*
 * Finds products related to a given product in one of four ways chosen by request.Esdegerlik.
 * Three ways call a stored routine that yields related product IDs, which are resolved to static
 * product data through UrunlerSelector.UrunByIdListe. The EtkenMadde way asks the RXWS integration
 * for the product's active ingredients, then for the products of each ingredient. An exception
 * gives an unsuccessful response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Entegration.RXWSEntegration.EtkinMadde;
using RALSAREL.Entegration.RXWSEntegration.Mustahzar;
using RALSAREL.Entegration.RXWSEntegration.RXWS;

namespace RALSAREL.Business.Transactions.Common
{
    public class UrunEsdegerleriniGetirTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            UrunEsdegerleriniGetirRequest request = RequestMessage as UrunEsdegerleriniGetirRequest;
            UrunEsdegerleriniGetirResponse response = new UrunEsdegerleriniGetirResponse();
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_urun_id", request.UrunId);
                var esdegerList = new List<int>();
                // Starting from an empty ResultBag gives the shared code below something to test
                // when no routine is called, as with an unmatched Esdegerlik value.
                var result = new Data.DBExecuter.DBBases.ResultBag();
                switch (request.Esdegerlik)
                {
                    case EsdegerlikTipi.Esdeger:
                        result = executer.ExecuteSpReader("fun_mustahzar_temel_get_esdeger_list", parameters);
                        break;
                    case EsdegerlikTipi.EtkenMadde:
                        // Here remote calls replace the database: one for the ingredient list,
                        // then one more per ingredient code.
                        var etkinMaddeMustahzarList = GetMustahzarEtkinMaddeler.ExecuteTransaction(request.UrunId);
                        var etkinMaddeMustahzars = new List<ralsarel_view_mustahzar_static_data>();
                        if (etkinMaddeMustahzarList != null && etkinMaddeMustahzarList.yanit != null && etkinMaddeMustahzarList.yanit.etkin != null && etkinMaddeMustahzarList.yanit.etkin.Count() > 0)
                        {
                            foreach (mustahzar_em mst in etkinMaddeMustahzarList.yanit.etkin)
                            {
                                var em = GetEtkinMaddeMustahzarlarBarkod.ExecuteTransaction(mst.kod);
                                if(em.yanit != null && em.yanit != null && em.yanit.Count > 0)
                                {
                                    // The ambalaj values of the returned items are passed to
                                    // UrunByIdListe with the same extra arguments as the shared
                                    // path below. Products found for several ingredients are
                                    // appended each time, so one product can appear more than
                                    // once.
                                    var products = RALSAREL.Common.StaticData.CariSelect.UrunlerSelector.UrunByIdListe(em.yanit.Select(x => x.ambalaj).ToList(), 0, null,false).UrunListe;
                                    if (products.Any())
                                    {

                                        etkinMaddeMustahzars.AddRange(products);

                                    }

                                }

                            }

                            // Returning here skips the shared ID path. When no ingredients come
                            // back, the break below falls through to that path with the unfilled
                            // result.
                            response.MustahzarList = etkinMaddeMustahzars.ToArray();
                            response.IsTransactionSuccess = true;
                            return response;
                        }
                        break;
                    case EsdegerlikTipi.ATCGrup:
                        result = executer.ExecuteSpReader("fun_mustahzar_temel_get_atc_list", parameters);
                        break;
                    case EsdegerlikTipi.FMGGrup:
                        result = executer.ExecuteSpReader("fun_mustahzar_temel_get_fmg_list", parameters);
                        break;
                }
                if (result.HasValue)
                {
                    for (int i = 0; i < result.FirstTable.Rows.Count; i++)
                    {
                        // Convert.ToInt32 throws on a NULL ID, which sends the whole call to the
                        // catch.
                        esdegerList.Add(Convert.ToInt32(result.FirstTable.Rows[i][0]));
                    }

                }

                // The selector is called only when IDs were collected; otherwise an empty array is
                // returned rather than null.
                if (esdegerList.Any())
                {
                    var products = RALSAREL.Common.StaticData.CariSelect.UrunlerSelector.UrunByIdListe(esdegerList, 0, null, false).UrunListe;
                    response.MustahzarList = products;

                }
                else
                {
                    response.MustahzarList = new ralsarel_view_mustahzar_static_data[] { };
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
