/*
 * Adds one product to a campaign's promotion list through `fun_kampanya_insert_promotion`, under
 * promotion-management insert rights. The campaign id comes from the request itself. Product id,
 * quantity and `iskorn` come from the Promotion carried in `InsertItem`. The response returns the
 * first cell of the first result table as an int, typically the new row's key.
 */
using RALSAREL.Common.Objects.Constants;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Kampanya;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using RALSAREL.Common.Helpers;
using System;
using RALSAREL.Common.Objects.Kampanya;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class PromotionProductInsertTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// İlgili Transaction'un Bağlı Olduğu Fonksiyon
        /// </summary>
        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.PromotionManagement;

        /// <summary>
        /// İlgili Transaction'un Bağlı Olduğu 
        /// </summary>
        public override AuthenticationOperationType OperationType => AuthenticationOperationType.Insert;


        /// <summary>
        /// Transaction Kodunu Calistirir.
        /// </summary>
        /// <param name="RequestMessage">Request Message : PromotionProductInsertRequest</param>
        /// <returns>Response Message : ObjectInsertResponse</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            PromotionProductInsertRequest request = RequestMessage as PromotionProductInsertRequest;

            ObjectInsertResponse response = new ObjectInsertResponse();

            // This executer is requested with `isReadCommandExecuter: true`, although the call it
            // runs inserts data.
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(isReadCommandExecuter: true);

            Promotion promotionItem = request.InsertItem as Promotion;
            // A placeholder object is set up front, so `InsertedItem` is never null. It stays a
            // plain object when the call fails or returns no rows.
            response.InsertedItem = new object();


            try
            {
                var parameters = new ParameterBag();
                // The campaign id is read from the request, not from the Promotion object, so both
                // must be filled by the caller.
                parameters.AddNewParameter("_kampanya_id", request.KampanyaId, false);
                parameters.AddNewParameter("_urun_id", promotionItem.urun_id, false);
                parameters.AddNewParameter("_adet", promotionItem.adet, false);
                parameters.AddNewParameter("_iskorn", promotionItem.iskorn, false);

                var resultValues = commandExecuter.ExecuteSpReader("fun_kampanya_insert_promotion", parameters);

                response.IsTransactionSuccess = true;
                if (resultValues.HasValue)
                {
                    // Only cell [0][0] is read. For example, a returned single-row table holding
                    // 57 yields `InsertedItem` = 57, boxed as int.
                    response.InsertedItem = Convert.ToInt32(resultValues.FirstTable.Rows[0][0]);
                }

            }
            catch
            {
                // Failures are swallowed without logging, and any id already placed in
                // InsertedItem is left as it was.
                response.IsTransactionSuccess = false;
            }
            return response;
        }

    }
}
