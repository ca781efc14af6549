/*
 * Reads ralsarel_tbl_cari_hasta records for a list of ids through
 * fun_cari_hasta_kart_select_by_id_list and returns them in OnayList of
 * HastaSMSIzinSelectListResponse. Errors are dropped and reported only as IsTransactionSuccess
 * false.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages.SMSIzin;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.SMS.SMSIzin
{
    public class HastaSMSIzinSelectListTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {

            HastaSMSIzinSelectListRequest CurrentRequest = RequestMessage as HastaSMSIzinSelectListRequest;
            HastaSMSIzinSelectListResponse CurrentResponse = new HastaSMSIzinSelectListResponse();

            var Executer = CurrentRequest.OpenCommandExecuter == null ? RALSAREL.Data.DependencyController.Build.GetCommandExecuter(IsCommand: true) : CurrentRequest.OpenCommandExecuter;

            try
            {
                ParameterBag DataParameters = new ParameterBag();

                // The whole hasta_id_list goes under the parameter name _id, not under a name
                // ending in _list as in the other list calls in these transactions.
                DataParameters.AddNewParameter("_id", CurrentRequest.hasta_id_list);

                var result = Executer.ExecuteSpReader(RALSAREL.Common.Constants.SPNames.fun_cari_hasta_kart_select_by_id_list, DataParameters);

                if (result.HasValue)
                {

                    // The rows map to full ralsarel_tbl_cari_hasta objects. When no data comes
                    // back, OnayList stays unset while success is still reported.
                    CurrentResponse.OnayList = MappingHelper.MapMultipleObjectToCollection<ralsarel_tbl_cari_hasta>(result.FirstTable).ToList();
                    
                }
                 
                CurrentResponse.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                CurrentResponse.IsTransactionSuccess = false;
            }

            return CurrentResponse;
        }
    }
}
