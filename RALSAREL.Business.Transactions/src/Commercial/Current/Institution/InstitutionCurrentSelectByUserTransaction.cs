/*
 * Lists the institution records tied to a user through fun_cari_kurum_select_by_user, passing the
 * request's id as "_user_id". Matching rows are returned as an array in SelectedByIdItem; with no
 * rows the item is a single blank record instead.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Institution
{
    public class InstitutionCurrentSelectByUserTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectSelectByIdRequest;
            var response = new ObjectSelectByIdResponse();
            ralsarel_tbl_cari_kurum selectedRecord = new ralsarel_tbl_cari_kurum();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            string columnFieldValue = string.Empty;

            try
            {
                ParameterBag parameters = new ParameterBag();
                // Unlike the id lookups, the id is passed as it is rather than converted to a
                // string.
                parameters.AddNewParameter("_user_id", request.id);
                ResultBag result = commandExecuter.ExecuteSpReader("fun_cari_kurum_select_by_user", parameters);

                response.SelectedByIdItem = selectedRecord;
                // IsTransactionSuccess is set true only when rows come back. An empty result and
                // any exception both leave it as the response was created, and exceptions are
                // swallowed without logging.
                if (result.HasValue)
                {
                    // SelectedByIdItem can therefore hold either an array or one record, so
                    // callers must check its type.
                    response.SelectedByIdItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_kurum>(result.FirstTable);
                    response.IsTransactionSuccess = true;
                }
            }
            catch
            {
            }

            return response;
        }
    }
}
