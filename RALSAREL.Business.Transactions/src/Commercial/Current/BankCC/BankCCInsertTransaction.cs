/*
 * Inserts a ralsarel_tbl_kredi_kartlari row. InsertParametersBuilder builds the parameters from
 * the item, fun_kredi_kartlari_insert runs, and the first value of the first returned row is
 * written back as the item's id. Because InsertedItem is the request's own object, the caller's
 * item gets the new id as well. The transaction is classified under Carikasa_Eft as an Update
 * operation. Failures anywhere in the try are reported as IsTransactionSuccess = false.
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

namespace RALSAREL.Business.Transactions.Commercial.Current.BankCC
{
    //Kredi Kartı Insert
    public class BankCCInsertTransaction : BaseBusinessTransaction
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
                return AuthenticationOperationType.Update;
            }
        }
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest request = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse responseMessage = new ObjectInsertResponse();
            // This is outside the try, so a null or wrongly typed request throws to the caller. A
            // wrongly typed InsertItem only becomes null here.
            var insertItem = request.InsertItem as ralsarel_tbl_kredi_kartlari;


            ICommandExecuter executer = Build.GetCommandExecuter();
            try
            {
                var SpParameters = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_kredi_kartlari>(insertItem);

                var resultBag = executer.ExecuteSpReader("fun_kredi_kartlari_insert", SpParameters);

                // Success is set before the id is read. If the conversion throws, the catch turns
                // it back to false, but InsertedItem is already assigned.
                responseMessage.IsTransactionSuccess = true;
                responseMessage.InsertedItem = insertItem;
                // For example, a returned first cell of 8 sets insertItem.id to 8. With no
                // returned value, the id keeps whatever the caller sent and success stays true.
                if (resultBag.HasValue)
                {
                    (responseMessage.InsertedItem as ralsarel_tbl_kredi_kartlari).id = Convert.ToInt32(resultBag.FirstTable.Rows[0][0]);
                    responseMessage.IsTransactionSuccess = true;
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
