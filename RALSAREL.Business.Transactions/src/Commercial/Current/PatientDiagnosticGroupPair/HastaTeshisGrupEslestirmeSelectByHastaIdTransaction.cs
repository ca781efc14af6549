/*
 * Lists a patient's diagnosis-group links. The request id is sent as the "_hasta_id" parameter to
 * the by-patient database function, and every row of the first table is mapped into a link array.
 * Unlike the single-row readers, this places an array in the by-id response slot, so callers must
 * cast SelectedByIdItem to an array. Any exception, including one from a null request, reports
 * failure.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Objects;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using System.Dynamic;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Commercial.Current.PatientDiagnosticGroupPair
{
    /// <summary>
    /// Lists every diagnosis-group link for one patient; the id in the request is the patient id.
    /// </summary>
    public class HastaTeshisGrupEslestirmeSelectByHastaIdTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Used directly to build the parameter name: "_" plus "hasta_id" gives "_hasta_id", with
        /// no reflection lookup.
        /// </summary>
        private const string IdentifyColumnField = "hasta_id";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            ObjectSelectByIdRequest RequestObject = RequestMessage as ObjectSelectByIdRequest;
            ObjectSelectByIdResponse ResponseObject = new ObjectSelectByIdResponse();
            ralsarel_tbl_hasta_teshis_grup_eslestirme[] DataBaseObject = null;
            ICommandExecuter MyExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            string IdentifyValue = string.Empty;

            try
            {
                // A null or wrongly typed request throws here into the catch. For example, an id
                // of 42 is sent as the string "42".
                IdentifyValue = RequestObject.id.ToString();


                ParameterBag IdentifyParameter = new ParameterBag();
                IdentifyParameter.AddNewParameter("_" + IdentifyColumnField, IdentifyValue, false);


                ResultBag TransactionResult = MyExecuter.ExecuteSpReader("fun_hasta_teshis_grup_eslestirme_selectbyhastaid", IdentifyParameter);


                // A patient with no links yields a null item while still reporting success.
                ResponseObject.SelectedByIdItem = (object)DataBaseObject;

                if (TransactionResult.HasValue)
                {
                    // Each row becomes one element. For example, a patient with two links gets a
                    // two-element array.
                    ResponseObject.SelectedByIdItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_hasta_teshis_grup_eslestirme>(TransactionResult.FirstTable);
            }

                // Success is set whether or not rows were found.
                ResponseObject.IsTransactionSuccess = true;

               
            }
            catch
            {
                ResponseObject.IsTransactionSuccess = false;
            }

            return ResponseObject;
        }
    }
}
