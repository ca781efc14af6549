/*
 * Asks a database function, before a sales return invoice is deleted, which QR code records it
 * reports for that return, and hands those rows back as a list on the response. The return id is
 * the only input. The call runs through the caller's open command executer when the request
 * carries one. Otherwise it builds its own.
 */
using System;
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisIadeDeleteControlTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);
        private int _satisFaturaId;
        private List<string> _iadeUrunBarkodlar;

        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.FATURALAR;
        public override AuthenticationOperationType OperationType => AuthenticationOperationType.YENI;

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as SatisIadeDeleteControlRequest;
            var response = new SatisIadeDeleteControlResponse();
            // When the request supplies an executer, this check runs through the same executer as
            // the caller's other steps. Without one, a new executer is built just for this call.
            var _iExecuter = request.OpenCommandExecuter ??
                             RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var paramBag = new ParameterBag();
                paramBag.AddNewParameter("_satis_fatura_iade_id", request.satisIadeId);

                var result = _iExecuter.ExecuteSpReader("fun_satis_iade_fatura_delete_sequential_control", paramBag);
                // With no result set, the list on the response stays unset, yet success is still
                // reported. A missing list therefore means the function returned nothing.
                if (result.HasValue)
                {
                    response.satisIadeUygunOlmayanKarekodListe = MappingHelper
                        .MapMultipleObject<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_qr_kod>(result.FirstTable);
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // A failure in the call or in the mapping is logged and shown only through
                // IsTransactionSuccess. No error text is put on the response.
                Log.Error("Satış iade silme kontrolü sırasında hata oluştu.", ex);
                response.IsTransactionSuccess = false;
            }


            return response;
        }
    }
}
