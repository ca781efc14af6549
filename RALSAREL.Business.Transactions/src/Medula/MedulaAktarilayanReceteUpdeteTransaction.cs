/*
 * Updates one ralsarel_tbl_medula_aktarilamayan_recete record through
 * fun_medula_aktarilamayan_recete_update, with the parameters built from the record by
 * UpdateParametersBuilder rather than by the insert builder. FunctionType reports
 * Medula_Urun_Modulu and OperationType reports Guncelle, so the base transaction treats this as an
 * update. A request that is not an ObjectUpdateRequest makes the member access throw, and like
 * every other exception it becomes IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaAktarilayanReceteUpdeteTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.Medula_Urun_Modulu;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Guncelle;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            var request = RequestMessage as ObjectUpdateRequest;
            var response = new ObjectUpdateResponse();

            try
            {
                ICommandExecuter _commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
                // Update parameters are built from the record's properties. The update item must
                // be a ralsarel_tbl_medula_aktarilamayan_recete.
                ParameterBag bag = UpdateParametersBuilder.Build<ralsarel_tbl_medula_aktarilamayan_recete>(request.UpdateItem as ralsarel_tbl_medula_aktarilamayan_recete);
                // The stored function's result is discarded, so an update that matches no row
                // still reports success as long as nothing throws.
                _commandExecuter.ExecuteSpReader("fun_medula_aktarilamayan_recete_update", bag);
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
