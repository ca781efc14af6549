/*
 * Updates one patient-to-diagnosis-group link. The request's UpdateItem is cast to the link
 * entity, turned into parameters by the shared update builder, sent to the link update database
 * function, and echoed back as the updated item. The function and operation overrides declare the
 * same permission pair used by the link insert and delete transactions. Any exception while
 * building or executing reports failure.
 */
using System;
using RALSAREL.Business.Transactions;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Objects;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using System.Dynamic;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Commercial.Current.PatientDiagnosticGroupPair
{
    /// <summary>
    /// Updates one patient-to-diagnosis-group link, guarded by the diagnosis code list matching
    /// operation.
    /// </summary>
    public class HastaTeshisGrupEslestirmeUpdateTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.hasta_teshis_kodu_listesi; }
        }
        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.hasta_teshis_kodu_listesi_eslestirme; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectUpdateRequest RequestObject = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse ResponseObject = new ObjectUpdateResponse();

            // This runs outside the try, so a null request throws out of the method. A wrongly
            // typed item yields null, which is then passed to the builder inside the try.
            ralsarel_tbl_hasta_teshis_grup_eslestirme DataBaseObject = RequestObject.UpdateItem as ralsarel_tbl_hasta_teshis_grup_eslestirme;
            // Always a fresh executer from the dependency controller. Unlike the link insert, this
            // transaction does not reuse an executer supplied by the caller.
            ICommandExecuter MyExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {

                // The parameters are built from every property of the entity, so its property
                // names must match the function's parameters.
                ParameterBag InsertParameter = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build<ralsarel_tbl_hasta_teshis_grup_eslestirme>(DataBaseObject);
                ResultBag TransactionResult = MyExecuter.ExecuteSpReader("fun_hasta_teshis_grup_eslestirme_update", InsertParameter);

                // Success is set whenever no exception occurs; affected rows are not checked.
                ResponseObject.IsTransactionSuccess = true;
                // The caller's own instance is returned unchanged. Values the database sets are
                // not read back into it.
                ResponseObject.UpdatedItem = DataBaseObject;
            }
            catch (Exception Ex)
            {
                ResponseObject.IsTransactionSuccess = false;
            }
            return ResponseObject;
        }
    }
}
