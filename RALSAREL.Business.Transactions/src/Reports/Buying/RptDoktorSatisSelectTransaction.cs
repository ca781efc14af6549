/*
 * Runs the filtered listing fun_doktor_satis_liste_select_filtered with the request's doktor_id,
 * hasta_id, start and end dates and urun_id, and maps every row of its first result table into the
 * response's SatisList. Failures are not thrown to the caller; they show up only as
 * IsTransactionSuccess being false.
 */
#region USING REGION


using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Selling.Reports;
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;
using System.Linq;

#endregion USING REGION

namespace RALSAREL.Business.Transactions.Reports.Buying
{
    public class RptDoktorSatisSelectTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            // If RequestMessage is not an RptDoktorSatisSelectRequest, the as-cast yields null,
            // the first property read inside the try throws, and the catch returns a response
            // marked as failed.
            var Request = RequestMessage as RptDoktorSatisSelectRequest;
            var Response = new RptDoktorSatisSelectResponse();
            ICommandExecuter commandExecuter = Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();

                parameterBag.AddNewParameter("_doktor_id", Request.doktor_id);
                parameterBag.AddNewParameter("_hasta_id", Request.hasta_id);
                parameterBag.AddNewParameter("_start_date", Request.baslangic_tarihi);
                parameterBag.AddNewParameter("_end_date", Request.bitis_tarihi);
                parameterBag.AddNewParameter("_urun_id", Request.urun_id);

                RALSAREL.Data.DBExecuter.DBBases.ResultBag resultBag = commandExecuter.ExecuteSpReader("fun_doktor_satis_liste_select_filtered", parameterBag);

                // With no result, SatisList keeps whatever value the response type starts with,
                // yet the transaction is still marked successful below.
                if (resultBag.HasValue)
                {
                    Response.SatisList = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_doktor_satis_liste>(resultBag.FirstTable).ToList();
                }
                Response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // The exception is not logged here, so callers see only the false flag.
                Response.IsTransactionSuccess = false;
            }


            return Response;
        }
    }
}
