/*
 * Saves a takas invoice from a request and returns its new id along with the QR codes the database
 * links to it. ExecuteTransaction builds insert command text with CommandBuilderHelper, runs it,
 * reads the new id from the first cell of the result and then queries
 * fun_takas_fatura_qr_code_select_by_fatura_id with that id. Success is reported only when the
 * insert returned rows; an exception is logged and yields false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.BusinessMessages.Common;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using RALSAREL.Entegration.FarmaInbox;
using RALSAREL.Entegration.MobileServiceEntegration;
using System;

namespace RALSAREL.Business.Transactions.Takas
{
    public class TakasFaturaInsertTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// These overrides report this transaction to the base class as a KayitInsert operation on
        /// the Takas function.
        /// </summary>
        public override AuthenticationFunctionType FunctionType { get { return AuthenticationFunctionType.Takas; } }
        public override AuthenticationOperationType OperationType { get { return AuthenticationOperationType.KayitInsert; } }

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest requestMessage = null)
        {
            var takasRequest = requestMessage as TakasFaturaInsertUpdateRequest;
            var response = new TakasFaturaInsertUpdateResponse();
            var commandExecuter = Build.GetCommandExecuter(true);
            try
            {
                var commandString = RALSAREL.Common.Helpers.CodeBuilders.CommandBuilderHelper.GenerateTakasInsertCommand(takasRequest);
                var rb = commandExecuter.ExecuteReaderCommand(commandString, false);
                if (rb.HasValue)
                {
                    int insertedTakasId = 0;
                    // TryParse leaves the id at 0 when the first cell is not an integer, and the
                    // QR query then runs with 0.
                    int.TryParse(rb.FirstTable.Rows[0][0].ToString(), out insertedTakasId);
                    response.TakasFaturaId = insertedTakasId;

                    // Qr kodları SP üzerinden çekilir.
                    var pBag = new ParameterBag();
                    pBag.AddNewParameter("_takas_fatura_id", insertedTakasId);
                    var rBagQrKods = commandExecuter.ExecuteSpReader("fun_takas_fatura_qr_code_select_by_fatura_id", pBag);
                    // Without QR rows, QrKodList keeps the value the response was created with;
                    // success does not depend on this query.
                    if (rBagQrKods.HasValue)
                    {
                        var mapedObj = RALSAREL.Common.Helpers.MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(rBagQrKods.FirstTable);
                        response.QrKodList = mapedObj;
                    }
                    response.IsTransactionSuccess = true;
                }
                else response.IsTransactionSuccess = false;

            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                Logger.Error("[TakasFaturaInsertTransaction] takas kaydetme sırasında bir hata ile karşılaşıldı.", ex);
            }
            return response;
        }
    }
}
