/*
 * Returns one page of patients by passing the request's StartRow and EndRow to
 * fun_cari_hasta_select_range. The first table is mapped to an array of ralsarel_tbl_cari_hasta.
 * Exceptions are reported as failure.
 */
namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    using RALSAREL.Common.BusinessMessages;
    using RALSAREL.Common.BusinessMessages.CommonMessages;
    using RALSAREL.Common.Helpers;
    using RALSAREL.Common.Objects.DataBaseTypes;
    using RALSAREL.Data;
    using RALSAREL.Data.DBExecuter.DBHelpers;

    /// <summary>
    /// The patient current select range transaction.
    /// </summary>
    public class PatientCurrentSelectRangeTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// The execute transaction.
        /// </summary>
        /// <param name="RequestMessage">
        /// The request message.
        /// </param>
        /// <returns>
        /// The <see cref="BaseBusinessResponse"/>.
        /// </returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var req = RequestMessage as ObjectSelectRangeRequest;

            var res = new ObjectSelectRangeResponse();
            ralsarel_tbl_cari_hasta[] dArray = null;
            // The request must be a non-null ObjectSelectRangeRequest; a null req throws inside
            // the try and is reported as failure.
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var pBag = new ParameterBag();
                // These parameter names have no leading underscore, unlike the other calls in this
                // namespace, and the values are passed through unchecked.
                pBag.AddNewParameter("StartRow", req.StartRow);
                pBag.AddNewParameter("EndRow", req.EndRow);

                var result = executer.ExecuteSpReader("fun_cari_hasta_select_range", pBag);

                // dArray is null here, so an empty result gives success with a null
                // SelectedByRangeItem rather than an empty array.
                res.SelectedByRangeItem = dArray;

                if (result.HasValue)
                {
                    res.SelectedByRangeItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_hasta>(result.FirstTable);
                }
                res.IsTransactionSuccess = true;
            }
            catch
            {
                res.IsTransactionSuccess = false;
            }

            return res;
        }
    }
}
