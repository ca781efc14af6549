/*
 * Reads the cumulative rows that fun_satis_cari_hareket_kumulatif_getir returns for one sales
 * invoice id and maps the first result table into OdemeBilgi as ralsarel_tbl_cari_hareket_v2
 * objects.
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
    public class SatisOdemeKumulatifSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SatisOdemeBilgiGetirRequest iRequest = RequestMessage as SatisOdemeBilgiGetirRequest;
            SatisOdemeBilgiGetirResponse iResponse = new SatisOdemeBilgiGetirResponse();
            var iExecuter = Build.GetCommandExecuter(true);
            try
            {
                var iDBPB = new ParameterBag();
                iDBPB.AddNewParameter("_satis_fatura_id", iRequest.SatisFaturaId);
                var iResultBag = iExecuter.ExecuteSpReader("fun_satis_cari_hareket_kumulatif_getir", iDBPB);

                // When the function returns nothing, OdemeBilgi stays unassigned while the
                // transaction is still marked successful, so an empty result and a failure are
                // told apart only by IsTransactionSuccess.
                if (iResultBag.HasValue)
                {
                    iResponse.OdemeBilgi = MappingHelper.MapMultipleObject<ralsarel_tbl_cari_hareket_v2>(iResultBag.FirstTable);
                }
                iResponse.IsTransactionSuccess = true;
            }
            catch (Exception iEx)
            {
                // Any exception, including one raised by reading SatisFaturaId from a null request
                // after a failed cast, ends here; the exception is neither logged nor passed back.
                iResponse.IsTransactionSuccess = false;
            }
            return iResponse;
        }
    }
}
