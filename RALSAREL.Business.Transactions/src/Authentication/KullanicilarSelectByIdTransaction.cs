/*
 * Fetches one user by id through the database select-by-id function and returns it mapped to a
 * user object. The id comes from the request, is turned into a string and is sent under a
 * parameter name built from the item's id property. Every exception, including one from a null
 * request, ends silently as a failed response, with either a blank item or none.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Authentication
{
    public class KullanicilarSelectByIdTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// The property is looked up by reflection, and the parameter name is "_" plus that
        /// property's name, which gives "_id" here.
        /// </summary>
        private const string IdentifyColumnField = "id";
        #region Methods

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = default(BaseBusinessRequest))
        {
            // A missing or mismatched request makes CurrentRequest null, and reading its id throws
            // into the catch.
            ObjectSelectByIdRequest CurrentRequest = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse businessResponse = new ObjectSelectByIdResponse();
            ralsarel_tbl_kullanicilar CurrentItem = new ralsarel_tbl_kullanicilar();
            var executer = Data.DependencyController.Build.GetCommandExecuter();
            string CurrentIDValue = string.Empty;

            try
            {
                PropertyInfo prop = CurrentItem.GetType().GetProperty(IdentifyColumnField);
                // The id is sent as text; an id of 42 goes out as the string "42".
                CurrentIDValue = CurrentRequest.id.ToString();

                ParameterBag paramBag = new ParameterBag();
                paramBag.AddNewParameter("_" + prop.Name, CurrentIDValue);

                // If this call throws, the response assignment below is skipped and
                // SelectedByIdItem is never set.
                var result = executer.ExecuteSpReader("fun_kullanicilar_selectbyid", paramBag);

                // A blank item is returned when the reader has no value, but success stays false.
                businessResponse.SelectedByIdItem = CurrentItem;

                if (result.HasValue)
                {
                    // Only the first row is mapped; any further rows are ignored.
                    businessResponse.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_kullanicilar>(result.FirstTable.Rows[0]);
                    businessResponse.IsTransactionSuccess = true;
                }
            }
            catch
            {
                // Exceptions are discarded without logging, so callers get only the false flag.
                businessResponse.IsTransactionSuccess = false;
            }

            return businessResponse;
        }

        #endregion
    }
}
