using RALSAREL.Common.Helpers;
using RALSAREL.Data.DependencyController;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Medula
{
    /// <summary>
    /// Checks each prescription number in the request against the database and returns one
    /// colour-coded notice per number.
    /// </summary>
    public class CheckReceteExistTransaction : BaseBusinessTransaction
    {
        private const string CS_PARAMETER_RECETE_NO = "_recete_no";
        public override Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            Common.BusinessMessages.MedulaObjects.MedulaFaturaUyariRequest request = RequestMessage as Common.BusinessMessages.MedulaObjects.MedulaFaturaUyariRequest;
            List<Common.BusinessMessages.MedulaObjects.MdlRenkUyari> RenkUyariList = new List<Common.BusinessMessages.MedulaObjects.MdlRenkUyari>();
            Common.BusinessMessages.MedulaObjects.MedulaFaturaUyariResponse response = new Common.BusinessMessages.MedulaObjects.MedulaFaturaUyariResponse();
            try
            {
                // A null request or a null InfoList throws here and ends up as a failed response
                // with no notices.
                foreach (Common.BusinessMessages.MedulaObjects.rxBasicInfo item in request.InfoList)
                {
                    // A new command executer is taken for every prescription, so each lookup runs
                    // on its own.
                    var db = DependencyController.Build.GetCommandExecuter(true);
                    Data.DBExecuter.DBHelpers.ParameterBag parameterBag = new Data.DBExecuter.DBHelpers.ParameterBag();
                    parameterBag.AddNewParameter(CS_PARAMETER_RECETE_NO, item.ReceteNo, false);
                    var result = db.ExecuteSpReader("fun_medula_fatura_check", parameterBag);
                    if (result.HasValue)
                    {
                        // Only the first row is mapped; a row that maps to null counts as not on
                        // record, the same as an empty result.
                        if (result.FirstTable.Rows[0].MapSingleObject<Common.Objects.DataBaseTypes.ralsarel_tbl_satis_recete>() == null)
                        {
                            RenkUyariList.Add(new Common.BusinessMessages.MedulaObjects.MdlRenkUyari("#b4515f", "Reçete No Kayıtlı Değil!", item.ReceteNo));
                        }
                        else
                        {
                            RenkUyariList.Add(new Common.BusinessMessages.MedulaObjects.MdlRenkUyari("#008b00", "Reçete No Kayıtlı!", item.ReceteNo));
                        }
                    }
                    else
                    {
                        RenkUyariList.Add(new Common.BusinessMessages.MedulaObjects.MdlRenkUyari("#b4515f", "Reçete No Kayıtlı Değil!", item.ReceteNo));
                    }
                }

                response.RenkUyariList = RenkUyariList;
                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            return response;

        }
    }
}
