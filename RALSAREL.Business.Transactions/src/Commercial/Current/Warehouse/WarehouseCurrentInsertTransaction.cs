/*
 * Inserts a ralsarel_tbl_cari_depo object through fun_cari_depo_insert and returns it with its id
 * taken from the database result. It follows the same steps as the pharmacy insert: build
 * parameters with the shared insert builder, execute, mark success, then copy the returned key.
 * Exceptions are caught and turned into IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Current.Warehouse
{
    public class WarehouseCurrentInsertTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType { get { return AuthenticationFunctionType.CompanyDefinitions; } }
        public override AuthenticationOperationType OperationType { get { return AuthenticationOperationType.Insert; } }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest request = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();

            ralsarel_tbl_cari_depo insertItem = request.InsertItem as ralsarel_tbl_cari_depo;


            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {


                ParameterBag parameterbag = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build(insertItem);

                var ret = commandExecuter.ExecuteSpReader("fun_cari_depo_insert", parameterbag);

                response.IsTransactionSuccess = true;
                response.InsertedItem = insertItem;

                // The key is the first cell of the first row, converted with Convert.ToInt32. If
                // that conversion throws, the catch overrides the success flag already set.
                if (ret.HasValue)
                    (response.InsertedItem as ralsarel_tbl_cari_depo).id = Convert.ToInt32(ret.FirstTable.Rows[0][0]);



            }
            catch
            {
                response.IsTransactionSuccess = false;
            }



            return response;
        }

    }
}
