/*
 * Reads queried e-prescription records through fun_sorgulanan_erecete_select, filtered only by the
 * deleted flag from the request. It maps the first result table into the response list. Any
 * exception in the try, including a null request from a cast of another type, sets the failure
 * flags, copies the message text and logs the full exception.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.ERecete;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.ERecete
{
    /// <summary>
    /// Lists queried e-prescriptions filtered by their deleted flag, so one call returns either the
    /// deleted or the live records, never both.
    /// </summary>
    public class SorgulananEReceteSelectTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Static, so one logger is shared by every instance of this class.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var msg = RequestMessage as SorgulananEReceteSelectObjectRequest;
            SorgulananEReceteSelectObjectResponse respMsg = new SorgulananEReceteSelectObjectResponse();

            var bLayer = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();

                // This flag is the only filter sent, so every record with the matching flag comes
                // back in one list.
                parameters.AddNewParameter("_erecete_silindi", msg.ereceteSilindi);

                var resultBag = bLayer.ExecuteSpReader("fun_sorgulanan_erecete_select", parameters);
                // No rows gives an empty list, not null, and still reports success.
                if (resultBag.HasValue)
                {
                    // Rows are mapped into SorgulananEReceteBilgileri objects by MappingHelper,
                    // then copied into a List.
                    respMsg.SorgulananEReceteListesi = MappingHelper.MapMultipleObjectToCollection<SorgulananEReceteBilgileri>(resultBag.FirstTable).ToList();
                }
                else
                {
                    respMsg.SorgulananEReceteListesi = new List<SorgulananEReceteBilgileri>();
                }
                respMsg.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // HasErrorMessage is set only on this failure path, so a successful reply leaves
                // it at its default.
                respMsg.HasErrorMessage = true;
                respMsg.IsTransactionSuccess = false;
                respMsg.ErrorMessageText = ex.Message;
                log.Error("[SorgulananEReceteSelectTransaction] sorgulanan e-reçeteler sorgulanırken bir hata ile karşılaşıldı.", ex);
            }
            return respMsg;
        }
    }
}
