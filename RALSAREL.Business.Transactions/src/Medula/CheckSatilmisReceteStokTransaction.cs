/*
 * Reads the sales invoice line rows for one prescription number and product id through
 * fun_satis_fatura_kalem_get_by_recete_no_and_urun_id and returns them as SonucList. The request
 * is cast from the base type, so a request of any other type is null, its first member access
 * throws, and the catch reports failure.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Medula
{
    public class CheckSatilmisReceteStokTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as CheckSatilmisReceteStokRequest;
            var response = new CheckSatilmisReceteStokResponse();

            try
            {
                var _commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
                var paramBag = new ParameterBag();

                paramBag.AddNewParameter("_recete_no", request.recete_no);
                // The product id goes to the stored function under the name _islem_no, not under a
                // product-id name.
                paramBag.AddNewParameter("_islem_no", request.urun_id);

                var result = _commandExecuter.ExecuteSpReader("fun_satis_fatura_kalem_get_by_recete_no_and_urun_id", paramBag);

                // SonucList is filled only when a first table with at least one row came back;
                // otherwise it is left unset and the call still counts as successful.
                if (result.HasValue && result.FirstTable != null && result.FirstTable.Rows.Count > 0)
                {
                    response.SonucList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_satis_fatura_kalem>(result.FirstTable).ToList();
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {

                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
