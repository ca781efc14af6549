/*
 * Loads a single bank account record by id through fun_cari_banka_select. The parameter name is
 * taken from the id property of ralsarel_tbl_cari_banka, and the value is request.id converted to
 * text.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Commercial.Current.Bank
{
    public class BankCurrentSelectByIdTransaction : BaseBusinessTransaction
    {
        const string IdentifyColumnField = "id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            ralsarel_tbl_cari_banka mItem = new ralsarel_tbl_cari_banka();
            var mExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            string mSelectByValue = string.Empty;
            try
            {
                // Reflection on the property named "id" produces the parameter name "_id", so
                // renaming that property changes the name that is sent. If no such property
                // exists, mObj.Name throws and the catch reports failure.
                PropertyInfo mObj = mItem.GetType().GetProperty(IdentifyColumnField);
                mSelectByValue = request.id.ToString();
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_" + mObj.Name, mSelectByValue);
                var mResult = mExecuter.ExecuteSpReader("fun_cari_banka_select", parameters);
                // When no rows come back, the caller receives this empty new
                // ralsarel_tbl_cari_banka rather than null.
                response.SelectedByIdItem = mItem;

                if (mResult.HasValue)
                {
                    // Only the first returned row is mapped; any further rows are ignored.
                    response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_cari_banka>(mResult.FirstTable.Rows[0]);
                }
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
