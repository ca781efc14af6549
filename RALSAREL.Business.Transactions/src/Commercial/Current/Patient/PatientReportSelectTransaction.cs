/*
 * Lists the report rows of one patient through fun_hasta_rapor_select. The request's hastaId is
 * passed as _hasta_id, and the first table is mapped to a list of ralsarel_tbl_hasta_raporlar. An
 * empty result still counts as success.
 */
namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    using RALSAREL.Common.BusinessMessages;
    using RALSAREL.Common.BusinessMessages.Current;
    using RALSAREL.Common.Helpers;
    using RALSAREL.Data;
    using RALSAREL.Data.DBExecuter.DBHelpers;
    using RALSAREL.Common.Objects.DataBaseTypes;
    using System.Collections.Generic;

    /// <summary>
    /// The patient raport select transaction.
    /// </summary>
    public class PatientReportSelectTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// The identify column field.
        /// </summary>
        private const string IdentifyColumnField = "_hasta_id";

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
            var req = RequestMessage as PatientReportRequest;
            var res = new PatientReportResponse();
            List<ralsarel_tbl_hasta_raporlar> mappedResult = new List<ralsarel_tbl_hasta_raporlar>();
            // The request must be a non-null PatientReportRequest; a null req throws inside the
            // try and is reported as failure.
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var pBag = new ParameterBag();
                pBag.AddNewParameter(IdentifyColumnField, req.hastaId);

                var result = executer.ExecuteSpReader("fun_hasta_rapor_select", pBag);

                // raporList is assigned only when rows came back. Unlike the filtered report
                // transaction, an empty result leaves it unset instead of setting an empty list.
                if (result.HasValue)
                {
                    mappedResult = MappingHelper.MapMultipleObject<ralsarel_tbl_hasta_raporlar>(result.FirstTable);
                    res.raporList = mappedResult;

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
