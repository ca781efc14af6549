/*
 * Inserts one ralsarel_tbl_ek_barkod row. InsertParametersBuilder turns the item's fields into
 * parameters, which are passed to fun_ek_barkod_insert. The same item object is returned as
 * InsertedItem. When the call returns rows, the first cell of the first row becomes its id. An
 * exception inside the try marks the response failed.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

using DataBaseTypes = RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Commercial.Product.Barcode
{
    public class EkBarkodInsertTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.StokIslemleri;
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

            ObjectInsertRequest RequestMetod = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse Response = new ObjectInsertResponse();
            // The request must be an ObjectInsertRequest. This read happens before the try, so any
            // other request type throws to the caller rather than producing a failed response.
            DataBaseTypes.ralsarel_tbl_ek_barkod InsertItem = RequestMetod.InsertItem as DataBaseTypes.ralsarel_tbl_ek_barkod;

            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {

                ParameterBag parametreler = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<DataBaseTypes.ralsarel_tbl_ek_barkod>(InsertItem);
                Data.DBExecuter.DBBases.ResultBag resultbag = executer.ExecuteSpReader("fun_ek_barkod_insert", parametreler);


                Response.IsTransactionSuccess = true;
                // InsertedItem is the request's own object, not a copy, so the id written below
                // also appears on the caller's InsertItem.
                Response.InsertedItem = InsertItem;

                // Example: a first cell holding 57 sets id to 57. With no result, the id keeps its
                // incoming value. If the cell cannot be converted, the catch resets success to
                // false while InsertedItem stays assigned.
                if (resultbag.HasValue)
                {
                    (Response.InsertedItem as DataBaseTypes.ralsarel_tbl_ek_barkod).id = Convert.ToInt32(resultbag.FirstTable.Rows[0][0]);
                }
            




            }
            catch
            {
                Response.IsTransactionSuccess = false;
            }
            return Response;
        }
    }
}
