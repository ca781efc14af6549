/*
 * Searches patient records through a database function using the request's HastaIsim, HastaTCKN
 * and FiltreTuru values, and returns the matches as a list. The parameters are added only when the
 * request is of the expected type. A thrown exception is swallowed, which leaves
 * IsTransactionSuccess at its default.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CariBirlestir;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.CariBirlestir
{
    public class HastaSelectByNameTransaction : BaseBusinessTransaction
    {
        
        #region Methods

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = default(BaseBusinessRequest))
        {
            // Without a matching request no parameters are added, and the function is called with
            // an empty parameter bag.
            HastaSelectByRequest CurrentRequest = RequestMessage as HastaSelectByRequest;
            HastaSelectByResponse businessResponse = new HastaSelectByResponse();
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag paramBag = new ParameterBag();
                if (CurrentRequest != null)
                {
                    // The parameter names must match the ones the database function declares. All
                    // three parameters are added together, even when a value is null or empty.
                    paramBag.AddNewParameter("_name", CurrentRequest.HastaIsim);
                    paramBag.AddNewParameter("_tckn", CurrentRequest.HastaTCKN);
                    paramBag.AddNewParameter("_filtre_turu", CurrentRequest.FiltreTuru);
                }

                var result = executer.ExecuteSpReader("fun_cari_hasta_selectby_name", paramBag);

                // No rows leaves HastaListesi unset, while IsTransactionSuccess is still set to
                // true.
                if (result.HasValue)
                {
                    // Each row of the first table is mapped to one patient object.
                    businessResponse.HastaListesi = MappingHelper.MapMultipleObject<ralsarel_tbl_cari_hasta>(result.FirstTable);
                }
                businessResponse.IsTransactionSuccess = true;
            }
            catch
            {
            }

            // After an exception, this method has set neither the list nor the success flag on the
            // response.
            return businessResponse;
        }

        #endregion
    }
}
