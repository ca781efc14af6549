/*
 * Loads the ITS notification status for one sale invoice by calling fun_its_bildirim_getir and
 * mapping its first row into ItsSatisDurumBilgi. Before returning the record, it clears the
 * prescription number when yeni_gln equals GlnElden. It also clears the patient TCKN unless the
 * request asks for it. Success is set only when a row is found. Exceptions are logged and leave
 * the response unsuccessful.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.ITS;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes.CustomTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.ITS
{
    public class ITSDurumGetirTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Compared with yeni_gln below; a match clears yeni_recete_no.
        /// </summary>
        private const string GlnElden = "0000000000000";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            Logger?.Debug("Transaction işlemi başladı");

            var request = RequestMessage as ItsDurumGetirRequest;
            var response = new ItsDurumGetirResponse();

            var cmd = Data.DependencyController.Build.GetCommandExecuter();

            // A missing request or an id of zero or less skips the query, and the response is
            // returned with its defaults.
            if (request != null && request.SatisFaturaId > 0)
            {
                var prmb = new ParameterBag();
                prmb.AddNewParameter("_satis_id", request.SatisFaturaId);

                try
                {
                    var itsBildirimi = cmd.ExecuteSpReader("fun_its_bildirim_getir", prmb);

                    if (itsBildirimi.HasValue)
                    {
                        // Only the first row of the first table is mapped.
                        var returnDetails = MappingHelper.MapSingleObject<ItsSatisDurumBilgi>(itsBildirimi.FirstTable.Rows[0]);

                        if (returnDetails != null
                            && returnDetails.yeni_gln.Equals(GlnElden))
                        {
                            returnDetails.yeni_recete_no = string.Empty;
                        }

                        // The TCKN is cleared unless the caller sets RequiredTckn.
                        if (!request.RequiredTckn)
                        {
                            returnDetails.yeni_hasta_tckn = string.Empty;
                        }

                        response.ItsDurumBilgi = returnDetails;
                        response.IsTransactionSuccess = true;
                    }
                }
                catch (Exception e)
                {
                  // The exception is only logged, so IsTransactionSuccess keeps its default value
                  // and ItsDurumBilgi stays unset.
                  Logger?.Error("Transaction işlemi sırasında hata oluştu:", e);
                }
            }

            return response;
        }
    }
}
