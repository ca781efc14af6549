/*
 * Returns the ralsarel_tbl_takas_qr_code rows for one takas id, read through a stored function and
 * mapped into the response's TakasList. Errors are logged and reported as an unsuccessful
 * response.
 */
using System;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.Extensions;
using RALSAREL.Common.Objects.Enums;
using System.Reflection;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.BusinessMessages.CommonMessages;

namespace RALSAREL.Business.Transactions.Takas
{
    /// <summary>
    /// Verilen id listesine karşılık gelen ralsarel_tbl_takas_qr_code objelerini listesini dondurur.
    /// </summary>
    public class TakasQrCodeIdSelectByTakasTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            // Only the id field of ObjectSelectByIdRequest is used; a request of another type
            // becomes null and fails inside the try.
            ObjectSelectByIdRequest request = requestMessage as ObjectSelectByIdRequest;
            TakasTekilListSelectByIdListResponse response = new TakasTekilListSelectByIdListResponse();

            ICommandExecuter cmd = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag param = new ParameterBag();
                param.AddNewParameter("_takas_id",request.id);
                ResultBag result = cmd.ExecuteSpReader("fun_takas_qr_code_selectby_takas_id", param);

                // Success is marked before mapping, so a mapping exception still turns it back to
                // false in the catch.
                response.IsTransactionSuccess = true;

                // With no rows TakasList stays unset while success remains true.
                if (result.HasValue)
                {
                   response.TakasList = MappingHelper.MapMultipleObject<ralsarel_tbl_takas_qr_code>(result.FirstTable);
                }
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                // The exception is logged and not rethrown.
                log.Error("[TakasQrCodeIdSelectByTakasTransaction]: ralsarel_tbl_takas_qr_code tablosunda takas_fatura_kalem_id ile gerçekleşen select işleminde bir hata ile karşılaşıldı. ",ex);
            }
            return response;
        }


    }
}
