/*
 * Fetches every follow-up record by calling fun_hasta_takip_selectall with no parameters and maps
 * the first result table into a ralsarel_tbl_hasta_takip array on the response. Any exception,
 * from the call or from the mapping, is swallowed and reported only as IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Patient.Icd10DefinitionsPatientPair
{
    /// <summary>
    /// Lists all follow-up records. The request message is not used.
    /// </summary>
    public class HastaTakipSelectAllTransaction : BaseBusinessTransaction
    {

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            ralsarel_tbl_hasta_takip[] selectAllObject = null;

            var Executor = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                // ExecuteSpReader is called here without a ParameterBag, unlike the other stored
                // functions in this folder.
                var select = Executor.ExecuteSpReader("fun_hasta_takip_selectall");

                // Stays null when nothing is returned. Callers must handle null
                // rather than an empty array.
                response.SelectedAllItem = selectAllObject;
                if (select.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_hasta_takip>(select.FirstTable);
                }
                // Set whether or not rows came back, so it does not signal an empty table.
                response.IsTransactionSuccess = true;
            }
            catch { response.IsTransactionSuccess = false; }

            return response;
        }
        
    }
}
