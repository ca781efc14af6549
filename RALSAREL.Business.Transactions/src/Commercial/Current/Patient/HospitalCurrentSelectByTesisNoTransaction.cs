/*
 * Looks up a single hospital record by its tesisNo. The request's tesisNo goes into a parameter
 * bag under _tesis_no, and fun_cari_hasta_selectbytesisno runs through a command executer. The
 * first row of the first result table is mapped onto ralsarel_tbl_cari_hasta and returned in a
 * HospitalByTesisNoResponse. Any exception is swallowed and reported as a failed transaction.
 */
namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    using RALSAREL.Common.BusinessMessages;
    using RALSAREL.Common.BusinessMessages.Current;
    using RALSAREL.Common.Helpers;
    using RALSAREL.Common.Objects.DataBaseTypes;
    using RALSAREL.Data;
    using RALSAREL.Data.DBExecuter.DBHelpers;
    using RALSAREL.Data.DBExecuter.Interfaces;

    /// <summary>
    /// The hospital current select by tesis no transaction.
    /// </summary>
    public class HospitalCurrentSelectByTesisNoTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// The identify column field.
        /// </summary>
        private const string IdentifyColumnField = "_tesis_no";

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
            var req = RequestMessage as HospitalByTesisNoRequest;

            var res = new HospitalByTesisNoResponse();
            var hastane = new ralsarel_tbl_cari_hastane();
            // The executer is the caller's OpenCommandExecuter when one is supplied, and a new one
            // from DependencyController otherwise. The request must be a non-null
            // HospitalByTesisNoRequest, because this line runs before the try and a null req
            // throws to the caller.
            var executer = req.OpenCommandExecuter == null ? RALSAREL.Data.DependencyController.Build.GetCommandExecuter() : req.OpenCommandExecuter;

            try
            {
                var pBag = new ParameterBag();

                pBag.AddNewParameter(IdentifyColumnField, req.tesisNo);

                var result = executer.ExecuteSpReader("fun_cari_hastane_selectbytesisno", pBag);
                // The empty placeholder is assigned first, so hastane_bilgi is never null even
                // when the query returns nothing.
                res.hastane_bilgi = hastane;

                // IsTransactionSuccess is set to true only when rows came back, so a query that
                // finds no hospital does not report success.
                if (result.HasValue)
                {
                    res.hastane_bilgi = MappingHelper.MapSingleObject<ralsarel_tbl_cari_hastane>(result.FirstTable.Rows[0]);
                    res.IsTransactionSuccess = true;
                }
            }
            catch
            {
                res.IsTransactionSuccess = false;
            }

            return res;
        }
    }
}
