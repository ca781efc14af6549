/*
 * Updates an institution account record by building parameters from the whole object with
 * UpdateParametersBuilder and calling fun_cari_kurum_update. It reports CariHareketleriTakibi and
 * DUZENLE as its function and operation types.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Institution
{
    public class InstitutionCurrentUpdateTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.CariHareketleriTakibi;
            }
        }
        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.DUZENLE;
            }
        }
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectUpdateRequest;
            var response = new ObjectUpdateResponse();
            // Read before the try block, so a request that is not an ObjectUpdateRequest throws to
            // the caller; an item of another type becomes null and is passed to the builder.
            var updateObject = request.UpdateItem as ralsarel_tbl_cari_kurum;
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                var parameters = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build(updateObject);
                // The function's result is not read, so success means only that the call did not
                // throw, not that a row changed.
                commandExecuter.ExecuteSpReader("fun_cari_kurum_update", parameters);
                response.IsTransactionSuccess = true;
                // The caller's own object is returned; no values from the database are mapped back
                // onto it.
                response.UpdatedItem = updateObject;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
