/*
 * Builds one combined result from a ReceteNo by running four other transactions in turn.
 * SatisFaturaIdSelectByIslemNoTransaction resolves the invoice id, and that id then feeds
 * SatisFaturaSelectByFaturaIdTransaction for SatisFatura, SatisFaturaSelectTransaction for
 * SatisRecete, and SatisFaturaKalemSelectByFaturaIdTransaction for FaturaKalemler. Each is called
 * directly through ExecuteTransaction, and its response is cast with as to the expected type.
 * IsTransactionSuccess is set true only when the id lookup succeeds and the later steps finish
 * without an exception.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;
using System.Linq;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Business.Transactions.Ticari.Fatura;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class KibrisReceteCiktiTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            KibrisReceteCiktiRequest request = RequestMessage as KibrisReceteCiktiRequest;

            KibrisReceteCiktiResponse response = new KibrisReceteCiktiResponse();
            ICommandExecuter commandExecuter = Build.GetCommandExecuter();

            try
            {
                var kibrisReceteciktiFaturaIdRequest = new SatisFaturaIdSelectByIslemNoRequest()
                {
                    ReceteNo = request.ReceteNo
                };

                var kibrisReceteciktiFaturaIdTransaction = new SatisFaturaIdSelectByIslemNoTransaction();

                var kibrisReceteciktiFaturaIdresult = kibrisReceteciktiFaturaIdTransaction.ExecuteTransaction(kibrisReceteciktiFaturaIdRequest) as SatisFaturaIdSelectByIslemNoResponse;

                // If the id lookup fails, none of the later lookups run and this method does not
                // set IsTransactionSuccess.
                if (kibrisReceteciktiFaturaIdresult.IsTransactionSuccess)
                {
                    int fatura_id = kibrisReceteciktiFaturaIdresult.FaturaId;

                    var kibrisReceteciktiSatisFaturaRequest = new ObjectSelectByIdRequest()
                    {
                        id = fatura_id
                    };

                    var kibrisReceteciktiSatisFaturaTransaction = new SatisFaturaSelectByFaturaIdTransaction();

                    var kibrisReceteciktiSatisFaturaresult = kibrisReceteciktiSatisFaturaTransaction.ExecuteTransaction(kibrisReceteciktiSatisFaturaRequest) as ObjectSelectByIdResponse;

                    // SatisFatura is copied only on success; the as cast leaves it null if
                    // SelectedByIdItem is not a ralsarel_tbl_satis_fatura.
                    if (kibrisReceteciktiSatisFaturaresult.IsTransactionSuccess)
                    {
                        response.SatisFatura = kibrisReceteciktiSatisFaturaresult.SelectedByIdItem as ralsarel_tbl_satis_fatura;
                    }

                    var kibrisReceteciktiRecetesiRequest = new SatisFaturaSelectRequest()
                    {
                        FaturaId = fatura_id
                    };

                    var kibrisReceteciktiRecetesiTransaction = new SatisFaturaSelectTransaction();

                    var kibrisReceteciktiRecetesiresult = kibrisReceteciktiRecetesiTransaction.ExecuteTransaction(kibrisReceteciktiRecetesiRequest) as SatisFaturaSelectResponse;

                    // Copied as returned, whatever its IsTransactionSuccess. If the as cast gave
                    // null, this property read throws and control goes to the catch.
                    response.SatisRecete = kibrisReceteciktiRecetesiresult.SatisRecete;

                    var kibrisReceteciktiKalemlerRequest = new SatisFaturaKalemGetByFaturaIdRequest()
                    {
                        SatisFaturaId = fatura_id
                    };

                    var kibrisReceteciktiKalemlerTransaction = new SatisFaturaKalemSelectByFaturaIdTransaction();

                    var kibrisReceteciktiKalemlerresult = kibrisReceteciktiKalemlerTransaction.ExecuteTransaction(kibrisReceteciktiKalemlerRequest) as SatisFaturaKalemGetByFaturaIdResponse;

                    // Projects each wrapper in SatisFaturaKalemler to its SatisKalemBilgi, keeping
                    // order; two items give a two-element list.
                    response.FaturaKalemler = kibrisReceteciktiKalemlerresult.SatisFaturaKalemler.Select(ex => ex.SatisKalemBilgi).ToList();

                    response.IsTransactionSuccess = true;
                }

            }
            catch (Exception)
            {

            }
            // Any exception is caught without logging, and the response is returned with whatever
            // fields were filled before it.
            return response;
        }


    }
}
