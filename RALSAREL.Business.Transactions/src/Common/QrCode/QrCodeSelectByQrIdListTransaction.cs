/*
 * Loads QR code records for a list of ids from a database function and maps the first result table
 * into the response list.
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
    public class QrCodeSelectByQrIdListTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as QrKodSelectWithIdListRequest;
            var response = new QrKodSelectWithIdListResponse();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var parameterBag = new ParameterBag();
                // The whole id list goes in as a single parameter, so there is one database call,
                // not one per id.
                parameterBag.AddNewParameter("_qr_id_list", request.QrIdList, false);


                var resultBag = commandExecuter.ExecuteSpReader(@"fun_qr_kod_select_idlist", parameterBag);

                // Success is set only when the result bag has a value; otherwise the list stays
                // unassigned and the flag keeps whatever the new response starts with.
                if (resultBag.HasValue)
                {
                    response.QRKodList = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(resultBag.FirstTable);
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception ex)
            {
                // The exception is not logged; callers see only the false flag.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
