/*
 * Casts the request's UpdateItem to the prescription type, builds parameters with the update
 * builder and passes them to fun_satis_recete_update. Success means only that the call returned; a
 * thrown exception sets IsTransactionSuccess false.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    /// <summary>
    /// Updates a prescription through the update parameter builder.
    /// </summary>
    public class SatisReceteUpdateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request that is not an ObjectUpdateRequest leaves iRequest null; reading
            // UpdateItem below then throws inside the try, which reports failure.
            ObjectUpdateRequest iRequest = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse iResponse = new ObjectUpdateResponse();
            var iExecuter = Build.GetCommandExecuter(true);
            try
            {
                ralsarel_tbl_satis_recete iRecete = iRequest.UpdateItem as ralsarel_tbl_satis_recete;

                // A missing or wrongly typed UpdateItem skips the update and returns
                // IsTransactionSuccess at its default, without throwing.
                if (iRecete is ralsarel_tbl_satis_recete)
                {
                    // Unlike the courier update, which uses the insert builder, the parameters
                    // here follow the update builder's mapping.
                    var iDBPB = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build<ralsarel_tbl_satis_recete>(iRecete);
                    // The reader's result is ignored, so returned rows do not affect the outcome.
                    iExecuter.ExecuteSpReader("fun_satis_recete_update", iDBPB);
                    iResponse.IsTransactionSuccess = true;
                }
                
            }
            catch (Exception )
            {
                iResponse.IsTransactionSuccess = false;
            }
            return iResponse;
        }

        /// <summary>
        /// Together with OperationType, this places the transaction under the sales module's Update
        /// operation.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.SatisIslemiModulu; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Update; }
        }
    }
}
