/*
 * Turns the requested card type into text, sends it as the single "_cari_tipi" parameter to the
 * "fun_cari_select" database function, and maps the rows of the first result table into CariItem
 * objects on the response. Any exception is caught and reported as a failed response rather than
 * rethrown, including one caused by a missing request.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    /// <summary>
    /// Lists trading accounts of one card type, passed to the database function as text.
    /// </summary>
    public class CurrentInformationListTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Used as the parameter name as it stands, unlike the lookups that build "_" plus a
        /// property name.
        /// </summary>
        private const string IdentifyColumnField = "_cari_tipi";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            CurrentInformationListRequest request = RequestMessage as CurrentInformationListRequest;
            CurrentInformationListResponse response = new CurrentInformationListResponse();
            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            string inValue = string.Empty;
            try
            {

                // If the request is null or of another type, the as-cast gives null, this line
                // throws, and the catch reports failure.
                inValue = request.cariKartTipi.ToString();

                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter(IdentifyColumnField, inValue);
                RALSAREL.Data.DBExecuter.DBBases.ResultBag result = executer.ExecuteSpReader("fun_cari_select", parameters);

                // Success is set only when rows come back, so an empty result leaves
                // IsTransactionSuccess at its default.
                if (result.HasValue)
                {
                    response.IsTransactionSuccess = true;

                    // AllCurrents is assigned only in this branch, so with no rows it keeps its
                    // default.
                    response.AllCurrents = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.Product.CariItem>(result.FirstTable);
                  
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
