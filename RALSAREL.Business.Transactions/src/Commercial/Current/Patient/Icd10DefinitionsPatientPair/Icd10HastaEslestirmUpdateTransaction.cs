/*
 * Updates an ICD-10 patient pairing record through fun_icd10_hasta_eslestirme_update, with
 * parameters built from the object by UpdateParametersBuilder, and returns the same object as the
 * updated item. The transaction declares UPDATE under HS_PARAMETRE_AYARLARI.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient.Icd10DefinitionsPatientPair
{
    public class Icd10HastaEslestirmUpdateTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.HS_PARAMETRE_AYARLARI;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.UPDATE;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectUpdateRequest request = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse response = new ObjectUpdateResponse();
            // This is read before the try block, so a message that is not an ObjectUpdateRequest
            // throws to the caller. An UpdateItem of another type becomes null and is handed to
            // the builder.
            ralsarel_tbl_icd10_hasta_eslestirme UpdateObject = request.UpdateItem as ralsarel_tbl_icd10_hasta_eslestirme;

            var Executor = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag parameterBag = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build(UpdateObject);
                // The function's result is discarded, so success only means the call ran without
                // throwing, not that a row changed.
                Executor.ExecuteSpReader("fun_icd10_hasta_eslestirme_update", parameterBag);
                response.IsTransactionSuccess = true;
                // UpdatedItem is the caller's instance as sent, not a fresh read from the
                // database.
                response.UpdatedItem = UpdateObject;
            }
            catch
            {

                response.IsTransactionSuccess = false;
            }

            return response;
        }
        
    }
}
