/*
 * Sends the distinct ambalaj values of the shared SutOzelDurumUrunler.OzelUrunList, which
 * GetSutOzelDurumlarTransaction builds up, to fun_sut_ozel_durum_urunler_hazirla as the
 * _urun_id_list parameter.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.RXWS.Common;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.RXWS.Common
{
    public class InitSutOzelDurumlarTransaction : BaseBusinessTransaction
    {
        public InitSutOzelDurumlarTransaction()
        {

        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var response = new BaseBusinessResponse();

            try
            {
                // With an empty list, the database call is skipped and the transaction still
                // succeeds. If the list is null here, Any throws and the catch reports failure.
                if (SutOzelDurumUrunler.OzelUrunList.Any())
                {
                    var db = Data.DependencyController.Build.GetCommandExecuter();
                    var parameterBag = new ParameterBag();
                    // Distinct works on whole items before the projection, so two different items
                    // that share an ambalaj value still put that value in the list twice.
                    parameterBag.AddNewParameter("_urun_id_list", SutOzelDurumUrunler.OzelUrunList.Distinct().Select(x => x.ambalaj).ToList());
                    db.ExecuteSpReader("fun_sut_ozel_durum_urunler_hazirla", parameterBag);
                }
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
