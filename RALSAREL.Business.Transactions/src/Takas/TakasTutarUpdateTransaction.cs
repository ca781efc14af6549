/*
 * Updates the unit amount of one takas by passing TakasId and Tutar as `_id` and `_birim_tutar` to
 * fun_takas_tutar_update. The two property overrides declare the transaction as a Takas function
 * with a Guncelle operation. Success means only that the call returned without throwing.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Takas
{
    public class TakasTutarUpdateTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Authentication function type this transaction declares.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.Takas;
            }
        }

        /// <summary>
        /// Authentication operation type this transaction declares, marking it as an update.
        /// </summary>
        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Guncelle;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            TakasTutarUpdateRequest request = RequestMessage as TakasTutarUpdateRequest;
            TakasTutarUpdateResponse response = new TakasTutarUpdateResponse();
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag param = new ParameterBag();
                param.AddNewParameter("_id", request.TakasId);
                param.AddNewParameter("_birim_tutar", request.Tutar);

                var resultBag = executer.ExecuteSpReader("fun_takas_tutar_update", param);

                // Nothing is read from resultBag; success is reported as soon as the call returns
                // without an exception.
                response.IsTransactionSuccess = true;
            }
            catch (Exception e)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
