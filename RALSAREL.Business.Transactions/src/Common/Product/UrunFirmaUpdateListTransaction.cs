/*
 * Assigns one firma to many products in a single call to fun_mustahzar_temel_firma_update, passing
 * the id list, the firma id and the name, and reports only whether the call completed.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Objects.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.CommonMessages;

namespace RALSAREL.Business.Transactions.Common.Product
{
    public class UrunFirmaUpdateListTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // Other request types cast to null and fail inside the try at request.UrunIdList.
            UrunFirmaUpdateListRequest request = RequestMessage as UrunFirmaUpdateListRequest;
            var response = new ObjectUpdateResponse();
            var dal = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag prms = new ParameterBag();
                prms.AddNewParameter("_id_list", request.UrunIdList);
                prms.AddNewParameter("_firma_id", request.FirmaId);
                prms.AddNewParameter("_uretici_firma", request.FirmaAdi);

                // The returned result is discarded, so success means only that no exception was
                // thrown.
                dal.ExecuteSpReader("fun_mustahzar_temel_firma_update", prms);
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
                return response;
            }
            return response;
        }
    }
}
