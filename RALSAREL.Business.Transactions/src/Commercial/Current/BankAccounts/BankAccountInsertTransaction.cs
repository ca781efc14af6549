/*
 * Inserts a ralsarel_tbl_hesaplar row. InsertParametersBuilder maps the item's properties to
 * parameters, fun_hesaplar_insert executes, and the first returned value becomes the item's id.
 * InsertedItem is the same object as the request's item, so the caller's copy gets the id too. The
 * transaction is classified under Carikasa_Eft as an Insert operation. Exceptions while building,
 * executing or converting yield IsTransactionSuccess = false.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Current.BankAccounts
{
    //HesapInsert
    public class BankAccountInsertTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.Carikasa_Eft;
            }
        }
        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Insert;
            }
        }
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest request = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse responseMessage = new ObjectInsertResponse();
            // This runs outside the try, so a null or wrongly typed request throws to the caller.
            // A wrongly typed InsertItem only becomes null here.
            var insertItem = request.InsertItem as ralsarel_tbl_hesaplar;


            ICommandExecuter executer = Build.GetCommandExecuter();
            try
            {
                var SpParameters = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_hesaplar>(insertItem);

                var resultBag = executer.ExecuteSpReader("fun_hesaplar_insert", SpParameters);

                // Success is set before the id conversion. If Convert.ToInt32 throws, the catch
                // resets success to false while InsertedItem stays assigned.
                responseMessage.IsTransactionSuccess = true;
                responseMessage.InsertedItem = insertItem;
                // For example, a first returned cell of 12 sets insertItem.id to 12. Without a
                // returned value, the id keeps whatever the caller supplied.
                if (resultBag.HasValue)
                {
                    (responseMessage.InsertedItem as ralsarel_tbl_hesaplar).id = Convert.ToInt32(resultBag.FirstTable.Rows[0][0]);
                }
            }
            catch
            {
                responseMessage.IsTransactionSuccess = false;
            }
            return responseMessage;
        }
    }
}
