/*
 * Loads one patient image row by its key through fun_hasta_resim_selectbyresimid, passing the
 * request's id as "_resim_id". The first mapped row is returned as a ralsarel_tbl_hasta_resim in
 * SelectedByIdItem.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient.PatientImage
{
    /// <summary>
    /// Transaction Class for hasta resim select by id
    /// </summary>
    public class HastaResimSelectByIdTransaction : BaseBusinessTransaction
    {
        // Identify column of transaction.
        private const string IdentifyColumnField = "resim_id";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest tRequestMessage = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse tResponseMessage = new ObjectSelectByIdResponse();
            ralsarel_tbl_hasta_resim tResultItem = new ralsarel_tbl_hasta_resim();

            var tCommandExecuter = Build.GetCommandExecuter();

            string IdentifyFieldValue = string.Empty;
            try
            {
                IdentifyFieldValue = tRequestMessage.id.ToString();
                //Set sp parameters
                ParameterBag tSpParameters = new ParameterBag();
                tSpParameters.AddNewParameter("_" + IdentifyColumnField, IdentifyFieldValue, false);
                //execute sp
                var tQuery = tCommandExecuter.ExecuteSpReader("fun_hasta_resim_selectbyresimid", tSpParameters);
                // If no value comes back, SelectedByIdItem is a new, unfilled
                // ralsarel_tbl_hasta_resim and the success flag is not set here. An empty object
                // alone therefore does not mean the row exists.
                tResponseMessage.SelectedByIdItem = tResultItem;
                if (tQuery.HasValue)
                {
                    tResponseMessage.IsTransactionSuccess = true;
                    // Only the first row is mapped. IsTransactionSuccess is set before the
                    // mapping, and a mapping exception turns it back to false.
                    tResponseMessage.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_hasta_resim>((tQuery.FirstTable).Rows[0]);
                }
            }
            catch
            {
                tResponseMessage.IsTransactionSuccess = false;
            }

            return tResponseMessage;
        }
    }
}
