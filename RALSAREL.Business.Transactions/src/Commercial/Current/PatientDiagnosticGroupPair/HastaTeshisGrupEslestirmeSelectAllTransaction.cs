/*
 * Fetches all patient-to-diagnosis-group link rows with one database function call and maps the
 * first result table into an array of link entities. The response item starts null and is replaced
 * only when rows return. Success is set after the mapping, so a throw in either the call or the
 * mapping reports failure.
 */
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Objects;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Commercial.Current.PatientDiagnosticGroupPair
{
    /// <summary>
    /// Lists every patient-to-diagnosis-group link.
    /// </summary>
    public class HastaTeshisGrupEslestirmeSelectAllTransaction : BaseBusinessTransaction
    {

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse ResponseObject = new ObjectSelectAllResponse();
            ralsarel_tbl_hasta_teshis_grup[] DataBaseObject = null;
            ICommandExecuter MyExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {

                // No parameters are passed, so the function returns the whole set of links.
                ResultBag TransactionResult = MyExecuter.ExecuteSpReader("fun_hasta_teshis_grup_eslestirme_selectall");

                // The item is null when no rows come back.
                ResponseObject.SelectedAllItem = DataBaseObject;

                if (TransactionResult.HasValue)
                {
                    // The mapped type differs from the declared local's type, which is used only
                    // for the null default.
                    ResponseObject.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_hasta_teshis_grup_eslestirme>(TransactionResult.FirstTable);
                }

                // Reached only after the mapping finishes, so a mapping exception goes to the
                // catch before success is ever set.
                ResponseObject.IsTransactionSuccess = true;
            }
            catch
            {
                // The item may already hold the null default here. The exception itself is
                // discarded.
                ResponseObject.IsTransactionSuccess = false;
            }

            return ResponseObject;
        }
    }
}
