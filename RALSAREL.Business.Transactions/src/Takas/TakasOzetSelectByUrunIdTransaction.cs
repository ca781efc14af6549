/*
 * Returns the takas movement summary for one product. The request's UrunId is passed as `_urun_id`
 * to fun_urun_takas_hareket_ozet_getir. The first result table is mapped to
 * ralsarel_view_urun_takas_hareket_bilgi objects in TakasList. Success is reported once the query
 * completes, with or without rows; exceptions set failure.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Takas
{
    public class TakasOzetSelectByUrunIdTransaction : BaseBusinessTransaction
    {
        #region CONSTS
        /// <summary>
        /// Parameter name under which the stored function receives the product id.
        /// </summary>
        private const string CS_URUN_ID_PARAMETER = "_urun_id";
        #endregion
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            TakasOzetSelectByUrunIdRequest request = RequestMessage as TakasOzetSelectByUrunIdRequest;
            TakasOzetSelectByUrunIdResponse response = new TakasOzetSelectByUrunIdResponse();
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag param = new ParameterBag();
                param.AddNewParameter(CS_URUN_ID_PARAMETER, request.UrunId);

                var resultBag = executer.ExecuteSpReader("fun_urun_takas_hareket_ozet_getir", param);

                if (resultBag.HasValue)
                {
                    // Uses MapMultipleObject instead of the ToArray variant, so TakasList gets
                    // whatever collection that helper returns.
                    response.TakasList = MappingHelper.MapMultipleObject<ralsarel_view_urun_takas_hareket_bilgi>(resultBag.FirstTable);
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception e)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
