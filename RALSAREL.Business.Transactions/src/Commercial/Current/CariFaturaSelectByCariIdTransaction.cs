/*
 * Lists the invoices for the request's CariId by calling fun_cari_fatura_dokum_select with that
 * id, a start and end date and an invoice type from the request, and maps the first result table
 * into ralsarel_view_faturali_satislar objects. Errors are caught and reported only through
 * IsTransactionSuccess, so callers must check the flag rather than expect an exception.
 */
using System;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data;
using RALSAREL.Common.Helpers;

using static RALSAREL.Common.BusinessMessages.Current.CariFaturaSelectByCariIdObjectsResponse;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    public class CariFaturaSelectByCariIdTransaction:BaseBusinessTransaction
    {
        /// <summary>
        /// Each constant is the name under which a request value is added to the parameter bag for
        /// the function call below.
        /// </summary>
        private const string CS_SELECT_PARAMETER = "_cari_id";
        private const string CS_START_DATE = "_baslangic_tarih";
        private const string CS_END_DATE = "_bitis_tarih";
        private const string CS_FATURA_TURU = "_fatura_turu";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            var TransactionRequestMessage = RequestMessage as CariFaturaSelectByCariIdObjectsRequest;
            var TransactionResponseMessage = new CariFaturaSelectByCariIdObjectsResponse();

            ResultBag CurrentResult;
            ICommandExecuter CurrentExecuter;
            // The executer is fetched before the try block, so a failure while obtaining it is not
            // caught here and propagates to the caller.
            CurrentExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var baslangic = DateTime.Now;

                ParameterBag CurrentParameters = new ParameterBag();

                CurrentParameters.AddNewParameter(CS_SELECT_PARAMETER, TransactionRequestMessage.CariId);
                CurrentParameters.AddNewParameter(CS_START_DATE, TransactionRequestMessage.BaslangicTarihi);
                CurrentParameters.AddNewParameter(CS_END_DATE, TransactionRequestMessage.BitisTarihi);
                CurrentParameters.AddNewParameter(CS_FATURA_TURU, TransactionRequestMessage.FaturaTuru);

                CurrentResult = CurrentExecuter.ExecuteSpReader("fun_cari_fatura_dokum_select", CurrentParameters);
                

                if (CurrentResult.HasValue)
                {
                    // FaturaList is assigned only when rows came back; otherwise it keeps the
                    // response's initial value while success is still set.
                    TransactionResponseMessage.FaturaList = MappingHelper.MapMultipleObject<ralsarel_view_faturali_satislar>(CurrentResult.FirstTable);
                }

                TransactionResponseMessage.IsTransactionSuccess = true;
            }
            catch (Exception exc)
            {

                // The exception is swallowed; FaturaList may still be unset and the caller sees
                // only the false flag.
                TransactionResponseMessage.IsTransactionSuccess = false;
            }

            return TransactionResponseMessage;
        }
    }
}
