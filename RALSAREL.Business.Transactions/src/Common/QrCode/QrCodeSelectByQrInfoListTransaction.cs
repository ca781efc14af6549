/*
 * Looks up QR code records that match a set of code details by sending those details to one
 * database function as four parallel lists. All four lists are projected from the same request
 * items in the same order, so position i in every list belongs to item i. Mapping and the success
 * flag depend on the result bag's HasValue.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class QrCodeSelectByQrInfoListTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as QrKodSelectWithInfoListRequest;
            var response = new QrKodSelectWithInfoListResponse();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();


            try
            {
                var parameterBag = new ParameterBag();

                // Example: two request items give four lists of two entries each; an item with a
                // null field puts a null at its position instead of shortening that list.
                var barcodeStringList= request.QrKodList.Select(ex => ex.global_ticaret_numarasi).ToList();
                var partiStringList = request.QrKodList.Select(ex => ex.parti_numarasi).ToList();
                var seriNoStringList = request.QrKodList.Select(ex => ex.seri_numarasi).ToList();
                var miadStringList = request.QrKodList.Select(ex => ex.miad).ToList();

                // The text lists are passed with the String special type, while the miad list goes
                // through the plain overload.
                parameterBag.AddNewParameterSpecialType("_global_ticaret_numarasi_list", barcodeStringList, SpecialTypes.String);
                parameterBag.AddNewParameter("_miad_list", miadStringList, false);
                parameterBag.AddNewParameterSpecialType("_parti_numarasi_list", partiStringList, SpecialTypes.String);
                parameterBag.AddNewParameterSpecialType("_seri_numarasi_list", seriNoStringList, SpecialTypes.String);

                var resultBag = commandExecuter.ExecuteSpReader(@"fun_qr_code_get_by_info_list", parameterBag);

                if (resultBag.HasValue)
                {
                    response.QRKodList = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(resultBag.FirstTable);
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed without logging.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
