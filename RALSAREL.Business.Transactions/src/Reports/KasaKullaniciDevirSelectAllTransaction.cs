/*
 * Fetches every kasa user devir row through fun_kasa_devir_kullanici_devir_select_all and maps the
 * rows to ralsarel_view_kasa_kullanici_devir items. The request argument is never read, so any
 * message, or null, gives the same result.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Reports
{
    public class KasaKullaniciDevirSelectAllTransaction: BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
           
            ObjectSelectAllResponse res = new ObjectSelectAllResponse();
           
            ICommandExecuter _executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                // The function takes no arguments, so the bag stays empty but is still passed to
                // the executer.
                ParameterBag prmBag = new ParameterBag();

                ResultBag b = _executer.ExecuteSpReader("fun_kasa_devir_kullanici_devir_select_all",
                    prmBag
                    );
                // When nothing comes back, SelectedAllItem stays unset and success is still
                // reported.
                if (b.HasValue)
                    res.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_kasa_kullanici_devir>(b.FirstTable); ;
                res.IsTransactionSuccess = true;

            }
            catch (Exception ex)
            {
                // Any exception ends here as a plain false flag with no detail.
                res.IsTransactionSuccess = false;
            }
            return res;

        }
    }
}
