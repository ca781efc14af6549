/*
 * Loads one ralsarel_tbl_mustahzar_temel by id through fun_mustahzar_temel_select. The id is sent
 * as the string parameter "_id", and only the first row of the result is mapped back. When nothing
 * is found, the response still carries an empty entity rather than null.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Common.Mustahzar
{
    public class MustahzarSelectByIdTransaction : BaseBusinessTransaction
    {
        private const string IdentifyColumnField = "_id";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            ralsarel_tbl_mustahzar_temel entity = new ralsarel_tbl_mustahzar_temel();
            var Executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            string identifyColumnValue = string.Empty;
            try
            {
                var idProp = entity.GetType().GetProperty(IdentifyColumnField);
                // The id is sent as its string form, so the stored function receives text, not a
                // number.
                identifyColumnValue = request.id.ToString();

                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter(IdentifyColumnField, identifyColumnValue);

                var result = Executer.ExecuteSpReader("fun_mustahzar_temel_select", parameterBag);
                // An empty entity is assigned first, so callers get a non-null item even when no
                // row comes back or the later mapping throws.
                response.SelectedByIdItem = entity;

                if (result.HasValue)
                {
                    // Only the first row is mapped; any further rows are ignored.
                    var resEntity = MappingHelper.MapSingleObject<ralsarel_tbl_mustahzar_temel>(result.FirstTable.Rows[0]);
                    response.SelectedByIdItem = resEntity;
                    // This is the only place that sets success true. No rows, or any exception
                    // (swallowed by the empty catch), leaves it unset.
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception)
            {
            }
            return response;
        }
    }
}
