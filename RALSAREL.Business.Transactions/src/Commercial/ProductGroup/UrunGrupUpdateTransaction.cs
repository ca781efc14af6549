/*
 * Saves changes to one product group through fun_urun_grup_update. It passes UrunGrupId,
 * UrunGrupParentId, UrunGrupAdi, UrunGrupKarOrani and UrunGrupMiadTakipEt from an
 * UrunGrupEkleDuzenleRequest. Authorization treats the call as an update under
 * Urun_Grup_Ekleme_Cikartma_Islemi. The group id is echoed back on the response when the request
 * has one.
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
    public class UrunGrupUpdateTransaction : BaseBusinessTransaction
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
                return AuthenticationOperationType.Update;
            }
        }
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as UrunGrupEkleDuzenleRequest;
            var response = new UrunGrupEkleDuzenleResponse();
            var cmdExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();

                // With a null or differently typed request nothing is saved, and
                // IsTransactionSuccess is never set by this method.
                if (request != null)
                {
                    // The id is echoed only when present. A null UrunGrupId is still passed to the
                    // function as _id.
                    if (request.UrunGrupId.HasValue)
                        response.UrunGrupId = request.UrunGrupId.Value;

                    parameters.AddNewParameter("_id", request.UrunGrupId);
                    parameters.AddNewParameter("_parentid", request.UrunGrupParentId);
                    parameters.AddNewParameter("_grupadi", request.UrunGrupAdi);
                    parameters.AddNewParameter("_kar_oran", request.UrunGrupKarOrani);
                    parameters.AddNewParameter("_miad_takip", request.UrunGrupMiadTakipEt);
                    // _rx_kozmetik_grup_id is always sent as null, whatever the request holds.
                    parameters.AddNewParameter("_rx_kozmetik_grup_id", null);
                    cmdExecuter.ExecuteSpNonReader("fun_urun_grup_update", parameters);
                    response.IsTransactionSuccess = true;
                }
            }
            catch (System.Exception)
            {
                // The exception is not logged, so the flag alone reports the failure.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
