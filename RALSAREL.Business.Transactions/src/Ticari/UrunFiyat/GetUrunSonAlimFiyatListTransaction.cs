/*
 * Sends five request values to one stored function: the product id list, operation type list,
 * invoice date list and account id as ordinary parameters, and the external invoice number list
 * under its special string part type. The returned rows are mapped into an array of past purchase
 * price entries on the response. Errors are logged and reported only through the success flag, so
 * callers must check that flag before reading the array.
 */
using System;
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.ProductPrice;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.UrunFiyat
{
    /// <summary>
    /// Fetches past purchase prices for several products in one call. Each list is matched by
    /// position with the product id list.
    /// </summary>
    public class GetUrunSonAlimFiyatListTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type leaves this null, and the first property read below then
            // throws inside the try block, so the result is a logged failure.
            AlimGecmisFiyatTopluSorgulamaRequest request = RequestMessage as AlimGecmisFiyatTopluSorgulamaRequest;
            AlimGecmisFiyatResponse response = new AlimGecmisFiyatResponse();

            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_id_list", request.UrunIdList);
                parameterBag.AddNewParameter("_islem_tipi_list", request.IslemTipiList);
                parameterBag.AddNewParameter("_fatura_tarihi", request.FaturaTarihiList);
                // The external invoice numbers are sent as a special string part type, not as a
                // plain list parameter.
                parameterBag.AddNewParameterSpecialType("_haric_no", request.HariciFaturaNoList, SpecialTypes.StringPartType);
                parameterBag.AddNewParameter("_cari_id", request.CariId);

                var execResult = commandExecuter.ExecuteSpReader("fun_alim_gecmis_fiyat_select_by_urun_id_list_no", parameterBag);
                // Success is set before the rows are checked, so an empty result counts as success
                // but leaves UrunGecmisFiyatBilgi unset, and callers must handle a null array.
                response.IsTransactionSuccess = true;
                if (execResult.HasValue)
                {
                    response.UrunGecmisFiyatBilgi = MappingHelper.MapMultipleObjectToArray<AlimGecmisFiyatBilgi>(execResult.FirstTable);
                }
            }
            catch (Exception ex)
            {
                // The exception is written to the exception log before the failure flag is set, so
                // the cause can be traced after the call returns.
                SystemHelpers.SaveExceptionLog(ex);
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
