/*
 * Inserts a prescription warning record through fun_satis_uyari_kodu_insert, building the
 * parameters from the record's properties. It also declares the authorization category for this
 * operation: general operations, of the add kind.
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
    public class MedulaReceteUyariInsertTransaction : BaseBusinessTransaction
    {
        #region Properties
        /// <summary>
        /// The two overrides give this transaction the GenelIslemler function type and the Ekleme
        /// operation type.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.GenelIslemler; }

        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Ekleme; }
        }
        #endregion

        #region RequestTransactions
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest request = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();
            try
            {
                var executer = Data.DependencyController.Build.GetCommandExecuter();
                // InsertItem is cast with as, so an item of another type is passed to the builder
                // as null.
                var parameterBag = ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_medula_recete_uyari>(request.InsertItem as ralsarel_tbl_medula_recete_uyari);
                // The returned bag is not inspected, so no generated id is copied back onto the
                // inserted item.
                var resultBag = executer.ExecuteSpReader("fun_satis_uyari_kodu_insert", parameterBag);
                response.IsTransactionSuccess = true;
            }
            catch
            {
                // Exceptions are swallowed without logging; only the success flag shows the
                // failure.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
        #endregion
    }
}
