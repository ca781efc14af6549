using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.Objects.Enums;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient.PatientCurrentGroup
{
    /// <summary>
    /// Hasta'yı Müşteri Gruptan Silme İşlemini Gerçekleştirir.
    /// </summary>
    public class HastaCariGrupDeleteHastaTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Müşteri Grubunda hastayı silmek için kullanılır.
        /// </summary>
        private const string IdentifyColumnField = "id";

        #region BaseBusinessTransaction Members
        /// <summary>
        /// FunctionType Default Degeri Tanimlar
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.MUDAVIM_FIRMA; }
        }
        /// <summary>
        /// OperationType Default Degeri Tanimlar
        /// </summary>
        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.DELETE; }
        }
        /// <summary>
        /// Hasta'yı müşteri gruptan çıkartma işlemini gerçekleştirir.
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // DeleteItem must be a ralsarel_tbl_cari_hasta. A null or other-typed item gives null,
            // the id access below throws, and the catch reports failure.
            ObjectDeleteRequest request = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse response = new ObjectDeleteResponse();

            ralsarel_tbl_cari_hasta UpdateObject = request.DeleteItem as ralsarel_tbl_cari_hasta;

            var Executor = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                    // Only the pairing row's id is sent. The function is named for removing a
                    // patient from the group, not deleting the record.
                    parameterBag.AddNewParameter("_" + IdentifyColumnField, UpdateObject.id, false);
                Executor.ExecuteSpReader("fun_hasta_cari_grup_removepatient", parameterBag);
                // Success means only that no exception was thrown; it does not confirm that a row
                // was affected.
                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }
        #endregion

    }
}
