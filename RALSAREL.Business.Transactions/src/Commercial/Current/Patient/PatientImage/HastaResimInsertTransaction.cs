/*
 * Inserts a patient image row by building procedure parameters from the request's
 * ralsarel_tbl_hasta_resim with InsertParametersBuilder and running fun_hasta_resim_insert. When
 * present, the first cell of the returned table is taken as the new key and stored in the item's
 * resim_id. The item is then returned as InsertedItem.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient.PatientImage
{
    /// <summary>
    /// Transaction Class for hasta resim insert
    /// </summary>
    public class HastaResimInsertTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.PatientInformation;
        public override AuthenticationOperationType OperationType => AuthenticationOperationType.Insert;

        /// <summary>
        /// Method that returns result and executes the business transaction
        /// </summary>
        /// <param name="RequestMessage">Request message instance</param>
        /// <returns>Response message</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest tRequestMessage = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse tResponseMessage = new ObjectInsertResponse();

            // Precondition: RequestMessage must be an ObjectInsertRequest, since this dereference
            // sits outside the try block. An InsertItem of another type becomes null and is passed
            // on to the builder.
            ralsarel_tbl_hasta_resim tHastaResimItem = tRequestMessage.InsertItem as ralsarel_tbl_hasta_resim;
            var tCommandExecuter = Build.GetCommandExecuter();
            try
            {
                // Set sp parameters.
                var tSpParameters = InsertParametersBuilder.Build(tHastaResimItem);

                // Execute sp
                var tSqlResultBag = tCommandExecuter.ExecuteSpReader("fun_hasta_resim_insert", tSpParameters);
                tResponseMessage.IsTransactionSuccess = true;
                tResponseMessage.InsertedItem = tHastaResimItem;
                // InsertedItem is the request's own item, so writing resim_id updates the caller's
                // object as well; a returned 25 becomes resim_id 25. If reading or converting that
                // cell throws, the catch sets failure even though InsertedItem is already
                // assigned.
                if (tSqlResultBag.HasValue)
                {
                    ((ralsarel_tbl_hasta_resim)tResponseMessage.InsertedItem).resim_id = Convert.ToInt32(tSqlResultBag.FirstTable.Rows[0][0]);
                }
            }
            catch
            {
                tResponseMessage.IsTransactionSuccess = false;
            }

            return tResponseMessage;
        }
    }
}
