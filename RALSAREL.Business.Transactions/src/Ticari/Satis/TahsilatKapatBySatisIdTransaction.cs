/*
 * Closes collection records tied to a sales invoice by calling a stored function with an id from
 * the request and the current local time as the closing date. Nothing is read back, so success
 * only means the call did not throw.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{

    public class TahsilatKapatBySatisIdTransaction : BaseBusinessTransaction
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

                TahsilatKapatRequest requestResult = RequestMessage as TahsilatKapatRequest;
                ParameterBag pr = new ParameterBag();

                pr.AddNewParameter("_satis_fatura_id", requestResult.kasa_tahsilat_id);
                // DateTime.Now is the server's local time, so the closing date follows the
                // server's clock and time zone.
                pr.AddNewParameter("_kapanma_tarihi", DateTime.Now);

                cmd.ExecuteSpNonReader("fun_kasa_tahsilat_kapat_by_satis_id", pr);

                result.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // The exception is discarded; callers see only the failure flag.
                result.IsTransactionSuccess = false;
            }

            return result;
        }
    }
}
