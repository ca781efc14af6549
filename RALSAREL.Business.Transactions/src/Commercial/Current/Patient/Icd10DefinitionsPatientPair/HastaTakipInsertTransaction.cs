/*
 * Inserts a patient follow-up record through fun_hasta_takip_insert, with parameters built from
 * the object by InsertParametersBuilder. The new id returned by the function is written back onto
 * the same object. Authorization is declared as INSERT under HS_PARAMETRE_AYARLARI.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient.Icd10DefinitionsPatientPair
{
    public class HastaTakipInsertTransaction : BaseBusinessTransaction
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
                return AuthenticationOperationType.INSERT;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest request = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();
            // This is read before the try block, so a message that is not an ObjectInsertRequest
            // throws to the caller here.
            ralsarel_tbl_hasta_takip InsertObject = request.InsertItem as ralsarel_tbl_hasta_takip;

            var Executor = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag parameterBag = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build(InsertObject);
                var insert = Executor.ExecuteSpReader("fun_hasta_takip_insert", parameterBag);
                // The response carries the caller's own instance, so the id assignment below is
                // also visible through the request's InsertItem.
                response.InsertedItem = InsertObject;

                // Success is set only when the function returns a row; otherwise the flag keeps
                // its initial value and InsertedItem keeps its original id.
                if (insert.HasValue)
                {
                    // Row 0, column 0 is taken as the generated id. If Convert.ToInt32 throws
                    // after the flag was set true, the catch turns it back to false.
                    response.IsTransactionSuccess = true;
                    (response.InsertedItem as ralsarel_tbl_hasta_takip).id = Convert.ToInt32(insert.FirstTable.Rows[0][0]);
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
