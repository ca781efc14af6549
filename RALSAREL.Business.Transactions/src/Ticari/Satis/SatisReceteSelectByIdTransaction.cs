/*
 * Fetches one sale recete by its own id, passing ReceteId as _recete_id to
 * fun_satis_recete_select_by_id and mapping the result into SeciliRecete.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisReceteSelectByIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SatisReceteSelectByIdRequest iRequest = RequestMessage as SatisReceteSelectByIdRequest;
            SatisReceteSelectByIdResponse iResponse = new SatisReceteSelectByIdResponse();
            var iExecuter = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag iDBPB = new ParameterBag();
                iDBPB.AddNewParameter("_recete_id", iRequest.ReceteId);
                var iResultBag = iExecuter.ExecuteSpReader("fun_satis_recete_select_by_id", iDBPB);
                // HasValue is checked before Rows[0] is read. Only the first row becomes
                // SeciliRecete, and when nothing comes back the property stays unassigned, yet the
                // transaction is marked successful.
                if (iResultBag.HasValue)
                {
                    iResponse.SeciliRecete = MappingHelper.MapSingleObject<ralsarel_tbl_satis_recete>(iResultBag.FirstTable.Rows[0]);
                }
                iResponse.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // Any exception is caught without logging and reported only through
                // IsTransactionSuccess false.
                iResponse.IsTransactionSuccess = false;
            }
            return iResponse;
        }
    }
}
