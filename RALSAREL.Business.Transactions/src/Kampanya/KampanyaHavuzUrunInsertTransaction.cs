/*
 * Adds one product to a kampanya's havuz by sending the kampanya id and the havuz product id to a
 * database function. It shares the kampanya_list function type with the delete transaction but
 * uses the insert operation. Any exception is swallowed and becomes IsTransactionSuccess false.
 * The returned rows are never read, so the response carries nothing but the success flag.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.BusinessMessages.Kampanya;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Kampanya
{
    public class KampanyaHavuzUrunInsertTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.kampanya_list; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.insert; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            // The as-cast gives null for any other request type. That null then fails on the first
            // property access inside the try, and the call is reported as a failed transaction.
            KampanyaHavuzUrunInsertRequest request = requestMessage as KampanyaHavuzUrunInsertRequest;
            KampanyaHavuzUrunInsertResponse response = new KampanyaHavuzUrunInsertResponse();

            ICommandExecuter commandExecuter = Build.GetCommandExecuter(true);

            try
            {
                var parameters = new ParameterBag();
                parameters.AddNewParameter("_kampanya_id", request.KampanyaId);
                parameters.AddNewParameter("_kampanya_havuz_urun_id", request.KampanyaHavuzUrunId);

                var resultBag = commandExecuter.ExecuteSpReader("fun_kampanya_havuz_urun_insert", parameters);

                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
