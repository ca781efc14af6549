/*
 * Lists the commission records of one bank by passing request.id as the "_banka_id" parameter of
 * fun_cari_banka_komisyon_selectall and mapping the rows into ralsarel_tbl_cari_banka_komisyon
 * objects.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Current.Bank
{
    public class BankKomisyonSelectAllTransaction : BaseBusinessTransaction
    {
        const string IdentifyColumnField = "_banka_id";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            ralsarel_tbl_cari_banka_komisyon mItem = new ralsarel_tbl_cari_banka_komisyon();
            var mExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            string mSelectByValue = string.Empty;
            ralsarel_tbl_cari_banka_komisyon[] mDefFirmAllItemSelect = null;
            try
            {
                mItem.GetType().GetProperty(IdentifyColumnField);
                // The bank id is sent as text, so 5 is sent as "5".
                mSelectByValue = request.id.ToString();

                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter(IdentifyColumnField, mSelectByValue);
                var mResult = mExecuter.ExecuteSpReader("fun_cari_banka_komisyon_selectall", parameters);
                // SelectedAllItem starts as null and stays null if no rows come back.
                response.SelectedAllItem = mDefFirmAllItemSelect;

                if (mResult.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_banka_komisyon>(mResult.FirstTable);
                    // Success is set only when rows come back. An empty result and a thrown
                    // exception both leave IsTransactionSuccess with the value the response was
                    // created with, so this flag alone does not tell them apart.
                    response.IsTransactionSuccess = true;
                }
            }
            catch
            {
               
            }

            return response;
        }
    }
}
