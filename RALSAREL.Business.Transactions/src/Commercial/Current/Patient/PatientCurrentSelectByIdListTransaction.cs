/*
 * Fetches the patients for a list of ids with one call to fun_cari_hasta_select_by_id_list and
 * returns them as patient_list. The executer is the request's open one when present; otherwise a
 * new one is built. Exceptions are swallowed and reported only as IsTransactionSuccess false.
 */
using RALSAREL.Common;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System.Linq;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    public class PatientCurrentSelectByIdListTransaction : BaseBusinessTransaction
    {
        private const string IdentifyColumnField = "id";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            PatientCurrentSelectByIDListRequest PatientSelectByIdListRqMessage = RequestMessage as PatientCurrentSelectByIDListRequest;
            PatientCurrentSelectByIDListResponse PatientSelectByIdListRsMessage = new PatientCurrentSelectByIDListResponse();

            ralsarel_tbl_cari_hasta PatientCurrentTO = new ralsarel_tbl_cari_hasta();

            // The request must be a PatientCurrentSelectByIDListRequest. Any other type casts to
            // null, and this read then throws before the try.
            ICommandExecuter commandExecuter = PatientSelectByIdListRqMessage.OpenCommandExecuter == null ? RALSAREL.Data.DependencyController.Build.GetCommandExecuter() : PatientSelectByIdListRqMessage.OpenCommandExecuter;
            try
            {
                ParameterBag SpParameter = new ParameterBag();
                // The IDs collection is turned into an array, so every id goes to the stored
                // function as one parameter.
                SpParameter.AddNewParameter("_ids", PatientSelectByIdListRqMessage.IDs.ToArray());
                var ResTbl = commandExecuter.ExecuteSpReader("fun_cari_hasta_select_by_id_list", SpParameter);
                // When HasValue is false, patient_list keeps its constructor value and
                // IsTransactionSuccess is left untouched.
                if (ResTbl.HasValue)
                {
                    PatientSelectByIdListRsMessage.IsTransactionSuccess = true;
                    // Every row of the first result table is mapped and copied into a List.
                    PatientSelectByIdListRsMessage.patient_list = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_hasta>(ResTbl.FirstTable).ToList();
                }
            }
            catch
            { PatientSelectByIdListRsMessage.IsTransactionSuccess = false; }

            return PatientSelectByIdListRsMessage;
        }
    }
}
