/*
 * Searches warehouse current accounts by name, phone, email, tax office and province through
 * fun_cari_depo_selectfiltered and returns the matches as a list of ralsarel_tbl_cari_depo. Each
 * of the five filters is passed straight from the request as its own parameter, with no trimming
 * or null handling in this method.
 */
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current.Filter;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Current.Warehouse
{
    public class WarehouseCurrentSelectFilteredTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            DepoSelectFilteredRequest request = RequestMessage as DepoSelectFilteredRequest;
            DepoSelectFilteredResponse response = new DepoSelectFilteredResponse();
            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameters = new ParameterBag();

                // With a null or other-type request, no parameters are added and the function is
                // called with an empty bag.
                if (request != null)
                {
                    parameters.AddNewParameter("_depoadi", request.depo_adi);
                    parameters.AddNewParameter("_tel1", request.tel1);
                    parameters.AddNewParameter("_eposta", request.eposta);
                    parameters.AddNewParameter("_vergidaireadi", request.vergi_dairesi);
                    parameters.AddNewParameter("_il", request.il);
                }

                RALSAREL.Data.DBExecuter.DBBases.ResultBag result = executer.ExecuteSpReader("fun_cari_depo_selectfiltered",parameters);
                if (result.HasValue)
                {
                    // With no rows, depoList stays at its default; IsTransactionSuccess tells an
                    // empty result from a failure.
                    response.depoList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_depo>(result.FirstTable).ToList();
                }
                // Reached only when neither the call nor the mapping threw.
                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
