/*
 * Lists the QR code records that fun_qr_kod_satilmamis_select_byfaturakalemid returns for one bill
 * line item, mapped as ralsarel_tbl_qr_kod. Success is set only when the result has a value, so a
 * line with no such codes comes back as a failure. QrCodeSelectByKalemIdTransaction reports that
 * case as success.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Constants;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBBases;

namespace RALSAREL.Business.Transactions.Commercial.Bill.QrCode
{
    public class NotSoldQrCodeSelectByKalemIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            GetQrCodesByKalemIdRequest req = RequestMessage as GetQrCodesByKalemIdRequest;
            ObjectSelectAllResponse responseMessage = new ObjectSelectAllResponse();
            var cmd = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag addParameters = new ParameterBag();
                // This parameter name has no leading underscore, unlike most parameters in these
                // transactions, and is sent exactly as written.
                addParameters.AddNewParameter("faturakalemid", req.FaturaKalemId);
                var executer = cmd.ExecuteSpReader("fun_qr_kod_satilmamis_select_byfaturakalemid", addParameters);
                if (executer.HasValue)
                {
                    // The whole first table is mapped to an array, one element per row.
                    responseMessage.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(executer.FirstTable);
                    responseMessage.IsTransactionSuccess = true;
                }
            }
            catch
            {
                // Exceptions are dropped without setting any error text.
                responseMessage.IsTransactionSuccess = false;
            }
            return responseMessage;
        }
    }
}
