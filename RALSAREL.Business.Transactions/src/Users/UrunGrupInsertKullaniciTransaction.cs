/*
 * Links several product groups to one user. The urun_grup_id of every item forms a list, and only
 * the first item's kullanici_id is sent with it to fun_urun_grup_kullanici_insert_list.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.BusinessMessages.Kullanici;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Users
{
    public class UrunGrupInsertKullaniciTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as UrunGrupKullaniciInsertRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();
            // The list is read outside the try, so a null or mistyped request throws out of the
            // method rather than marking the response unsuccessful.
            List<ralsarel_tbl_urun_grup_kullanici> item = request.UrunGrupKullanici;
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag bag = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                bag.AddNewParameter("_urun_grup_id", item.Select(x => x.urun_grup_id).ToList());
                // kullanici_id is taken from the first item only. With an empty list,
                // FirstOrDefault gives that type's default value.
                bag.AddNewParameter("_kullanici_id", item.Select(x => x.kullanici_id).FirstOrDefault());

                executer.ExecuteSpReader("fun_urun_grup_kullanici_insert_list", bag);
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
