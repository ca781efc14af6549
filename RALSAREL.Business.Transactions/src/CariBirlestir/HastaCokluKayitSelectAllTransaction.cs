/*
 * Loads patient records through fun_coklu_kayit_hasta_select, filtered by the request's
 * FiltreTipi, and maps the first result table into HastaListesi. Exceptions become a failed
 * response that carries the exception message.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CariBirlestir;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.CariBirlestir
{
    public class HastaCokluKayitSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = default(BaseBusinessRequest))
        {
            // A request of any other type leaves this null, so reading FiltreTipi below throws and
            // the catch returns that exception's message.
            HastaCokluKayitSelectAllRequest CurrentRequest = RequestMessage as HastaCokluKayitSelectAllRequest;
            HastaCokluKayitSelectAllResponse businessResponse = new HastaCokluKayitSelectAllResponse();
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag paramBag = new ParameterBag();
                paramBag.AddNewParameter("_filtre_turu", CurrentRequest.FiltreTipi);

                var result = executer.ExecuteSpReader("fun_coklu_kayit_hasta_select", paramBag);

                // With no result HastaListesi is left unset, while the transaction still counts as
                // successful.
                if (result.HasValue)
                {
                    businessResponse.HastaListesi = MappingHelper.MapMultipleObject<ralsarel_tbl_cari_hasta>(result.FirstTable);
                }
                businessResponse.IsTransactionSuccess = true;
            }
            catch(Exception ex)
            {
                businessResponse.HasErrorMessage = true;
                businessResponse.IsTransactionSuccess = false;
                businessResponse.ErrorMessageText = ex.Message;
            }

            return businessResponse;
        }
    }
}
