using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    /// <summary>
    /// Lists the QR codes on a purchase invoice that the database reports as not removable.
    /// </summary>
    public class FaturaSelectKaldirilamayacakQrKodListTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            AlisQrKodControlRequest requestObj = requestMessage as AlisQrKodControlRequest;
            AlisQrKodControlResponse result = new AlisQrKodControlResponse();

            var cmd =  RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {

                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_fatura_id", requestObj.AlisFaturaId, false);
             
                var resultBag = cmd.ExecuteSpReader("fun_kaldirilamayacak_qr_kodlari_getir", parameterBag);

                // Success is set before rows are checked, so an empty result reports success with
                // UygunOlmayanQrList left unset.
                result.IsTransactionSuccess = true;

                if (resultBag.HasValue)
                {
                    result.UygunOlmayanQrList = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(resultBag.FirstTable);
                }
                result.IsTransactionSuccess = true;
            }
            catch (Exception exp)
            {
                // On failure the list stays unset, and the error is logged rather than returned to
                // the caller.
                result.IsTransactionSuccess = false;
                log.Error(exp.Message, exp);
            }

            return result;
        }
    }
}
