/*
 * Updates one patient account group. The entity carried by the update request is turned into
 * parameters by the shared update builder, passed to the update database function, and echoed back
 * as the updated item. The FunctionType and OperationType overrides declare the patient account
 * group function and its edit operation for this transaction. Any exception while building or
 * executing reports failure and leaves UpdatedItem unset.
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

namespace RALSAREL.Business.Transactions.Commercial.Current.PatientCurrentGroup
{
    /// <summary>
    /// Updates a patient account group, guarded by the patient account group edit operation.
    /// </summary>
    public class HastaCariGrupUpdateTransaction : BaseBusinessTransaction
    {

        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.hasta_cari_grubu; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.hasta_cari_grubu_duzenle; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectUpdateRequest RequestObject = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse ResponseObject = new ObjectUpdateResponse();

            // This cast runs outside the try, so a null request throws out of the method instead
            // of reaching the catch. A wrongly typed UpdateItem yields null, which is handed to
            // the builder inside the try.
            ralsarel_tbl_hasta_cari_grup DataBaseObject = RequestObject.UpdateItem as ralsarel_tbl_hasta_cari_grup;
            ICommandExecuter MyExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {

                // The parameters are derived from the entity's properties, whose names must match
                // the database function.
                ParameterBag InsertParameter = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build<ralsarel_tbl_hasta_cari_grup>(DataBaseObject);
                ResultBag TransactionResult = MyExecuter.ExecuteSpReader("fun_hasta_cari_grup_update", InsertParameter);


                // Success means only that no exception was thrown.
                ResponseObject.IsTransactionSuccess = true;
                // The caller's own instance is returned. Values the database may have changed are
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
