/*
 * Deletes one bank commission record by passing the id of the supplied
 * ralsarel_tbl_cari_banka_komisyon to fun_cari_banka_komisyon_delete. It accepts only a DeleteItem
 * object and never reads the request's plain id field. A missing DeleteItem gives
 * IsTransactionSuccess false without any database call.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Current.Bank
{
    public class BankKomisyonDeleteTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Used directly as the parameter name, underscore included, rather than being built from a
        /// property name by reflection.
        /// </summary>
        const string IdentifyColumnField = "_id";

        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.CurrentBankTransaction;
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
            ObjectDeleteRequest request = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse response = new ObjectDeleteResponse();
            ralsarel_tbl_cari_banka_komisyon DeletedItem;

            var mExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                if (request.DeleteItem != null)
                {
                    DeletedItem = request.DeleteItem as ralsarel_tbl_cari_banka_komisyon;
                    ParameterBag parameters = new ParameterBag();
                    // If DeleteItem is some other type, the as-cast gives null, reading id throws,
                    // and the catch reports failure.
                    parameters.AddNewParameter(IdentifyColumnField, DeletedItem.id);
                    mExecuter.ExecuteSpReader("fun_cari_banka_komisyon_delete", parameters);
                    response.IsTransactionSuccess = true;
                }
                else
                {
                    response.IsTransactionSuccess = false;
                }
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
