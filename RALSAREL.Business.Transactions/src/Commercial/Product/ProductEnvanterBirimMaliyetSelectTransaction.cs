/*
 * Reads the unit-cost inventory report row for one product id through
 * rpt_fun_envanter_birim_maliyet_select and returns it as a single ralsarel_rpt_envanter_takip.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class ProductEnvanterBirimMaliyetSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            var urun_id = request.id;
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
              
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_urun_id", urun_id, false);

                

                Data.DBExecuter.DBBases.ResultBag dbResult = commandExecuter.ExecuteSpReader("rpt_fun_envanter_birim_maliyet_select", parameterBag);

                // Success is set before the result is checked. An empty result therefore still
                // reports success with SelectedByIdItem left unset, and only a thrown exception
                // reports failure.
                response.IsTransactionSuccess = true;
                if (dbResult.HasValue)
                {
                    // Only the first row is mapped; any further rows the procedure returns are
                    // ignored.
                    response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_rpt_envanter_takip>(dbResult.FirstTable.Rows[0]);
                }
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
