/*
 * Lists the medicines linked to a customer group. The request's currentId is passed as
 * "_musteri_grup_id" to fun_musteri_grup_ilac_select, and the rows are returned as
 * ralsarel_view_musteri_grup_ilac entries.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient.PatientCurrentGroup
{
    /// <summary>
    /// Hasta Müşteri Grup İlaç Listesi İşlemini gerçekleştirir.
    /// </summary>
    public class HastaMusteriGrupIlacSelectTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Select parametesi
        /// </summary>
        private const string CS_SELECT_PARAMETER ="_musteri_grup_id";

        #region BaseBusinessTransaction Members
        /// <summary>
        /// İlaç Listesi İşlemini gerçekleştirir.
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            ObjectSelectByCurrentIdRequest request = RequestMessage as ObjectSelectByCurrentIdRequest;
            ObjectSelectByCurrentIdResponse response = new ObjectSelectByCurrentIdResponse();
            
            // This is read before the try block, so a message that is not an
            // ObjectSelectByCurrentIdRequest throws to the caller here. The value is treated as
            // the customer group id and passed as an int rather than converted to text.
            int parameter = request.currentId;

            var Executor = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter(CS_SELECT_PARAMETER, parameter, false);
                var select = Executor.ExecuteSpReader("fun_musteri_grup_ilac_select", parameterBag);

                // With no rows, SelectedByCurrentIdItems is not assigned and keeps the value the
                // new response gave it, while success is still reported.
                if (select.HasValue)
                {
                    // Rows are mapped to the view type, so the function's columns must match the
                    // ralsarel_view_musteri_grup_ilac properties.
                    response.SelectedByCurrentIdItems = MappingHelper.MapMultipleObjectToArray<ralsarel_view_musteri_grup_ilac>(select.FirstTable);
                }
                response.IsTransactionSuccess = true;
            }
            catch
            {
                // Connection, execution and mapping errors all land here and are reported only as
                // a false flag, with no message text.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
        #endregion
    }
}
