/*
 * Holds three read-only transactions that each run a stored routine through the command executer
 * and map the first result table into ITS notification types. One looks up a notification by sales
 * invoice id. The other two list rows of the erroneous-notification view: all of them, or those to
 * notify again. Any exception is caught and turned into IsTransactionSuccess = false, but only the
 * full list also logs it.
 */
using System;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages.CommonMessages;

namespace RALSAREL.Business.Transactions.ITS
{
    public class ITSBildirimNoSelectBySatisFaturaIdTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            // If the request is not an ObjectSelectByIdRequest, the cast yields null and reading
            // request.id throws; the catch below then reports failure.
            var request = RequestMessage as ObjectSelectByIdRequest;
            var response = new ObjectSelectByIdResponse();
            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter cmdExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag prm = new ParameterBag();
                prm.AddNewParameter("_satis_fatura_id", request.id);
                ResultBag bag = cmdExecuter.ExecuteSpReader("fun_its_bildirim_no_select_by_satis_fatura_id", prm);
                // When the routine returns no rows, neither the item nor the success flag is set
                // here, so the response keeps its initial values.
                if (bag.HasValue)
                {
                    // Only the first row is mapped; any further rows the routine returns are
                    // ignored.
                    response.SelectedByIdItem = MappingHelper.MapSingleObject<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_its_bildirim>(bag.FirstTable.Rows[0]);
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }

    public class ITSHataliBildirimSelectTransaction : BaseBusinessTransaction
    {        
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            var response = new ObjectSelectAllResponse();
            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter cmdExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag prm = new ParameterBag();
                // The routine takes no inputs, so the parameter bag stays empty.
                ResultBag bag = cmdExecuter.ExecuteSpReader("fun_its_bildirim_hatali_select_all", prm);
                if (bag.HasValue)
                     response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_its_bildirim_hatali>(bag.FirstTable);

                // Success is reported even when no rows came back; in that case SelectedAllItem is
                // simply left unassigned.
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                // The exception is logged with a fixed tag naming this transaction, while the
                // caller only sees the false flag.
                Logger.Error("[ITSHataliBildirimSelectTransaction] its bildirimleri filtrelenirken bir hata ile karşılaşıldı.", ex);
            }
            return response;
        }
    }

    public class ITSHataliBildirimTekrarBildirListesiSelectTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            var response = new ObjectSelectAllResponse();
            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter cmdExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag prm = new ParameterBag();
                // Same shape as the erroneous-notification listing above and mapped to the same
                // view type, but from a different routine and without logging on failure.
                ResultBag bag = cmdExecuter.ExecuteSpReader("fun_its_bildirim_hatali_tekrar_bildir_list", prm);
                if (bag.HasValue)
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_its_bildirim_hatali>(bag.FirstTable);

                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
