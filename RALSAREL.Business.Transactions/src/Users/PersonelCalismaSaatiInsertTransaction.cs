/*
 * Saves a whole list of working-hour entries in one call. Each field of the CalismaSaatiBilgi
 * items is projected into its own list, and the five lists go together to
 * fun_personel_calisma_saati_list_insert. Entry i of every list comes from the same source item,
 * because each Select walks the list in the same order.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.Kullanici;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using System;
using System.Linq;
using RALSAREL.Common.BusinessMessages.CommonMessages;

namespace RALSAREL.Business.Transactions.Users
{
    public class PersonelCalismaSaatiInsertTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as PersonelCalismaSaatiRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();

            var executer = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag bag = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                // A null request or CalismaSaatiBilgi makes Select throw, and the catch turns that
                // into a failed response. An empty list sends five empty lists.
                bag.AddNewParameter("_gun", request.CalismaSaatiBilgi.Select(x => x.gun).ToList());
                bag.AddNewParameter("_baslangic_saati", request.CalismaSaatiBilgi.Select(x => x.baslangic_saati).ToList());
                bag.AddNewParameter("_bitis_saati", request.CalismaSaatiBilgi.Select(x => x.bitis_saati).ToList());
                bag.AddNewParameter("_guncelleme_tarih", request.CalismaSaatiBilgi.Select(x => x.guncelleme_tarih).ToList());
                // aktif is passed with the SpecialTypes.Boolean marker through
                // AddNewParameterSpecialType. The other lists go through plain AddNewParameter.
                bag.AddNewParameterSpecialType("_aktif", request.CalismaSaatiBilgi.Select(x => x.aktif).ToList(), RALSAREL.Data.DBExecuter.DBHelpers.SpecialTypes.Boolean);

                executer.ExecuteSpNonReader("fun_personel_calisma_saati_list_insert", bag);
                response.IsTransactionSuccess = true;

            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
