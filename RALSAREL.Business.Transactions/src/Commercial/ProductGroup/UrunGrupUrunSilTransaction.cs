/*
 * Removes a list of products from product groups by sending UrunIdList from an
 * UrunGrupUrunSilRequest to fun_urun_grup_urun_sil. Authorization treats the call as a delete
 * under Urun_Grup_Ekleme_Cikartma_Islemi. Exceptions are logged and reported through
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
    public class UrunGrupUrunSilTransaction : BaseBusinessTransaction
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
                return AuthenticationOperationType.Delete;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as UrunGrupUrunSilRequest;
            var response = new UrunGrupUrunSilResponse();
            var cmdExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();

                // With a null or differently typed request nothing is deleted, and
                // IsTransactionSuccess is never set by this method.
                if (request != null)
                {
                    // Only product ids are sent, with no group id. Which group links are removed
                    // is therefore decided by the database function.
                    parameters.AddNewParameter("_urun_id_list", request.UrunIdList);
                    cmdExecuter.ExecuteSpReader("fun_urun_grup_urun_sil", parameters);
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
