/*
 * Looks up a patient by tckn through fun_cari_hasta_selectbytckn. An empty tckn fails early.
 * Otherwise the trimmed value is sent as _tckn and the first row is mapped. A found patient
 * replaces an empty placeholder, and the call reports success even when no patient matches.
 */
namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    using System;
    using RALSAREL.Common.BusinessMessages;
    using RALSAREL.Common.BusinessMessages.Current;
    using RALSAREL.Common.Helpers;
    using RALSAREL.Common.Objects.DataBaseTypes;
    using RALSAREL.Data;
    using RALSAREL.Data.DBExecuter.DBHelpers;

    /// <summary>
    /// The patient current select by tckn transaction.
    /// </summary>
    public class PatientCurrentSelectByTCKNTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// The identify column field.
        /// </summary>
        private const string IdentifyColumnField = "_tckn";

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
            var req = RequestMessage as PatientBtTCKNRequest;

            var res = new PatientBtTCKNResponse();
            var hasta = new ralsarel_tbl_cari_hasta();
            // The request must be a non-null PatientBtTCKNRequest, because this line runs before
            // the try.
            var executer = req.OpenCommandExecuter == null ? RALSAREL.Data.DependencyController.Build.GetCommandExecuter() : req.OpenCommandExecuter;

            try
            {
                // Null or "" returns failure without querying. A tckn of only spaces passes this
                // check and is queried as "".
                if (string.IsNullOrEmpty(req.tckn))
                {
                    res.IsTransactionSuccess = false;

                    return res;
                }

                var pBag = new ParameterBag();

                pBag.AddNewParameter(IdentifyColumnField, req.tckn?.Trim());

                var result = executer.ExecuteSpReader("fun_cari_hasta_selectbytckn", pBag);

                res.hasta_bilgi = hasta;

                if (result.HasValue)
                {

                    ralsarel_tbl_cari_hasta dbHasta = MappingHelper.MapSingleObject<ralsarel_tbl_cari_hasta>(result.FirstTable.Rows[0]);
                    // A mapped row is used only when it is non-null with a non-zero id. Otherwise
                    // hasta_bilgi keeps the empty placeholder, and the transaction still reports
                    // success.
                    if (dbHasta != null && dbHasta.id != 0)
                    {
                        res.hasta_bilgi = dbHasta;
                    }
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
