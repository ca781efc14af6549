/*
 * Updates one pharmacy-related record by passing the parameters that UpdateParametersBuilder
 * builds from the request's ralsarel_tbl_cari_eczane_ilgili to fun_cari_eczane_ilgili_update. On
 * success the response returns the same object the caller sent. Any exception from building the
 * parameters or running the function is caught and reported as failure.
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

namespace RALSAREL.Business.Transactions.Commercial.Current.Pharmacy
{
    public class PharmacyRelatedUpdateTransaction : BaseBusinessTransaction
    {

        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.farma_firma_ilgili; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.farma_firma_ilgili_duzenle; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectUpdateRequest RequestObject = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse ResponseObject = new ObjectUpdateResponse();

            // This runs before the try block, so a request of another type makes RequestObject
            // null and the exception reaches the caller. An UpdateItem of the wrong type only
            // yields null here.
            ralsarel_tbl_cari_eczane_ilgili DataBaseObject = RequestObject.UpdateItem as ralsarel_tbl_cari_eczane_ilgili;
            ICommandExecuter MyExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {

                ParameterBag InsertParameter = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build<ralsarel_tbl_cari_eczane_ilgili>(DataBaseObject);
                ResultBag TransactionResult = MyExecuter.ExecuteSpReader("fun_cari_eczane_ilgili_update", InsertParameter);
                 
                // Success means only that the call returned without an exception.
                ResponseObject.IsTransactionSuccess = true;
                // This is the caller's own instance, unchanged by this method.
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
