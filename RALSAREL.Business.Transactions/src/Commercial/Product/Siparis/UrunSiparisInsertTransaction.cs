/*
 * Inserts one ralsarel_tbl_urun_siparis record. InsertParametersBuilder turns the item into
 * parameters for fun_urun_siparis_insert, and the same item is returned as InsertedItem. When the
 * call returns rows, the first cell of the first row is converted to an int and stored as the
 * item's id. The caller therefore sees the new key on the object it sent.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Enums;

using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using DataBaseTypes = RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Commercial.Product.Siparis
{
    public class UrunSiparisInsertTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.UrunSiparisIslemleri;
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
            ObjectInsertRequest RequestMetod = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse Response = new ObjectInsertResponse();
            // This cast runs before the try. A request that is not an ObjectInsertRequest throws
            // to the caller. An InsertItem of the wrong type becomes null and is handed to the
            // builder.
            DataBaseTypes.ralsarel_tbl_urun_siparis InsertItem = RequestMetod.InsertItem as DataBaseTypes.ralsarel_tbl_urun_siparis;
            DataBaseTypes.ralsarel_tbl_urun_siparis InsertedItem = new global::RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_urun_siparis();
            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {

                Data.DBExecuter.DBHelpers.ParameterBag parametreler = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<global::RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_urun_siparis>(InsertItem);
                Data.DBExecuter.DBBases.ResultBag resultbag = executer.ExecuteSpReader("fun_urun_siparis_insert", parametreler);


                Response.IsTransactionSuccess = true;
                Response.InsertedItem = InsertItem;

                // Example: a first cell of 1203 sets id to 1203. With no value, the id is left as
                // sent. A cell that Convert.ToInt32 rejects lands in the catch after InsertedItem
                // was already assigned.
                if (resultbag.HasValue)
                {
                    (Response.InsertedItem as DataBaseTypes.ralsarel_tbl_urun_siparis).id = Convert.ToInt32(resultbag.FirstTable.Rows[0][0]);
                }

               


            }
            catch
            {
                // Only the success flag is reset here, so InsertedItem may still hold the
                // request's item.
                Response.IsTransactionSuccess = false;
            }
            return Response;
        }
    }
}
