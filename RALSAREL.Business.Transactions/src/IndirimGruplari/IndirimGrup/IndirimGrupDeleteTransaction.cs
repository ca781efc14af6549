/*
 * Deletes one ralsarel_tbl_indirim_grup row by calling the fun_indirim_grup_delete database
 * function with the record's id. The id comes from one of two places: the id property of a
 * supplied entity, read through reflection, or the request's plain id field when no entity is
 * given. Any exception inside the try block is swallowed and reported only as IsTransactionSuccess
 * false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Reflection;

namespace RALSAREL.Business.Transactions.IndirimGruplari.IndirimGrup
{
    public class IndirimGrupDeleteTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// The property is read by reflection, and its name also forms the database parameter name.
        /// </summary>
        private const string IdentifyColumnField = "id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectDeleteRequest;
            var response = new ObjectDeleteResponse();
            ralsarel_tbl_indirim_grup DeleteItem;
            string DeleteItemId = string.Empty;
            PropertyInfo identityColumnProperty = null;

            // The executer is obtained before the try block, so a failure here reaches the caller
            // instead of being turned into a false result.
            var transactionExecuter = Data.DependencyController.Build.GetCommandExecuter(
               transactionMode: true);

            try
            {
                #region Delete Parameters Build

                if (request.DeleteItem != null)
                {
                    DeleteItem = request.DeleteItem as ralsarel_tbl_indirim_grup;
                    identityColumnProperty = DeleteItem.GetType().GetProperty(IdentifyColumnField);

                    // If the entity's id is null, DeleteItemId stays an empty string and that
                    // value is still sent.
                    if (identityColumnProperty.GetValue(DeleteItem, null) != null)
                        DeleteItemId = identityColumnProperty.GetValue(DeleteItem, null).ToString();
                }
                else if (request.id != 0)
                {
                    DeleteItem = new ralsarel_tbl_indirim_grup();
                    identityColumnProperty = DeleteItem.GetType().GetProperty(IdentifyColumnField);
                    DeleteItemId = request.id.ToString();

                }
                else
                {
                    // With neither an entity nor a nonzero id, identityColumnProperty stays null.
                    // Building the parameter below then throws, and the catch returns false.
                    response.IsTransactionSuccess = false;

                }

                #endregion

                ParameterBag queryParameters = new ParameterBag();
                // Example: id 42 gives the parameter _id with the string value "42".
                queryParameters.AddNewParameter("_" + identityColumnProperty.Name, DeleteItemId);

                transactionExecuter.ExecuteSpReader(
                    "fun_indirim_grup_delete",
                    queryParameters);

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
