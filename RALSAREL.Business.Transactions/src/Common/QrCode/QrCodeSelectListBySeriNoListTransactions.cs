/*
 * Fetches QR code records whose serial numbers appear in the request's SeriNoList, using a single
 * database call.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.QRKod;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class QrCodeSelectListBySeriNoListTransactions: BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as QrCodeSelectListBySeriNoRequest;
            var response = new QrCodeSelectListBySeriNoResponse();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var parameterBag = new ParameterBag();
                // The serial list is sent whole as one parameter.
                parameterBag.AddNewParameter("_seri_no_list", request.SeriNoList, false);

                var resultBag = commandExecuter.ExecuteSpReader(@"fun_qr_code_select_list_by_serino_list", parameterBag);

                if (resultBag.HasValue)
                {
                    response.QrCodeList = MappingHelper.MapMultipleObjectToCollection<ralsarel_tbl_qr_kod>(resultBag.FirstTable).ToList();
                }
                // Success does not depend on finding rows: an empty result still returns true,
                // with QrCodeList left unassigned.
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // Only a thrown exception turns the flag false, and that exception is not logged.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
