/*
 * Updates one takas record. UpdateParametersBuilder turns the request's ralsarel_tbl_takas item
 * into parameters, which are passed to fun_takas_update. On success the same item is returned as
 * UpdatedItem. The class also reports itself as a TAKAS_MANAGEMENT update through its two
 * overrides.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Takas
{
    public class TakasUpdateTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.TAKAS_MANAGEMENT; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.UPDATE; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectUpdateRequest CurrentRequest = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse CurrentResponse = new ObjectUpdateResponse();

            ralsarel_tbl_takas UpdateTakas = CurrentRequest.UpdateItem as ralsarel_tbl_takas;
            
            // A fresh executer is always obtained, and any executer carried by the request is not
            // used.
            var DataBaseExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(IsCommand: true);

            try
            {
                // The parameters come from the item's own properties, so UpdateItem must be a
                // ralsarel_tbl_takas; the as-cast gives null for any other type.
                ParameterBag UpdateTakasParameters = UpdateParametersBuilder.Build(UpdateTakas);
                
                var result = DataBaseExecuter.ExecuteSpReader(RALSAREL.Common.Constants.SPNames.fun_takas_update, UpdateTakasParameters);
                
                CurrentResponse.IsTransactionSuccess = true;
                // UpdatedItem is the request's own object, not a reloaded copy, so values the
                // database sets during the update do not appear in it.
                CurrentResponse.UpdatedItem = UpdateTakas;
            }
            catch (Exception)
            {
                CurrentResponse.IsTransactionSuccess = false;
            }

            return CurrentResponse;
        }
    }
}
