/*
 * Returns inventory rows from rpt_fun_gecerli_stok_getir_with_date_filter, bounded by a start and
 * end date when the request supplies them. The rows are mapped to ralsarel_rpt_envanter_takip and
 * placed on EnvanterHareket. On an exception, SystemHelpers.SaveExceptionLog receives it before
 * the failure flag is set.
 */
using System;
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
    public class EnvanterTakipSelectByTarihTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as TarihselAralikliEnvanterRequest;
            var response = new TarihselEnvanterResponse();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();
                // A null or differently typed request is tolerated here. The function is then
                // called with an empty parameter bag, and the date filters are simply not sent.
                if (request != null)
                {
                    parameters.AddNewParameter("_tarih_baslangic", request.BaslangicTarih);
                    parameters.AddNewParameter("_tarih_bitis", request.BitisTarih);
                }
                var result = commandExecuter.ExecuteSpReader("rpt_fun_gecerli_stok_getir_with_date_filter", parameters);
                // Starting from an empty list keeps EnvanterHareket non-null on the success path,
                // even when the call returns no value.
                var list = new List<ralsarel_rpt_envanter_takip>();
                if (result.HasValue)
                {
                    list = MappingHelper.MapMultipleObject<ralsarel_rpt_envanter_takip>(result.FirstTable);
                }
                response.EnvanterHareket = list;
                response.IsTransactionSuccess = true;
            }
            catch (Exception e)
            {
                SystemHelpers.SaveExceptionLog(e);
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
