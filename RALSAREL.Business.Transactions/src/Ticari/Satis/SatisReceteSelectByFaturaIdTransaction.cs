/*
 * Fetches the single sale recete linked to an invoice by sending the request's ReceteId as the
 * _fatura_id parameter of fun_satis_recete_select and mapping the result into SeciliRecete.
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
    public class SatisReceteSelectByFaturaIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SatisReceteSelectByIdRequest iRequest = RequestMessage as SatisReceteSelectByIdRequest;
            SatisReceteSelectByIdResponse iResponse = new SatisReceteSelectByIdResponse();
            var iExecuter = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag iDBPB = new ParameterBag();
                iDBPB.AddNewParameter("_fatura_id", iRequest.ReceteId);
                var iResultBag = iExecuter.ExecuteSpReader("fun_satis_recete_select", iDBPB);
                // Only the first row of the first table is mapped and any further rows are
                // ignored; with no rows, SeciliRecete is left unassigned while the call still
                // counts as successful.
                if (iResultBag.HasValue)
                {
                    iResponse.SeciliRecete = MappingHelper.MapSingleObject<ralsarel_tbl_satis_recete>(iResultBag.FirstTable.Rows[0]);
                }
                iResponse.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // Exceptions, including one from a null request after a failed cast, are swallowed
                // without logging and surface only as IsTransactionSuccess false.
                iResponse.IsTransactionSuccess = false;
            }
            return iResponse;
        }
    }
}
