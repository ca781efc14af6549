/*
 * Reads the notes of one product. The request's UrunId goes to the select-by-id function as
 * _urun_id, and every row of the first result table becomes one note record. A product with no
 * notes gives an empty list. An exception inside the try is logged, when a Logger is set, and
 * comes back as a failed response with its message.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Mustahzar.MustahzarUrunAciklama;
using RALSAREL.Common.Constants;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.Mustahzar.MustahzarUrunAciklama
{
    /// <summary>
    /// Lists the notes of one product (a product may have several).
    /// </summary>
    public class MustahzarUrunAciklamaSelectByUrunIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            // A request of another type leaves request null. Reading UrunId then throws inside the
            // try, and the caller gets a failed response.
            var request = requestMessage as MustahzarUrunAciklamaSelectByUrunIdRequest;
            MustahzarUrunAciklamaSelectByUrunIdResponse response = new MustahzarUrunAciklamaSelectByUrunIdResponse();
            // Created outside the try, so a failure to get the executer reaches the caller
            // unhandled.
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_urun_id", request.UrunId);

                var result = commandExecuter.ExecuteSpReader(SPNames.fun_mustahzar_urun_aciklama_select_by_urunid, parameterBag);
                response.UrunAciklamaList = result.HasValue
                    ? MappingHelper.MapMultipleObjectToCollection<ralsarel_tbl_mustahzar_urun_aciklama>(result.FirstTable).ToList()
                    : new List<ralsarel_tbl_mustahzar_urun_aciklama>();

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
                Logger?.Error("[MustahzarUrunAciklamaSelectByUrunIdTransaction] ürün notları okunurken bir hata oluştu.", ex);
            }
            return response;
        }
    }
}
