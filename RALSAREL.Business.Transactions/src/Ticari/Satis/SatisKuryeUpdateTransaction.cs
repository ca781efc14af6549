/*
 * Updates a sale's courier record by turning the request's UpdateItem into database parameters and
 * running fun_satis_kurye_update through a command executer. Success is reported whenever that
 * call returns without throwing, and the rows it returns are not used to decide the outcome. The
 * two property overrides tie the transaction to the SatisIslemiModulu function type and the Update
 * operation.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisKuryeUpdateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectUpdateRequest iRequest = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse iResponse = new ObjectUpdateResponse();
            ralsarel_tbl_satis_kurye iObj = iRequest.UpdateItem as ralsarel_tbl_satis_kurye;
            var iExecuter = Build.GetCommandExecuter(true);
            try
            {
                // Parameter names and values are built from the ralsarel_tbl_satis_kurye object by
                // the insert parameter builder, not listed one by one here.
                var iDbPb = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_satis_kurye>(iObj);
                var iResultBag = iExecuter.ExecuteSpReader("fun_satis_kurye_update", iDbPb);
                var iVal = iResultBag.HasValue;
                // Success only means no exception was thrown, so an empty result still counts as a
                // successful update.
                iResponse.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                iResponse.IsTransactionSuccess = false;
            }
            return iResponse;
        }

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
