/*
 * Inserts a ralsarel_tbl_cari_eczane object by passing its properties to fun_cari_eczane_insert.
 * The response returns the object with its id filled in from the database result. Parameters come
 * from a shared insert builder. Any exception while building or executing is caught and reported
 * as IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;


namespace RALSAREL.Business.Transactions.Commercial.Current.Pharmacy
{

    public class PharmacyCurrentInsertTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType { get { return AuthenticationFunctionType.CompanyDefinitions; } }
        public override AuthenticationOperationType OperationType { get { return AuthenticationOperationType.Insert; } }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest request = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();

            ralsarel_tbl_cari_eczane insertItem = request.InsertItem as ralsarel_tbl_cari_eczane;


            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {


                // The builder derives the whole parameter set from the object, and it decides
                // which properties are included.
                ParameterBag parameterbag = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build(insertItem);

                /*Maps cari_eczane.id property*/
                var ret = commandExecuter.ExecuteSpReader("fun_cari_eczane_insert", parameterbag);

                response.IsTransactionSuccess = true;
                response.InsertedItem = insertItem;

                // When the function returns rows, the first column of the first row is taken as
                // the new key. For example, a cell holding 17 sets id to 17. With no rows, the id
                // stays as sent. Success is already set before this step, so a conversion failure
                // here is turned back to false in the catch.
                if (ret.HasValue)
                    (response.InsertedItem as ralsarel_tbl_cari_eczane).id = Convert.ToInt32(ret.FirstTable.Rows[0][0]);

            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }

    }
}
