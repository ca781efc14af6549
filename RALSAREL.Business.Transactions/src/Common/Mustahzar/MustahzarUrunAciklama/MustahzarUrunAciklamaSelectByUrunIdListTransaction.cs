/*
 * Reads the notes of several products in one database call. The request's id list goes to the
 * select-by-id-list function as _urun_id_list. The rows of the first result table are mapped to
 * note records and returned as one list with a success flag. An error inside the try comes back as
 * a failed response carrying the exception's message; it is not thrown.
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
    /// Lists the notes of every product in the id list, as one flat list.
    /// </summary>
    public class MustahzarUrunAciklamaSelectByUrunIdListTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            // A request of another type leaves request null. Reading UrunIdList then throws inside
            // the try, and the caller gets a failed response.
            var request = requestMessage as MustahzarUrunAciklamaSelectByUrunIdListRequest;
            MustahzarUrunAciklamaSelectByUrunIdListResponse response = new MustahzarUrunAciklamaSelectByUrunIdListResponse();
            // Built before the try, so an exception here reaches the caller instead of becoming a
            // failed response.
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_urun_id_list", request.UrunIdList);

                var result = commandExecuter.ExecuteSpReader(SPNames.fun_mustahzar_urun_aciklama_select_by_urunidlist, parameterBag);
                // A result without a value gives an empty list, so callers never see a null list.
                response.UrunAciklamaList = result.HasValue
                    ? MappingHelper.MapMultipleObjectToCollection<ralsarel_tbl_mustahzar_urun_aciklama>(result.FirstTable).ToList()
                    : new List<ralsarel_tbl_mustahzar_urun_aciklama>();

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
                Logger?.Error("[MustahzarUrunAciklamaSelectByUrunIdListTransaction] ürün notları okunurken bir hata oluştu.", ex);
            }
            return response;
        }
    }
}
