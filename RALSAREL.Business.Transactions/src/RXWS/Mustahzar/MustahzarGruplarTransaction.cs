/*
 * Reads group names for two independent codes through two database functions run in order on one
 * executor. fun_mustahzar_atc_grup_select returns the ATC group, and fun_mustahzar_fmg_grup_select
 * returns the groups for the Olcu value. Each result is filled only when its query returns data,
 * and the response is marked successful even if one or both are empty. An exception swallows the
 * error and leaves IsTransactionSuccess not set true here.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.RXWS.Mustahzar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Entegration.RXWSEntegration.RXWS;

namespace RALSAREL.Business.Transactions.RXWS.Mustahzar
{
    public class MustahzarGruplarTransaction:BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as MustahzarGruplarRequest;
            var result = new MustahzarGruplarResponse();
            var executer = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_atc", request.AtcKod);
                var execResult = executer.ExecuteSpReader("fun_mustahzar_atc_grup_select", parameterBag);
                if (execResult.HasValue)
                {
                    // Only the first row is mapped; any further rows are ignored.
                    result.Atc = execResult.FirstTable.Rows[0].MapSingleObject<GrupDuzeyAd>();
                }

                // A fresh bag keeps the _atc parameter from being sent to the second function.
                parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_olcu", request.Olcu);
                execResult = executer.ExecuteSpReader("fun_mustahzar_fmg_grup_select", parameterBag);
                if (execResult.HasValue)
                {
                    // Unlike Atc, every row is mapped, into an array.
                    result.Fmg = execResult.FirstTable.MapMultipleObjectToArray<GrupDuzeyAd>();
                }

                result.IsTransactionSuccess = true;
            }
            catch
            {
                
            }

            return result;
        }
    }
}
