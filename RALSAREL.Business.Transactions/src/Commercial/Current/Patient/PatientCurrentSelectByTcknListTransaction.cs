/*
 * Looks up a single patient by the request's tckn through fun_cari_hasta_selectbytckn and returns
 * it as hasta_bilgi. It follows the kurum and sicil lookup step for step. A not-found result still
 * counts as success and leaves an empty ralsarel_tbl_cari_hasta in the response.
 */
using RALSAREL.Common;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    public class PatientCurrentSelectByTcknListTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Parameter name under which the request's tckn value is sent.
        /// </summary>
        private const string IdentifyColumnField = "_tckn_list";
        /// <summary>
        /// Transaction statement
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // The request must be a PatientBtTCKNRequest. Any other type casts to null, and the
            // OpenCommandExecuter read throws outside the try.
            PatientBtTCKNRequest PatientByTCKNRqMessage = RequestMessage as PatientBtTCKNRequest;

            PatientBtTCKNResponse PatientByTCKNRsMessage = new PatientBtTCKNResponse();

            ralsarel_tbl_cari_hasta PatientCurrentTO = new ralsarel_tbl_cari_hasta();

            ICommandExecuter commandExecuter = PatientByTCKNRqMessage.OpenCommandExecuter == null ? RALSAREL.Data.DependencyController.Build.GetCommandExecuter() : PatientByTCKNRqMessage.OpenCommandExecuter;
            try
            {

                ParameterBag SpParameter = new ParameterBag();
                SpParameter.AddNewParameter(IdentifyColumnField, PatientByTCKNRqMessage.tckn);

                var ResTbl = commandExecuter.ExecuteSpReader("fun_cari_hasta_selectbytckn", SpParameter);
                // Preset so that hasta_bilgi is non-null on a miss.
                PatientByTCKNRsMessage.hasta_bilgi = PatientCurrentTO;

                if (ResTbl.HasValue)
                {
                    // Only the first row of the first table is used; if the function returns
                    // several, the rest are dropped.
                    ralsarel_tbl_cari_hasta selPatient = MappingHelper.MapSingleObject<ralsarel_tbl_cari_hasta>(ResTbl.FirstTable.Rows[0]);
                    // A null mapping or one with id 0 is treated as no match, which keeps the
                    // empty record.
                    if (selPatient != null && selPatient.id != 0)
                    {
                        PatientByTCKNRsMessage.hasta_bilgi = selPatient;
                    }
                }
                // Set on both the found and the not-found path; only an exception makes it false.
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
