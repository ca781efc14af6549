/*
 * Sends the requested id to fun_cari_hareket_selectbyid and maps the first row of the first table
 * to a ralsarel_tbl_cari_hareket_v2 in SelectedByIdItem. When no rows come back,
 * IsTransactionSuccess is never set to true and keeps the value the response starts with. An
 * exception also leaves the flag false, so the flag alone does not tell a missing entry from an
 * error.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    /// <summary>
    /// Reads one account entry by id; success is reported only when a row is found.
    /// </summary>
    public class CariHareketSelectByIdTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// This must match the id parameter name of the database function.
        /// </summary>
        private const string IdentifyColumnField = "_id";


        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest TransactionRequestMessage = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse TransactionResponseMessage = new ObjectSelectByIdResponse();

            try
            {
                // Unlike some sibling transactions, the executer is obtained inside the try, so a
                // failure to build it is reported through the flag rather than thrown.
                Data.DBExecuter.Interfaces.ICommandExecuter CurrentExecuter =
                    RALSAREL.Data.DependencyController.Build.GetCommandExecuter();


                ParameterBag CurrentParameters = new ParameterBag();
                CurrentParameters.AddNewParameter(IdentifyColumnField, TransactionRequestMessage.id);

                Data.DBExecuter.DBBases.ResultBag CurrentResult =
                    CurrentExecuter.ExecuteSpReader("fun_cari_hareket_selectbyid", CurrentParameters);

                if (CurrentResult.HasValue)
                {
                    // Only the first row is mapped, so the id is expected to identify a single
                    // entry.
                    TransactionResponseMessage.SelectedByIdItem =
                        MappingHelper.MapSingleObject<ralsarel_tbl_cari_hareket_v2>(CurrentResult.FirstTable.Rows[0]);
                    TransactionResponseMessage.IsTransactionSuccess = true;
                }
            }
            catch
            {
                TransactionResponseMessage.IsTransactionSuccess = false;
            }

            return TransactionResponseMessage;
        }
    }
}
