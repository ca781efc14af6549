/*
 * Fetches purchase information rows for one product as of a given date through
 * fun_urun_alim_bilgi_getir and returns them as a list.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Common.StaticData.CariSelect.Objects;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Common.Objects.Constants;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class UrunAlimBilgiGetirTransaction:BaseBusinessTransaction
    {
        private const string IdentifyColumnField = "urun_id";


        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            UrunAlimBilgiGetirRequest request = RequestMessage as UrunAlimBilgiGetirRequest;

            #region Tarih Kontrolu
            // A missing date is replaced by the current time on the caller's request object
            // itself, so the caller sees the filled-in date afterwards.
            if (request.IslemTarih == null)
            {
                request.IslemTarih = DateTime.Now;
            }
            #endregion
            UrunAlimBilgiGetirResponse response = new UrunAlimBilgiGetirResponse();
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_urun_id", request.UrunId, false);
                parameterBag.AddNewParameter("_islem_tarihi", request.IslemTarih, false);
                
                Data.DBExecuter.DBBases.ResultBag dbResult = commandExecuter.ExecuteSpReader("fun_urun_alim_bilgi_getir", parameterBag);
                // An empty result leaves UrunAlimList unset but still reports success; only an
                // exception reports failure.
                if (dbResult.HasValue)
                {

                    response.UrunAlimList = MappingHelper.MapMultipleObject<ralsarel_view_urun_alim_bilgi>(dbResult.FirstTable);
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
