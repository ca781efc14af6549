/*
 * Searches hospital account records by optional filters through fun_cari_hastane_selectfiltered.
 * The request's hospital name, phone, hospital number, tax office and province are each added as a
 * parameter. The first result table is mapped into a list placed in hastaneList. A call that finds
 * nothing still counts as success, and any exception is reported as failure.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current.Filter;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System.Linq;

namespace RALSAREL.Business.Transactions.Commercial.Current.Hospital
{
    public class HospitalCurrentSelectFilteredTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as HastaneSelectFilteredRequest;
            var response = new HastaneSelectFilteredResponse();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag parameters = new ParameterBag();
                // With a null or mismatched request no filters are added, and the function is
                // called with an empty parameter bag.
                if (request != null)
                {
                    parameters.AddNewParameter("_hastaneadi", request.hastane_adi);
                    parameters.AddNewParameter("_tel1", request.tel1);
                    parameters.AddNewParameter("_hastaneno", request.hastane_no);

                    parameters.AddNewParameter("_vergi_dairesi_adi", request.vergi_dairesi);
                    parameters.AddNewParameter("_il", request.il);
                }

                ResultBag result = commandExecuter.ExecuteSpReader("fun_cari_hastane_selectfiltered", parameters);

                // With no rows, hastaneList is left as the response created it.
                if (result.HasValue)
                {
                    response.hastaneList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_hastane>(result.FirstTable).ToList();
                }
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
