/*
 * Inserts a sales courier record taken from an ObjectInsertRequest. It returns the row the
 * database function gives back, mapped to the same record type.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisKuryeInsertTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.SATIS;

        public override AuthenticationOperationType OperationType => AuthenticationOperationType.EKLEME;
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest request = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();
            // InsertItem must be a ralsarel_tbl_satis_kurye. The as cast yields null for any other
            // type.
            ralsarel_tbl_satis_kurye kurye = request.InsertItem as ralsarel_tbl_satis_kurye;
            var _iExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                // InsertParametersBuilder builds the parameters from the record itself rather than
                // listing them by hand here, so parameter names depend on that builder.
                var paramBag = InsertParametersBuilder.Build(kurye);

                var result = _iExecuter.ExecuteSpReader("fun_satis_kurye_insert", paramBag);
                if (result.HasValue)
                {
                    // Only the first returned row is mapped into InsertedItem.
                    response.InsertedItem = MappingHelper.MapSingleObject<ralsarel_tbl_satis_kurye>(result.FirstTable.Rows[0]);
                }
                // Success is reported even when no row came back. InsertedItem is then left unset.
                response.IsTransactionSuccess = true;
            }
            catch (System.Exception)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
