/*
 * Reads every ICD-10/patient pairing row from the fun_icd10_hasta_eslestirme_selectall procedure
 * and maps the first result table to an array of ralsarel_tbl_icd10_hasta_eslestirme. The request
 * argument is not read.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient.Icd10DefinitionsPatientPair
{
    /// <summary>
    /// Transaction Class for icd10 hasta eslestirme select all
    /// </summary>
    public class Icd10HastaEslestirmeSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse tResponseMessage = new ObjectSelectAllResponse();
            ralsarel_tbl_icd10_hasta_eslestirme[] tResultItems = null;

            var tCommandExecuter = Build.GetCommandExecuter();

            try
            {
                var tQuery = tCommandExecuter.ExecuteSpReader("fun_icd10_hasta_eslestirme_selectall");

                // SelectedAllItem starts as null and stays null when the procedure returns no
                // value, while IsTransactionSuccess is still set to true. Callers therefore get
                // null rather than an empty array when there are no rows.
                tResponseMessage.SelectedAllItem = tResultItems;

                if (tQuery.HasValue)
                    tResponseMessage.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_icd10_hasta_eslestirme>(tQuery.FirstTable);

                tResponseMessage.IsTransactionSuccess = true;
            }
            catch
            {
                tResponseMessage.IsTransactionSuccess = false;
            }

            // IsTransactionSuccess is true only when the query and mapping succeed.
            return tResponseMessage;
        }
    }
}
