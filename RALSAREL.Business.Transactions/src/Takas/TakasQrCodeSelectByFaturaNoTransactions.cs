/*
 * Looks up QR code rows for a list of takas fatura ids and returns them as
 * ralsarel_view_takas_qr_kod objects in TakasQrList. An empty result still counts as success, and
 * exceptions are saved through SystemHelpers and reported as failure.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.Extensions;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.Objects;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers.ParameterHelper;

namespace RALSAREL.Business.Transactions.Takas
{
    /// <summary>
    /// Verilen fatura id'lerine göre qr kod bilgileri dönener.
    /// </summary>
    public class TakasQrCodeSelectByFaturaNoTransactions : BaseBusinessTransaction
    {
        /// <summary>
        /// Name of the single parameter that carries the whole id list.
        /// </summary>
        private const string CS_ID_LIST_PARAMETER = "_takas_fatura_id";

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            TakasSelectByIdListRequest request = RequestMessage as TakasSelectByIdListRequest;
            TakasQrSelectResponse response = new TakasQrSelectResponse();

            ICommandExecuter cmd = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag param = new ParameterBag();
                // The entire TakasIdList is bound to that one parameter, so all ids go to the
                // database in a single call.
                param.AddNewParameter(CS_ID_LIST_PARAMETER, request.TakasIdList);

                ResultBag result = cmd.ExecuteSpReader("fun_takas_qr_kod_selectbyfatura_id", param);
                // With no rows TakasQrList stays unset and the response is still marked
                // successful.
                if (result.HasValue)
                {
                    response.TakasQrList = MappingHelper.MapMultipleObject<ralsarel_view_takas_qr_kod>(result.FirstTable);
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex )
            {
                // The exception is saved with an empty extra text and not rethrown.
                SystemHelpers.SaveExceptionLog(ex,string.Empty);
                response.IsTransactionSuccess = false;

            }
            return response;
        }
    }

}
