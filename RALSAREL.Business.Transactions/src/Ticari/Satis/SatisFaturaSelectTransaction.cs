/*
 * Loads a single sales prescription record for the request's FaturaId through
 * fun_satis_recete_select and returns it in the response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisFaturaSelectTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// This is the parameter name that the database function expects for the invoice id.
        /// </summary>
        const string fatura_id = "_fatura_id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SatisFaturaSelectRequest PageRequestMessage = RequestMessage as SatisFaturaSelectRequest;
            SatisFaturaSelectResponse Response = new SatisFaturaSelectResponse();

            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag Bag = new ParameterBag();
                Bag.AddNewParameter(fatura_id, PageRequestMessage.FaturaId);

                var Result = executer.ExecuteSpReader("fun_satis_recete_select", Bag);

                // When no value comes back, SatisRecete and IsTransactionSuccess keep the
                // response's defaults.
                if (Result.HasValue)
                {
                    // Only the first row is mapped; any further rows are ignored.
                    ralsarel_tbl_satis_recete SatisRecete = MappingHelper.MapSingleObject<ralsarel_tbl_satis_recete>(Result.FirstTable.Rows[0]);

                    Response.SatisRecete = SatisRecete;

                    Response.IsTransactionSuccess = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a null request from the as-cast, yields false without
                // being logged.
                Response.IsTransactionSuccess = false;
            }

            return Response;
        }
    }
}
