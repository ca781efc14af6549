/*
 * Fetches stock as it stood on one date by calling rpt_fun_gecerli_stok_getir with the request's
 * EnvanterTarih and returns the mapped ralsarel_rpt_envanter_takip rows in a
 * TarihselEnvanterResponse.
 */
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Reports.Envanter
{
    /// <summary>
    /// Returns stock as it stood on a single date; despite the class name, no product id list is
    /// sent.
    /// </summary>
    public class EnvanterTakipSelectByUrunIdListAndTarihTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type gives null here, so reading EnvanterTarih throws and the
            // bare catch reports failure with EnvanterHareket unset.
            var requestMessage = RequestMessage as TarihselEnvanterRequest;
            var response = new TarihselEnvanterResponse();


            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();
                parameters.AddNewParameter("_gecerli_tarih", requestMessage.EnvanterTarih);


                var result = commandExecuter.ExecuteSpReader("rpt_fun_gecerli_stok_getir", parameters);
                // Starting from an empty list keeps EnvanterHareket non-null when the reader
                // returns no value.
                var list = new List<ralsarel_rpt_envanter_takip>();
                if (result.HasValue)
                {
                    list = MappingHelper.MapMultipleObject<ralsarel_rpt_envanter_takip>(result.FirstTable);
                }
                response.EnvanterHareket = list;
                // Success is set whether or not rows came back.
                response.IsTransactionSuccess = true;
            }
            catch
            { response.IsTransactionSuccess = false; }
            return response;
        }
    }
}
