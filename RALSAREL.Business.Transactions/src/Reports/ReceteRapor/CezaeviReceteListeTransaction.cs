/*
 * Fetches summary rows for a list of recete ids, choosing between two database functions by the
 * ReceteIlacBirlestir flag, and returns them ordered by islem_no. The response list is created
 * empty up front, so callers get an empty list rather than null when no data comes back or the
 * call fails before mapping. Exceptions are written through SystemHelpers.SaveExceptionLog before
 * success is set to false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Reports.ReceteRapor
{
    public class CezaeviReceteListeTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = (RequestMessage as CezaeviReceteListGetirRequest);
            var response = new CezaeviReceteListGetirResponse();
            response.CezaeviReceteOzetList = new List<typ_cezaevi_recete_ozet>();
            var ex = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                // A null or wrongly typed request throws on this read; the catch logs it and
                // reports failure.
                parameters.AddNewParameter("_recete_id_list", request.ReceteIdList);
                RALSAREL.Data.DBExecuter.DBBases.ResultBag dataSet = null;
                // When ReceteIlacBirlestir is true, the _ilac variant is called; both functions
                // take the same single _recete_id_list parameter.
                if (request.ReceteIlacBirlestir)
                    dataSet = ex.ExecuteSpReader("rpt_fun_cezaevi_liste_getir_ilac", parameters);
                else
                    dataSet = ex.ExecuteSpReader("rpt_fun_cezaevi_liste_getir", parameters);
                if (dataSet.HasValue)
                {
                    response.CezaeviReceteOzetList = MappingHelper.MapMultipleObject<typ_cezaevi_recete_ozet>(dataSet.FirstTable);
                    // Re-sorts the mapped rows by islem_no. OrderBy is stable, so rows that share
                    // an islem_no keep the order the database returned them in.
                    response.CezaeviReceteOzetList = response.CezaeviReceteOzetList.OrderBy(x => x.islem_no).ToList();
                }

                response.IsTransactionSuccess = true;

            }
            catch (Exception ex1)
            {
                SystemHelpers.SaveExceptionLog(ex1);
                response.IsTransactionSuccess = false;
            }
            return response;
        }

    }
}
