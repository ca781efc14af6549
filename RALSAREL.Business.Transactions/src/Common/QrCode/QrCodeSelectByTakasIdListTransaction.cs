/*
 * Loads QR code records through a database function keyed by the request's QrIdList. It reuses the
 * request and response types of the id-list query but calls a different function under a different
 * parameter name.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class QrCodeSelectByTakasIdListTransaction: BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as QrKodSelectWithIdListRequest;
            var response = new QrKodSelectWithIdListResponse();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var parameterBag = new ParameterBag();
                // The property is called QrIdList, but it is sent under _id_list, the name this
                // function receives it as.
                parameterBag.AddNewParameter("_id_list", request.QrIdList, false);


                var resultBag = commandExecuter.ExecuteSpReader(@"fun_qr_kod_select_by_takas_idlist", parameterBag);

                // Success is flagged only when the result bag has a value.
                if (resultBag.HasValue)
                {
                    response.QRKodList = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(resultBag.FirstTable);
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception ex)
            {
                // Failures are swallowed, so the caller gets only the false flag.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
