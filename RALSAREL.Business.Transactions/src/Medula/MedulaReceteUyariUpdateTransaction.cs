/*
 * Updates a prescription warning record through fun_satis_uyari_kodu_update and declares the
 * authorization category as general operations, of the update kind. It receives the record in an
 * ObjectInsertRequest and builds the parameters with the insert-parameter builder.
 */
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects;

namespace RALSAREL.Business.Transactions.Medula
{
    /// <summary>
    /// Updates a sale warning code.
    /// </summary>
    public class MedulaReceteUyariUpdateTransaction : BaseBusinessTransaction
    {
        #region Properties
        /// <summary>
        /// The two overrides give this transaction the GenelIslemler function type and the
        /// Guncelleme operation type.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.GenelIslemler; }

        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Guncelleme; }
        }
        #endregion

        #region RequestTransactions
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // The record to update travels in InsertItem of an ObjectInsertRequest; another
            // request type makes this null, and the next access throws into the catch.
            ObjectInsertRequest request = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();
            try
            {
                var executer = Data.DependencyController.Build.GetCommandExecuter();
                // The parameters come from InsertParametersBuilder, so the update function
                // receives the same parameter set that the insert transaction builds.
                var parameterBag = ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_medula_recete_uyari>(request.InsertItem as ralsarel_tbl_medula_recete_uyari);
                // The function's result is discarded, so success means only that no exception was
                // thrown, even if no row matched.
                executer.ExecuteSpReader("fun_satis_uyari_kodu_update", parameterBag);
                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
        #endregion
    }
}
