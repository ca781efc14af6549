/*
 * Checks, for each prescription in a batch, whether it is already recorded, and turns each answer
 * into a colour-coded warning for that prescription number. For every entry of request.InfoList it
 * calls the database function fun_medula_fatura_check with the entry's ReceteNo. It then adds
 * either a red "not registered" or a green "registered" MdlRenkUyari to a list, which is attached
 * to the response once all entries are checked.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DependencyController;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Medula
{
    public class CheckReceteExistTransaction : BaseBusinessTransaction
    {
        private const string CS_PARAMETER_RECETE_NO = "_recete_no";
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaFaturaUyariRequest request = RequestMessage as RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaFaturaUyariRequest;
            List<RALSAREL.Common.BusinessMessages.MedulaObjects.MdlRenkUyari> RenkUyariList = new List<RALSAREL.Common.BusinessMessages.MedulaObjects.MdlRenkUyari>();
            RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaFaturaUyariResponse response = new RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaFaturaUyariResponse();
            try
            {
                // One warning is added per entry, so the result list has as many items as
                // InfoList, in the same order, and duplicate numbers get duplicate warnings.
                foreach (RALSAREL.Common.BusinessMessages.MedulaObjects.rxBasicInfo item in request.InfoList)
                {
                    // A new command executer is obtained for each entry, so every lookup is a
                    // separate database call.
                    var db = Data.DependencyController.Build.GetCommandExecuter(true);
                    Data.DBExecuter.DBHelpers.ParameterBag parameterBag = new Data.DBExecuter.DBHelpers.ParameterBag();
                    parameterBag.AddNewParameter(CS_PARAMETER_RECETE_NO, item.ReceteNo, false);
                    var result = db.ExecuteSpReader("fun_medula_fatura_check", parameterBag);
                    if (result.HasValue)
                    {
                        // Only the first row is read; a row that maps to no
                        // ralsarel_tbl_satis_recete object counts as not registered.
                        if (result.FirstTable.Rows[0].MapSingleObject<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_satis_recete>() == null)
                        {
                            RenkUyariList.Add(new RALSAREL.Common.BusinessMessages.MedulaObjects.MdlRenkUyari("#b4515f", "Reçete No Kayıtlı Değil!", item.ReceteNo));
                        }
                        else
                        {
                            RenkUyariList.Add(new RALSAREL.Common.BusinessMessages.MedulaObjects.MdlRenkUyari("#008b00", "Reçete No Kayıtlı!", item.ReceteNo));
                        }
                    }
                    else
                    {
                        // An empty result gets the same red warning as an unmapped row.
                        RenkUyariList.Add(new RALSAREL.Common.BusinessMessages.MedulaObjects.MdlRenkUyari("#b4515f", "Reçete No Kayıtlı Değil!", item.ReceteNo));
                    }
                }

                // The list is assigned only after every entry was checked, so an exception part
                // way through leaves RenkUyariList unassigned rather than partly filled.
                response.RenkUyariList = RenkUyariList;
                response.IsTransactionSuccess = true;
            }
            catch
            {
                // Any exception ends here with IsTransactionSuccess false, including the one
                // raised when a failed cast leaves request null.
                response.IsTransactionSuccess = false;
            }

            return response;

        }
    }
}
