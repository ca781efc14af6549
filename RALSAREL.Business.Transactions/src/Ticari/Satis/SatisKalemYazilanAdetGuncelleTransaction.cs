/*
 * Stores request.YazilanAdet for the sales invoice line identified by request.SatisFaturaKalemId
 * through a database function that returns no rows. FunctionType and OperationType place this call
 * under sales additions for authorization.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisKalemYazilanAdetGuncelleTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// This field is set anew on every call. An executer supplied by the caller is not used
        /// here.
        /// </summary>
        private ICommandExecuter _iExecuter;

        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.SATIS;

        public override AuthenticationOperationType OperationType => AuthenticationOperationType.EKLEME;
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            SatisKalemYazilanAdetGuncelleRequest request = RequestMessage as SatisKalemYazilanAdetGuncelleRequest;
            SatisKalemYazilanAdetGuncelleResponse response = new SatisKalemYazilanAdetGuncelleResponse();
            try
            {
                _iExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
                ParameterBag paramBag = new ParameterBag();

                paramBag.AddNewParameter("_satis_fatura_kalem_id", request.SatisFaturaKalemId);
                paramBag.AddNewParameter("_yazilan_adet", request.YazilanAdet);
                // No result is read back, so success only means the call completed without an
                // exception.
                _iExecuter.ExecuteSpNonReader("fun_satis_fatura_kalem_yazilan_update", paramBag);

                response.IsTransactionSuccess = true;
            }
            catch (System.Exception ex)
            {
                // On failure the exception is saved to the exception log. IsTransactionSuccess is
                // not set in this path, so it keeps whatever value a new response starts with.
                SystemHelpers.SaveExceptionLog(ex, "");
            }
            return response;
        }

        protected void GenerateLogObjectForInsert()
        {
        }
    }
}
