/*
 * Fetches one patient by id through fun_cari_hasta_select. The request id is passed as _id. The
 * first row of the first table is mapped to ralsarel_tbl_cari_hasta. Exceptions are logged through
 * Logger when it is available and reported as failure.
 */
namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    using System;
    using RALSAREL.Common.BusinessMessages;
    using RALSAREL.Common.BusinessMessages.CommonMessages;
    using RALSAREL.Common.Helpers;
    using RALSAREL.Common.Objects.DataBaseTypes;
    using RALSAREL.Data;
    using RALSAREL.Data.DBExecuter.DBHelpers;

    /// <summary>
    /// The patient current select by id transaction.
    /// </summary>
    public class PatientCurrentSelectByIdTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// The identify column field.
        /// </summary>
        private const string IdentifyColumnField = "id";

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
            var req = RequestMessage as ObjectSelectByIdRequest;

            var res = new ObjectSelectByIdResponse();
            var hasta = new ralsarel_tbl_cari_hasta();
            // The request must be a non-null ObjectSelectByIdRequest, because this line runs
            // before the try.
            var executer = req.OpenCommandExecuter == null ? RALSAREL.Data.DependencyController.Build.GetCommandExecuter() : req.OpenCommandExecuter;

            try
            {
                var pBag = new ParameterBag();
                pBag.AddNewParameter("_" + IdentifyColumnField, req.id);

                var result = executer.ExecuteSpReader("fun_cari_hasta_select", pBag);

                // An empty patient object is assigned first, so SelectedByIdItem is non-null when
                // the query runs without throwing.
                res.SelectedByIdItem = hasta;

                if (result.HasValue)
                {
                    // Success is set only when rows were returned; a missing id leaves the empty
                    // placeholder without marking success.
                    res.IsTransactionSuccess = true;
                    res.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_cari_hasta>(result.FirstTable.Rows[0]);
                }
            }
            catch (Exception ex)
            {
                // Logger is checked before use, so a missing logger does not turn the error path
                // into a second exception.
                if (Logger != null)
                {
                    Logger.Error("Hasta id'ye göre getirme transaction işlemi sırasında hata oluştu:", ex);
                }

                res.IsTransactionSuccess = false;
            }

            return res;
        }
    }
}
