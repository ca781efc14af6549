/*
 * Deletes one bank account record by calling the database function fun_cari_banka_delete with the
 * record's id. The id comes from the id property of a supplied ralsarel_tbl_cari_banka object,
 * read by reflection, or from the request's plain id field when no object is supplied. An
 * exception during the lookup or the call ends with IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Commercial.Current.Bank
{
    public class BankCurrentDeleteTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Property name looked up by reflection; the database parameter name is built from it by
        /// adding a leading underscore, which gives "_id".
        /// </summary>
        const string IdentifyColumnField = "id";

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
                return AuthenticationOperationType.Delete;
            }
        }

        /// <summary>
        /// A supplied DeleteItem takes precedence over request.id, and whichever is used goes to
        /// the database as a string, so id 42 is sent as "42".
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectDeleteRequest request = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse response = new ObjectDeleteResponse();
            ralsarel_tbl_cari_banka DeletedItem;
            string objectDelete = String.Empty;
            PropertyInfo mObj = null;

            var mExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                if (request.DeleteItem != null)
                {
                    DeletedItem = request.DeleteItem as ralsarel_tbl_cari_banka;
                    mObj = DeletedItem.GetType().GetProperty(IdentifyColumnField);
                    // When the id property holds null, objectDelete stays an empty string and that
                    // empty value is what gets sent.
                    if (mObj.GetValue(DeletedItem, null) != null)
                    {
                        objectDelete = mObj.GetValue(DeletedItem, null).ToString();
                    }
                }
                else
                {
                    if (request.id != 0)
                    {
                        DeletedItem = new ralsarel_tbl_cari_banka();
                        mObj = DeletedItem.GetType().GetProperty(IdentifyColumnField);
                        objectDelete = request.id.ToString();
                    }
                    else
                    {
                        response.IsTransactionSuccess = false;
                    }
                }

                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_" + mObj.Name, objectDelete);
                mExecuter.ExecuteSpReader("fun_cari_banka_delete", parameters);
                // Success is reported as soon as the call returns; the call's result is not
                // examined, so only a thrown exception turns the flag false.
                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
