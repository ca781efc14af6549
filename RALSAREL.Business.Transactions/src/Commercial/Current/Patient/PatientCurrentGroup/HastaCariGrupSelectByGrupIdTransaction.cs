/*
 * Lists the patient current accounts in one customer group. The request id goes to
 * fun_hasta_cari_grup_selectbygrupid as "_hasta_cari_grup_id", and the returned rows are mapped to
 * a ralsarel_tbl_cari_hasta array.
 */
using System.Reflection;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient.PatientCurrentGroup
{
    /// <summary>
    /// Müşteri Grubuna ait Hastaları verir
    /// </summary>
    public class HastaCariGrupSelectByGrupIdTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Id ile arama yapar
        /// </summary>
        private const string IdentifyColumnField = "hasta_cari_grup_id";

        #region BaseBusinessTransaction Members
        /// <summary>
        /// Müşteri Grubunda hastaları getirir
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectByIdRequest request = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse response = new ObjectSelectByIdResponse();
            // Besides resolving the parameter name, this empty object is the fallback result.
            // SelectedByIdItem therefore holds either a single empty entity or an array, depending
            // on whether rows came back, so callers must check its runtime type.
            ralsarel_tbl_cari_hasta identifyObject = new ralsarel_tbl_cari_hasta();

            var Executor = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            string identifyParameter = string.Empty;

            try
            {
                // hasta_cari_grup_id must be a public property of ralsarel_tbl_cari_hasta; its
                // name gives "_hasta_cari_grup_id".
                PropertyInfo propertyInfo = identifyObject.GetType().GetProperty(IdentifyColumnField);
                // The group id is sent as text, so group 3 becomes "3". A message of the wrong
                // type throws here inside the try and is reported as failure.
                identifyParameter = request.id.ToString();

                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_" + propertyInfo.Name, identifyParameter, false);

                var select = Executor.ExecuteSpReader("fun_hasta_cari_grup_selectbygrupid", parameterBag);
                response.SelectedByIdItem = identifyObject;
                if (select.HasValue)
                {
                    // Every returned row is mapped, in the order the function returns them.
                    response.SelectedByIdItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_hasta>(select.FirstTable);
                }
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
