/*
 * Updates the karekod_durum of many QR codes in one call to fun_qr_kod_update_status. The
 * request's QRKodListe is split into an id list and a status list that share one sort order, and
 * both are sent as list parameters. An empty input is logged as a warning and reported as failure
 * before the database is touched. Exceptions are logged as errors and also reported as failure.
 * The result of the database function is not read.
 */
using System;
using System.Linq;
using System.Reflection;
using RALSAREL.Common.BusinessMessages.Ticari.QrCode;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Attributes;
using RALSAREL.Common.Objects.Logs;
using System.Data;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Business.Transactions.ITS
{
    public class UpdateQRKodDurumTransaction : BaseBusinessTransaction
    {
        #region Variables
        /// <summary>
        /// A static logger is shared by all instances and keyed to this class through reflection on
        /// the current method's declaring type.
        /// </summary>
        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType); 
        /// <summary>
        /// These are the parameter names for the two lists. The status list is sent under the
        /// second name, paired with the id list.
        /// </summary>
        const string CS_QRKOD_Id_list = "_qr_kod_id_list";
        const string CS_QRKOD_Status_List = "_qr_kod_status_list";
        #endregion
        #region Methods
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            UpdateQRKodDurumRequest request = RequestMessage as UpdateQRKodDurumRequest;
            UpdateQRKodDurumResponse response = new UpdateQRKodDurumResponse();
            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                // Both lists are sorted by the same key, so index i in the id list and in the
                // status list refer to the same entry. For example, (id 7, status A) and (id 3,
                // status B) become ids [3, 7] and statuses [B, A]. OrderBy is stable, so equal ids
                // keep their input order in both lists.
                var idList = request.QRKodListe.OrderBy(ex => ex.qr_code_id).Select(ex => ex.qr_code_id).ToList();
                var statusList = request.QRKodListe.OrderBy(ex => ex.qr_code_id).Select(ex => ex.karekod_durum).ToList();
                // An empty QRKodListe returns failure before any parameter is built or any
                // database call is made.
                if (idList == null || idList.Count == 0)
                {
                    Log.Warn("[UpdateQRKodDurumTransaction] boş geldi.");
                    response.IsTransactionSuccess = false;
                    return response;
                }
             
                var parameters = new ParameterBag();
                parameters.AddNewParameter(CS_QRKOD_Id_list, idList);
                parameters.AddNewParameter(CS_QRKOD_Status_List, statusList);


                executer.ExecuteSpReader("fun_qr_kod_update_status", parameters);

                // Success is set once the call returns without throwing.
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                Log.Error("[UpdateQRKodDurumTransaction] Bir Hata oluştu.", ex);
                response.IsTransactionSuccess = false;
            }


            return response;
        }

        #endregion

    }
}
