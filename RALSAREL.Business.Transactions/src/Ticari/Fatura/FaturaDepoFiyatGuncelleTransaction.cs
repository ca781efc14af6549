/*
 * Asks the database to set a product's wholesaler price by calling
 * fun_mustahzar_depocu_fiyat_ayarla with the request's id as _urun_id. Nothing is read back: the
 * response only carries success, which is set when the call returns and cleared by any exception.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class FaturaDepoFiyatGuncelleTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // The request is read as an ObjectSelectByIdRequest whose id holds the product id.
            var requestMessageTemp = RequestMessage as ObjectSelectByIdRequest;
            var responseMessageTemp = new ObjectSelectByIdResponse();
            ICommandExecuter cmndExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_urun_id", requestMessageTemp.id, false);
                cmndExec.ExecuteSpReader("fun_mustahzar_depocu_fiyat_ayarla", parameterBag);
                responseMessageTemp.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                responseMessageTemp.IsTransactionSuccess = false;
            }
            return responseMessageTemp;

        }
    }
}
