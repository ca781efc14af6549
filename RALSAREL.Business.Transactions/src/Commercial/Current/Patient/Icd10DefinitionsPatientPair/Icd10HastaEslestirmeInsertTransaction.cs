/*
 * Inserts one ICD-10/patient pairing by passing the request's item to InsertParametersBuilder and
 * the resulting parameters to the fun_icd10_hasta_eslestirme_insert procedure. When the procedure
 * returns a value, its first cell is read as the new key and written back into the item's id. The
 * same item is then returned as InsertedItem. Exceptions in the try block produce
 * IsTransactionSuccess = false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient.Icd10DefinitionsPatientPair
{
    /// <summary>
    /// Transaction Class for icd10 hasta eslestirme insert
    /// </summary>
    public class Icd10HastaEslestirmeInsertTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.HS_PARAMETRE_AYARLARI;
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

            // Precondition: RequestMessage must be an ObjectInsertRequest, because this
            // dereference runs before the try block and a null request would throw out of the
            // method.
            ralsarel_tbl_icd10_hasta_eslestirme tICD10HastaEslestirmeItem = tRequestMessage.InsertItem as ralsarel_tbl_icd10_hasta_eslestirme;
            var tCommandExecuter = Build.GetCommandExecuter();
            try
            {
                // Set sp parameters.
                var tSpParameters = InsertParametersBuilder.Build(tICD10HastaEslestirmeItem);

                // Execute sp
                var tSqlResultBag = tCommandExecuter.ExecuteSpReader("fun_icd10_hasta_eslestirme_insert", tSpParameters);
                tResponseMessage.IsTransactionSuccess = true;
                // InsertedItem refers to the same object as the request's InsertItem, so the id
                // assigned below is also visible on the caller's item.
                tResponseMessage.InsertedItem = tICD10HastaEslestirmeItem;
                // The new key is the first column of the first row; a returned 17 makes the item's
                // id 17. Success is already true here, but if the Rows[0] access or the conversion
                // throws, the catch sets it to false while InsertedItem stays assigned.
                if (tSqlResultBag.HasValue)
                {
                    ((ralsarel_tbl_icd10_hasta_eslestirme)tResponseMessage.InsertedItem).id = Convert.ToInt32(tSqlResultBag.FirstTable.Rows[0][0]);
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
