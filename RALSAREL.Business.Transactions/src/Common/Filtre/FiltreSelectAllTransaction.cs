/*
 * Reads every stored filter row through fun_filtre_selectall and returns them as a
 * ralsarel_tbl_filtre array in SelectedAllItem. It does not deserialize filtre_xml and does not
 * add the built-in defaults.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Common.Filtre
{
    public class FiltreSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse serviceResponse = new ObjectSelectAllResponse();
            ralsarel_tbl_filtre[] eKurumTuruSelectAllReponseList = null;
            ICommandExecuter commandExecuter = Build.GetCommandExecuter(true);
            try
            {
                var resultBag = commandExecuter.ExecuteSpReader("fun_filtre_selectall");
                // SelectedAllItem starts as null and stays null, with IsTransactionSuccess never
                // set true, when the procedure returns no value. Only a result with HasValue
                // replaces it with the mapped rows.
                serviceResponse.SelectedAllItem = eKurumTuruSelectAllReponseList;
                if (resultBag.HasValue == true)
                {
                    serviceResponse.IsTransactionSuccess = true;
                    serviceResponse.SelectedAllItem =
                        MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_filtre>(resultBag.FirstTable);
                }
            }
            catch
            {
                serviceResponse.IsTransactionSuccess = false;
            }
            return serviceResponse;
        }
    }
}
