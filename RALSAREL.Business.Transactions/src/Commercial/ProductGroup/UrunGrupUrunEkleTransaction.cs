/*
 * Adds a list of products to one product group in bulk with
 * fun_urun_grup_mustahzar_temel_toplu_insert. It uses UrunGrupId and UrunIdList from an
 * UrunGrupUrunEkleRequest. Authorization treats the call as an insert under
 * Urun_Grup_Ekleme_Cikartma_Islemi. Failures are written to the exception log and turn
 * IsTransactionSuccess false.
 */
using RALSAREL.Common;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Groups.UrunGrup;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.ProductGroup
{
    public class UrunGrupUrunEkleTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.Urun_Grup_Ekleme_Cikartma_Islemi;
            }
        }
        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Insert;
            }
        }
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as UrunGrupUrunEkleRequest;
            var response = new UrunGrupUrunEkleResponse();
            var cmdExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();

                // A null or differently typed request skips the call and leaves
                // IsTransactionSuccess unset by this method.
                if(request != null)
                {
                    parameters.AddNewParameter("_urun_grup_id", request.UrunGrupId);
                    parameters.AddNewParameter("_urun_id_list", request.UrunIdList);
                    // The function runs through the reader call, but its result is discarded.
                    cmdExecuter.ExecuteSpReader("fun_urun_grup_mustahzar_temel_toplu_insert", parameters);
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
