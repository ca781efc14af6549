/*
 * Closes a single collection record by sending the request's collection id and the current local
 * time to a stored function that returns nothing. The response only reports whether the call ran
 * without an exception. It does not confirm that a matching record existed.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class TahsilatKapatTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.TAHSILAT; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.UPDATE; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            TahsilatKapatResponse result = new TahsilatKapatResponse();
            var cmd = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                // A request of another type gives null here, and the property read below then
                // throws into the catch, which reports failure.
                TahsilatKapatRequest requestResult = RequestMessage as TahsilatKapatRequest;
                ParameterBag pr = new ParameterBag();

                pr.AddNewParameter("_kasa_tahsilat_id", requestResult.kasa_tahsilat_id);
                // The closing time comes from the application server's clock, not from the
                // request.
                pr.AddNewParameter("_kapanma_tarihi", DateTime.Now);

                cmd.ExecuteSpNonReader("fun_kasa_tahsilat_kapat", pr);

                result.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                result.IsTransactionSuccess = false;
            }

            return result;
        }
    }
}
