/*
 * Loads the QR code records for a purchase invoice and product barcode from
 * fun_qr_code_manuel_selectbyfaturaid and maps every row of the first table into
 * ralsarel_tbl_qr_kod objects for QRKodList. The executer, parameters and query all sit inside the
 * try, so a null or mismatched request fails there and returns an unsuccessful response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Common.Product
{
    public class GetUrunMiadListByFaturaIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            GetUrunMiadListByFaturaIdRequest request = RequestMessage as GetUrunMiadListByFaturaIdRequest;
            GetUrunMiadListByFaturaIdsponse response = new GetUrunMiadListByFaturaIdsponse();
            try
            {
                var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
                ParameterBag parameters = new ParameterBag();
                // The invoice id and barcode are both passed; the procedure decides how they
                // narrow the result.
                parameters.AddNewParameter("_fatura_id", request.AlisFaturaId);
                parameters.AddNewParameter("_urun_barkod", request.UrunBarkod);
                // Success is set before the query, so an empty result is still successful with
                // QRKodList unset.
                response.IsTransactionSuccess = true;
                var result = executer.ExecuteSpReader("fun_qr_code_manuel_selectbyfaturaid", parameters);
                if (result.HasValue)
                {
                    // All rows are kept, so one invoice and barcode can yield several QR records.
                    var list = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(result.FirstTable);
                    response.QRKodList = list;
                }
            }
            catch(Exception ex)
            {
                // This turns the success flag set before the query back to false; QRKodList stays
                // unset if the failure came before it was assigned.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
