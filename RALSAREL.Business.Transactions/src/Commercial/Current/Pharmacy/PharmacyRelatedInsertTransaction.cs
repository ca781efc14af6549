/*
 * Inserts one pharmacy contact person. The request's ralsarel_tbl_cari_eczane_ilgili becomes
 * insert parameters, fun_cari_eczane_ilgili_insert runs, and the first cell of its first result
 * row is written back as the item's id. The response carries the same object that came in, so the
 * request's item gets the new id too.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Current.Pharmacy
{
    /// <summary>
    /// Adds a pharmacy contact person. The update permission is required, not insert.
    /// </summary>
    public class PharmacyRelatedInsertTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType { get { return AuthenticationFunctionType.CompanyDefinitions; } }
        public override AuthenticationOperationType OperationType { get { return AuthenticationOperationType.Update; } }


        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest request = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();

            ralsarel_tbl_cari_eczane_ilgili insertItem = request.InsertItem as ralsarel_tbl_cari_eczane_ilgili;


            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {


                ParameterBag parameterbag = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build(insertItem);

                ResultBag resultbag = commandExecuter.ExecuteSpReader("fun_cari_eczane_ilgili_insert", parameterbag);

                // Success is set before the id is read back; a conversion failure still ends as
                // failure through the catch.
                response.IsTransactionSuccess = true;
                response.InsertedItem = insertItem;


                // If the first cell is 42 held as a long, Convert.ToInt32 gives 42, while
                // 3000000000 would overflow Int32. With no result, the id is left untouched.
                if (resultbag.HasValue)
                {
                    (response.InsertedItem as ralsarel_tbl_cari_eczane_ilgili).id = Convert.ToInt32(resultbag.FirstTable.Rows[0][0]);
                    response.IsTransactionSuccess = true;
                }
            }
            catch
            {
                // Every exception is swallowed without detail, so the caller sees only the false
                // flag, and InsertedItem may already be set.
                response.IsTransactionSuccess = false;
            }
            return response;
        }

    }
}
