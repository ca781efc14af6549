/*
 * Sends the request id as text under "_resim_id" to "fun_urun_resim_selectbyresimid" and maps the
 * first returned row into an image row on the response. Unlike the account lookup, success here is
 * set only when a row is found, so callers must check IsTransactionSuccess instead of testing the
 * item for null.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Commercial.Current.Product.ProductImage
{
    /// <summary>
    /// Looks up one product image by its image id.
    /// </summary>
    public class UrunResimSelectByIdTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Prefixed with "_" directly when the parameter is added, giving "_resim_id", with no
        /// reflection on the row type.
        /// </summary>
        private const string IdentifyColumnField = "resim_id";

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            ralsarel_tbl_urun_resim selectOperation = new ralsarel_tbl_urun_resim();
            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            string inValue = string.Empty;
            try
            {

                // For example an id of 42 is sent as "42"; a null or wrong-type request throws
                // here and is reported as failure.
                inValue = request.id.ToString();
                RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag parameters = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                parameters.AddNewParameter("_" + IdentifyColumnField, inValue);
                RALSAREL.Data.DBExecuter.DBBases.ResultBag result = executer.ExecuteSpReader("fun_urun_resim_selectbyresimid", parameters);

                // An empty image object is returned when nothing matches, but in that case success
                // is not set.
                response.SelectedByIdItem = selectOperation;

                if (result.HasValue)
                {
                    // Success is set before mapping; if mapping the row throws, the catch sets it
                    // back to false.
                    response.IsTransactionSuccess = true;
                    // Only the first row is mapped.
                    response.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_urun_resim>(result.FirstTable.Rows[0]);
                }

            }
            catch
            {
                // The exception itself is discarded, so callers see only the flag.
                response.IsTransactionSuccess = false;
            }
            return response;
        }

    }
}
