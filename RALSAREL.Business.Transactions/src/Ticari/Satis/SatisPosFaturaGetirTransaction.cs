/*
 * Passes one sale invoice id to fun_satis_pos_fatura_getir and maps the first result table into
 * invoice objects on the response; failures are caught and reported only through
 * IsTransactionSuccess.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    /// <summary>
    /// Reads the card-terminal invoices of one sale invoice.
    /// </summary>
    public class SatisPosFaturaGetirTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SatisPosFaturaGetirRequest iRequest = RequestMessage as SatisPosFaturaGetirRequest;
            SatisPosFaturaGetirResponse iResponse = new SatisPosFaturaGetirResponse();
             var iExecuter = Build.GetCommandExecuter(true);
            try
            {
                var iDBPB = new ParameterBag();
                // A request of another type leaves iRequest null, so this line throws inside the
                // try and the caller gets IsTransactionSuccess false.
                iDBPB.AddNewParameter("_satis_fatura_id", iRequest.SatisFaturaId);
                var iResultBag = iExecuter.ExecuteSpReader("fun_satis_pos_fatura_getir", iDBPB);

                // With no rows, FaturaList is left untouched and the call still counts as a
                // success.
                if (iResultBag.HasValue)
                {
                    iResponse.FaturaList = MappingHelper.MapMultipleObject<ralsarel_tbl_satis_fatura>(iResultBag.FirstTable);
                }
                iResponse.IsTransactionSuccess = true;
               
            }
            catch (Exception iEx)
            {
                // The exception is neither logged nor copied into the response.
                iResponse.IsTransactionSuccess = false;
            }
            return iResponse;
        }
    }
}
