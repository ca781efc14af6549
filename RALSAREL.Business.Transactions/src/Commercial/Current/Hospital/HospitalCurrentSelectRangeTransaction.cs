/*
 * Returns one page of hospital account records through fun_cari_hastane_select_range. It passes
 * the request's StartRow and EndRow and maps the first result table into an array. Errors are
 * reported only through IsTransactionSuccess, with nothing logged.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Hospital
{
    public class HospitalCurrentSelectRangeTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectSelectRangeRequest;
            var response = new ObjectSelectRangeResponse();
            ralsarel_tbl_cari_hastane[] records = null;
            // The executer is obtained before the try, so a failure to get it is not turned into a
            // failed response.
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag parameters = new ParameterBag();
                // These parameter names carry no leading underscore, unlike those of the other
                // hospital calls. The bounds are passed as given, with no check that StartRow is
                // below EndRow.
                parameters.AddNewParameter("StartRow", request.StartRow);
                parameters.AddNewParameter("EndRow", request.EndRow);

                ResultBag result = commandExecuter.ExecuteSpReader("fun_cari_hastane_select_range", parameters);
                // Null is assigned first, so an empty range or an error returns
                // SelectedByRangeItem as null; IsTransactionSuccess tells the two apart.
                response.SelectedByRangeItem = records;
                if (result.HasValue)
                {
                    response.SelectedByRangeItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_hastane>(result.FirstTable);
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
