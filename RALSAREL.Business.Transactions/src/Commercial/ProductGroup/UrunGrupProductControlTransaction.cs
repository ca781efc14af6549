/*
 * Checks a list of products against one product group by passing UrunIdList and UrunGrupId to
 * fun_urun_grup_kontrol. Any rows the function returns are mapped to UrunGrupBilgiObject items in
 * UyumsuzUrunListesi. Exceptions are logged and turn IsTransactionSuccess false.
 */
using RALSAREL.Common;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Groups.UrunGrup;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.ProductGroup
{
    public class UrunGrupProductControlTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as UrunGrupProductControlRequest;
            var response = new UrunGrupProductControlResponse();
            var cmdExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();

                // With a null or differently typed request the database is not called, and
                // IsTransactionSuccess is never set by this method.
                if(request != null)
                {
                    parameters.AddNewParameter("urun_id_liste", request.UrunIdList);
                    parameters.AddNewParameter("grup_id", request.UrunGrupId);
                    var reader = cmdExecuter.ExecuteSpReader("fun_urun_grup_kontrol", parameters);
                    // An empty result leaves UyumsuzUrunListesi unset while the call is still
                    // marked successful.
                    if(reader.HasValue)
                    {
                        response.UyumsuzUrunListesi = MappingHelper.MapMultipleObjectToArray<UrunGrupBilgiObject>(reader.FirstTable);
                    }
                    response.IsTransactionSuccess = true;
                }
            }
            catch (System.Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
