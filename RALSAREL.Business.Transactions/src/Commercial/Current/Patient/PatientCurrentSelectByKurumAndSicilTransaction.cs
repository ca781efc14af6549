/*
 * Looks up a single patient by kurumId and sicilNo through fun_cari_hasta_selectbykurum_and_sicil.
 * The result is returned as hasta_bilgi of a PatientBtTCKNResponse, the same response type the
 * tckn lookup uses. A miss is not an error: the response then carries an empty
 * ralsarel_tbl_cari_hasta and IsTransactionSuccess true.
 */
using RALSAREL.Common;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    public class PatientCurrentSelectByKurumAndSicilTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Parameter names under which the two lookup keys are sent to the stored function.
        /// </summary>
        const string KurumIdField = "_kurum_id";
        const string SicilNoField = "_sicil_no";

        /// <summary>
        /// Transaction statement
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // The request must be a PatientByKurumAndSicilRequest. Otherwise the cast gives null,
            // and the read of OpenCommandExecuter throws before the try.
            PatientByKurumAndSicilRequest PatientByKurumAndSicilRqMessage = RequestMessage as PatientByKurumAndSicilRequest;

            PatientBtTCKNResponse PatientByTCKNRsMessage = new PatientBtTCKNResponse();

            ralsarel_tbl_cari_hasta PatientCurrentTO = new ralsarel_tbl_cari_hasta();

            ICommandExecuter commandExecuter = PatientByKurumAndSicilRqMessage.OpenCommandExecuter == null ? RALSAREL.Data.DependencyController.Build.GetCommandExecuter() : PatientByKurumAndSicilRqMessage.OpenCommandExecuter;
            try
            {

                ParameterBag SpParameter = new ParameterBag();
                SpParameter.AddNewParameter(KurumIdField, PatientByKurumAndSicilRqMessage.kurumId);
                SpParameter.AddNewParameter(SicilNoField, PatientByKurumAndSicilRqMessage.sicilNo);
                var ResTbl = commandExecuter.ExecuteSpReader("fun_cari_hasta_selectbykurum_and_sicil", SpParameter);
                // Preset so that hasta_bilgi is non-null whenever no exception occurs, found or
                // not.
                PatientByTCKNRsMessage.hasta_bilgi = PatientCurrentTO;

                if (ResTbl.HasValue)
                {
                    ralsarel_tbl_cari_hasta selPatient = MappingHelper.MapSingleObject<ralsarel_tbl_cari_hasta>(ResTbl.FirstTable.Rows[0]);
                    // A null mapping or one with id 0 counts as no match and keeps the empty
                    // record. For example, a mapped id of 0 leaves the new object in place, while
                    // an id of 42 replaces it.
                    if (selPatient != null && selPatient.id != 0)
                    {
                        PatientByTCKNRsMessage.hasta_bilgi = selPatient;
                    }
                }
                // Reported on both the found and the not-found path, so callers tell them apart by
                // looking at hasta_bilgi, not at this flag.
                PatientByTCKNRsMessage.IsTransactionSuccess = true;
            }
            catch
            {
                PatientByTCKNRsMessage.IsTransactionSuccess = false;
            }

            return PatientByTCKNRsMessage;
        }
    }
}
