/*
 * Lists the period breakdown for the requested products. UrunIdList is bound as _urun_id_list,
 * rpt_fun_donemlik_dokum is called, and the first result table is mapped to an rpr_donemlik_dokum
 * array returned through a generic ObjectSelectAllResponse.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.CommonObjects.Report;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Reports.IslemRapor
{
    public class DonemlikDokumSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            DonemlikDokumReportRequest RequestMsg = RequestMessage as DonemlikDokumReportRequest;
            ObjectSelectAllResponse ResponseMsg = new ObjectSelectAllResponse();
            rpr_donemlik_dokum[] OzetList=null;
            var DbExecuter = Build.GetCommandExecuter(true);


            try
            {
                ParameterBag PBag = new ParameterBag();
                PBag.AddNewParameter("_urun_id_list", RequestMsg.UrunIdList);
                var RBag = DbExecuter.ExecuteSpReader("rpt_fun_donemlik_dokum",PBag);
                // The item list is set to null up front, so a result without a value returns null
                // items, and success is marked true only inside the check below.
                ResponseMsg.SelectedAllItem = OzetList;


                if (RBag.HasValue)
                {
                    ResponseMsg.SelectedAllItem =
                        MappingHelper.MapMultipleObjectToArray<rpr_donemlik_dokum>(RBag.FirstTable);
                    ResponseMsg.IsTransactionSuccess = true;
                }
            }
            catch(Exception)
            {
                ResponseMsg.IsTransactionSuccess = false;
            }
            return ResponseMsg;
        }
    }
}
