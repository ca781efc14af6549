/*
 * Searches bank account records by bank name, phone and e-mail through
 * fun_cari_banka_selectfiltered, and returns the mapped rows as a list in bankaList.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current.Filter;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Linq;

namespace RALSAREL.Business.Transactions.Commercial.Current.Bank
{
    public class BankCurrentSelectFilteredTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            BankaSelectFilteredRequest request = RequestMessage as BankaSelectFilteredRequest;
            BankaSelectFilteredResponse response = new BankaSelectFilteredResponse();

            var mExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameters = new ParameterBag();
                // When the message is not a BankaSelectFilteredRequest, the cast yields null and
                // the function is called with an empty parameter bag instead of failing.
                if (request != null)
                {
                    // All three values are passed unchanged, with no trimming or null checks; how
                    // empty or null filters behave is decided by the database function.
                    parameters.AddNewParameter("_bankaadi", request.banka_adi);
                    parameters.AddNewParameter("_tel", request.tel);
                    parameters.AddNewParameter("_eposta", request.eposta);
                }

                var mResult = mExecuter.ExecuteSpReader("fun_cari_banka_selectfiltered", parameters);

                // With no rows, or on an exception, bankaList keeps whatever the response type
                // starts with; IsTransactionSuccess tells the two apart.
                if (mResult.HasValue)
                {
                    // The mapped array is copied into a List with LINQ ToList.
                    response.bankaList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_banka>(mResult.FirstTable).ToList();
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
