/*
 * Lists the hospital account records that belong to a facility number. It calls
 * fun_cari_hastane_list_selectbytesisno with the request's tesisNo and maps the first result table
 * into hastane_bilgi, reusing an open executer when the request supplies one. An empty result
 * still counts as success; exceptions make it a failure.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Hospital
{
    public class HospitalCurrentSelectListByTesisNoTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Unlike the id-based transactions, this constant is already the full parameter name,
        /// underscore included, and is passed as is.
        /// </summary>
        private const string IdentifyColumnField = "_tesis_no";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as HospitalByTesisNoRequest;
            var response = new HospitalListByTesisNoResponse();
            // The request is read before the try, so it must be a HospitalByTesisNoRequest;
            // anything else throws to the caller.
            ICommandExecuter commandExecuter = request.OpenCommandExecuter == null ? RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true) : request.OpenCommandExecuter;

            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter(IdentifyColumnField, request.tesisNo);

                ResultBag result = commandExecuter.ExecuteSpReader("fun_cari_hastane_list_selectbytesisno", parameters);

                if (result.HasValue)
                {
                    response.hastane_bilgi = MappingHelper.MapMultipleObject<ralsarel_tbl_cari_hastane>(result.FirstTable);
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
