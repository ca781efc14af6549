/*
 * Fetches QR code records for the request's SayimId and UrunId through a database function,
 * returning them in the response type that the urun hareket query also uses.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.QRKod;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class QrCodeSelectBySayimIdTransaction: BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as QrCodeSelectBySayimIdRequest;
            var response = new QrCodeSelectByUrunHareketResponse();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var parameterBag = new ParameterBag();
                // Both ids are sent as two named parameters in a single call.
                parameterBag.AddNewParameter("_sayim_id", request.SayimId, false);
                parameterBag.AddNewParameter("_urun_id", request.UrunId, false);

                var resultBag = commandExecuter.ExecuteSpReader(@"fun_qr_kod_select_by_sayim_id", parameterBag);

                // An empty result leaves the list unassigned and the flag as the new response
                // starts, unlike the urun hareket query, which reports success either way.
                if (resultBag.HasValue)
                {
                    response.QrCodeList = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(resultBag.FirstTable);
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception ex)
            {
                // Nothing is logged; only the flag records the failure.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
