/*
 * Updates an existing emanet record through fun_emanet_update and returns the same item as
 * UpdatedItem. Only the id, used as the key, and three editable fields are sent: the due date
 * (vade_tarihi), the note (emanet_notu) and the price note (emanet_fiyat_notu). Any other change
 * on the item is ignored by the call. When the function returns a row, the record and its id are
 * kept in LogItem and TargetId.
 */
using System;

using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.BusinessMessages.Ticari;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.Product;
using RALSAREL.Business.Transactions.Common;
using RALSAREL.Common.StaticData;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class EmanetUpdateTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Here the target is the emanet's own id. In EmanetInsertTransaction it is the QR code id.
        /// </summary>
        private int TargetId;
        private ralsarel_tbl_emanet LogItem;

        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.EmanetTransactions;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Update;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // If RequestMessage is not an ObjectUpdateRequest, request is null and the next
            // statement throws before the try. A wrong UpdateItem type fails inside the try
            // instead.
            ObjectUpdateRequest request = (RequestMessage as ObjectUpdateRequest);
            ObjectUpdateResponse response = new ObjectUpdateResponse();

            // Unlike the insert transaction, UpdateItem must be a plain ralsarel_tbl_emanet, not an
            // Emanet wrapper.
            ralsarel_tbl_emanet emanetReq = (request.UpdateItem as ralsarel_tbl_emanet);

            var exec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag bag = new ParameterBag();

                bag.AddNewParameter("_id", emanetReq.id, false);
                bag.AddNewParameter("_vade_tarihi", emanetReq.vade_tarihi, false);
                bag.AddNewParameter("_emanet_notu", emanetReq.emanet_notu, false);
                bag.AddNewParameter("_emanet_fiyat_notu", emanetReq.emanet_fiyat_notu, false);

                var result = exec.ExecuteSpReader("fun_emanet_update", bag);

                // Set before the row check, so success is reported even when the function returns
                // no rows.
                response.IsTransactionSuccess = true;
                response.UpdatedItem = emanetReq;

                // LogItem and TargetId are set only when the function returns a row.
                if (result.HasValue)
                {
                    TargetId = emanetReq.id;
                    LogItem = emanetReq;
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception ex)
            {
                // The response keeps the exception message, and UpdatedItem is not set when the
                // failure happens before it.
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
            }

            return response;
        }
    }
}
