/*
 * Reads the user tied to one sales invoice by calling fun_satis_user_select with the invoice id
 * and maps the first returned row into the response's User. IsTransactionSuccess is set to true
 * only when a row comes back. Any exception, including one from a request of another type, is
 * caught and reported only as an unsuccessful transaction, with no error text.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisFaturaUserSelectTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Parameter name expected by fun_satis_user_select for the invoice id.
        /// </summary>
        const string fatura_id = "_satis_fatura_id";

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SatisFaturaUserSelectRequest SatisFaturaUserSelectRequest = RequestMessage as SatisFaturaUserSelectRequest;
            SatisFaturaUserSelectResponse ResponseMessage = new SatisFaturaUserSelectResponse();
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag bagFaturaSatisUser = new ParameterBag();
                bagFaturaSatisUser.AddNewParameter(fatura_id, SatisFaturaUserSelectRequest.FaturaId);
                var cevapSatisFaturaUser = commandExecuter.ExecuteSpReader(
                    "fun_satis_user_select",
                    bagFaturaSatisUser);
                // Only the first row is used if the procedure returns several; with no rows User
                // stays unset.
                if (cevapSatisFaturaUser.HasValue)
                {
                    ResponseMessage.User = MappingHelper.MapSingleObject<ralsarel_tbl_kullanicilar>(cevapSatisFaturaUser.FirstTable.Rows[0]);
                    ResponseMessage.IsTransactionSuccess = true;
                }
            }
            catch (Exception)
            {
                ResponseMessage.IsTransactionSuccess = false;
            }
            return ResponseMessage;
        }
    }
}
