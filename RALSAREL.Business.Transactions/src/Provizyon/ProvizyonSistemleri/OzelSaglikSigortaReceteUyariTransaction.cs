/*
 * Builds one colour marker for each requested prescription number, showing whether the check
 * function returned a row with that islem_no. A single database call checks the whole list. Each
 * number is then matched against the returned rows and given one of two colour strings.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Provizyon.ProvizyonSistemleri;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Provizyon;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Provizyon.ProvizyonSistemleri
{

    public class OzelSaglikSigortaReceteUyariTransaction : BaseBusinessTransaction
    {

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            ProvizyonReceteUyariRequest Request = RequestMessage as ProvizyonReceteUyariRequest;
            ProvizyonReceteUyariResponse Response = new ProvizyonReceteUyariResponse();
            try
            {

                var PSQLCommander = Data.DependencyController.Build.GetCommandExecuter(true);

                ParameterBag Parameters = new ParameterBag();

                // The whole ReceteNumarasi collection goes in as one parameter, so there is one
                // query however many numbers are asked about.
                Parameters.AddNewParameter("_recete_no_list", Request.ReceteNumarasi, false);

                var allWrittenReceipts = PSQLCommander.ExecuteSpReader("fun_provizyon_fatura_check_list", Parameters);

                // With no rows the list is null, and every number below gets the not-found colour.
                var writtenReceipts = allWrittenReceipts.HasValue ? MappingHelper.MapMultipleObject<ralsarel_tbl_satis_recete>(allWrittenReceipts.FirstTable) : null;

                List<ProvizyonUyari> ProvizyonUyariList = new List<ProvizyonUyari>();
                // The output follows the request order, and a repeated number gives a repeated
                // entry.
                foreach (var receteNo in Request.ReceteNumarasi)
                {
                    var provizyonUyari = new ProvizyonUyari();

                    provizyonUyari.ReceteNo = receteNo;

                    var writtenReceipt = writtenReceipts == null ? null : writtenReceipts.FirstOrDefault(x => x.islem_no.Equals(receteNo));

                    // Example: for numbers A and B where only A is returned, A gets #6FB576 and B
                    // gets #D2465E.
                    provizyonUyari.Renk = writtenReceipt == null ? "#D2465E" : "#6FB576";
                    
                    ProvizyonUyariList.Add(provizyonUyari);
                }

                Response.Uyari = ProvizyonUyariList;
                Response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                Response.IsTransactionSuccess = false;
            }
            return Response;
        }
    }

}
