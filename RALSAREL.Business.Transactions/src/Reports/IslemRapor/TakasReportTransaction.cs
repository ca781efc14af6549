/*
 * Reports takas records for a date range by calling fun_rpt_takas and returning the rows as an
 * ralsarel_view_takas array through a generic ObjectSelectAllResponse.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;




namespace RALSAREL.Business.Transactions.Reports.IslemRapor
{
    public class TakasReportTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            TakasRequest RequestMsg = RequestMessage as TakasRequest;
            ObjectSelectAllResponse ResponseMsg = new ObjectSelectAllResponse();
            var DbExecuter = Build.GetCommandExecuter(true);


            try
            {
                ParameterBag PBag = new ParameterBag();
                // Both bounds pass through ConvertHelper.DateMinDateFixer before they are bound as
                // _baslangic and _bitis.
                PBag.AddNewParameter("_baslangic", ConvertHelper.DateMinDateFixer(RequestMsg.StartDate));
                PBag.AddNewParameter("_bitis", ConvertHelper.DateMinDateFixer(RequestMsg.EndDate));
                var RBag = DbExecuter.ExecuteSpReader("fun_rpt_takas", PBag);
                // SelectedAllItem is set only when the result has a value, yet success is reported
                // either way.
                if (RBag.HasValue)
                {
                    ResponseMsg.SelectedAllItem =
                        MappingHelper.MapMultipleObjectToArray<ralsarel_view_takas>(RBag.FirstTable);
                }
                ResponseMsg.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                ResponseMsg.IsTransactionSuccess = false;
            }

            return ResponseMsg;
        }
    }
}
