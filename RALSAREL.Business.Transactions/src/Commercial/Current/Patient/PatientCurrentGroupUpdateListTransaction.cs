/*
 * Assigns a set of patients to one group with a single call to
 * fun_cari_hasta_musteri_grubu_update, passing GroupId and the whole PatientList. The FunctionType
 * and OperationType overrides mark it as a FunctionCariValueSave update. Any exception is
 * swallowed and reported only as IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System.Data.SqlClient;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    public class PatientCurrentGroupUpdateListTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.FunctionCariValueSave;
        public override AuthenticationOperationType OperationType => AuthenticationOperationType.Update;


        /// <summary>
        /// Transaction statement
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            PatientCurrentGroupUpdateListRequest insertRqMessage = RequestMessage as PatientCurrentGroupUpdateListRequest;
            PatientCurrentGroupUpdateListResponse insertRsMessage = new PatientCurrentGroupUpdateListResponse();

            // Always a new executer, so this update does not take part in any executer the caller
            // may have open.
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag SpParameter = new ParameterBag();
                SpParameter.AddNewParameter("_cari_grup_id", insertRqMessage.GroupId);
                // The list is handed to AddNewParameter as a single value, so every id goes to the
                // stored function in one call rather than one call per patient.
                SpParameter.AddNewParameter("_hasta_id_list", insertRqMessage.PatientList);

                // The result is not read, so success means only that no exception was thrown, even
                // if no patient was changed.
                commandExecuter.ExecuteSpReader("fun_cari_hasta_musteri_grubu_update", SpParameter);

                insertRsMessage.IsTransactionSuccess = true;
            }
            catch
            {
                insertRsMessage.IsTransactionSuccess = false;
            }
            return insertRsMessage;
        }
    }
}
