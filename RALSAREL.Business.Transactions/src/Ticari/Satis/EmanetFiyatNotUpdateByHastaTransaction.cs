/*
 * Passes hasta_id and emanet_fiyat_notu of the ralsarel_tbl_emanet carried in an
 * ObjectUpdateRequest to fun_emanet_fiyat_notu_update_by_hasta and echoes the item back as
 * UpdatedItem. The two overridden properties report this transaction as the FIYATKAPAT function
 * with the UPDATE operation.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class EmanetFiyatNotUpdateByHastaTransaction : BaseBusinessTransaction
    {
        private int TargetId;
        private ralsarel_tbl_emanet LogItem;

        public override RALSAREL.Common.Objects.Enums.AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.FIYATKAPAT;
            }
        }

        public override RALSAREL.Common.Objects.Enums.AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.UPDATE;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectUpdateRequest;
            var response = new ObjectUpdateResponse();
            // Runs before the try block, so if the message is not an ObjectUpdateRequest the null
            // request throws here and the exception reaches the caller instead of becoming a
            // failed response; a null UpdateItem instead fails inside the try.
            var item = request.UpdateItem as ralsarel_tbl_emanet;
            var cExecuter =RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                var Parameters = new ParameterBag();
                Parameters.AddNewParameter("_hasta_id", item.hasta_id);
                Parameters.AddNewParameter("_emanet_fiyat_notu", item.emanet_fiyat_notu);

                var result = cExecuter.ExecuteSpReader("fun_emanet_fiyat_notu_update_by_hasta", Parameters);

                // Success and UpdatedItem are set as soon as the call returns, whether or not it
                // produced a value.
                response.IsTransactionSuccess = true;
                response.UpdatedItem = item;

                if (result.HasValue)
                {
                    TargetId = item.id;
                    this.LogItem = item;
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception ex)
            {
                // The exception message is handed back in ErrorMessageText along with the failed
                // flag.
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
            }

            return response;
        }
    }
}
