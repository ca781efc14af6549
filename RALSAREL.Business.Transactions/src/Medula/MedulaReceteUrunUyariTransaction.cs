/*
 * Fetches product warnings for a list of prescriptions and marks those whose products are on the
 * SUT special-case list. It sends the prescription numbers to fun_medula_recete_uyari_kontrol.
 * When rows come back, it runs GetSutOzelDurumlarTransaction to get the special-case products. It
 * then sets m_sut_uyari on each warning by matching its product ids against those products'
 * ambalaj values.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Data.DependencyController;
using RALSAREL.Common.BusinessMessages.RXWS.Common;
using RALSAREL.Business.Transactions.RXWS.Common;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaReceteUrunUyariTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaReceteUrunUyariRequest request = RequestMessage as RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaReceteUrunUyariRequest;
            RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaReceteUrunUyariResponse response = new RALSAREL.Common.BusinessMessages.MedulaObjects.MedulaReceteUrunUyariResponse();

            // A null request, which includes one of another type, returns the response untouched,
            // with IsTransactionSuccess never set.
            if (request != null)
            {
                try
                {
                    var db = Data.DependencyController.Build.GetCommandExecuter(true);
                    Data.DBExecuter.DBHelpers.ParameterBag parameterBag = new Data.DBExecuter.DBHelpers.ParameterBag();
                    // The whole list is passed as one parameter, so one call covers every
                    // prescription.
                    parameterBag.AddNewParameter("_recete_no_list", request.ReceteNoList, false);
                    var result = db.ExecuteSpReader("fun_medula_recete_uyari_kontrol", parameterBag);
                    // The special-case lookup runs only when the warning query returned data.
                    if (result.HasValue)
                    {
                        //sut özel durumları çekilir
                        GetSutOzelDurumlarTransaction sutOzelDurumTask = new GetSutOzelDurumlarTransaction();
                        // The query filters are grup1 0, an empty grup2 and a grup3 holding 6,
                        // passed as they stand.
                        GetSutOzelDurumlarRequest sutOzelDurumReq = new GetSutOzelDurumlarRequest()
                        {
                            Request = new Entegration.RXWSEntegration.RXWS.sut_sorgula_Request
                            {
                                grup1 = 0,
                                grup2 = new List<int>(),
                                grup3 = new List<int>() { 6 }
                            }
                        };

                        // If the result is not a GetSutOzelDurumlarResponse, res is null and every
                        // m_sut_uyari below becomes false.
                        GetSutOzelDurumlarResponse res = sutOzelDurumTask.ExecuteTransaction(sutOzelDurumReq) as GetSutOzelDurumlarResponse;



                        var urunUyariList = result.FirstTable.MapMultipleObjectToArray<RALSAREL.Common.BusinessMessages.MedulaObjects.MdlReceteUrunUyari>().ToList();
                        foreach (var item in urunUyariList)
                        {
                            // This is true when any id in m_urun_id equals an ambalaj value; for
                            // example, ids {10, 20} against ambalaj values {20, 30} give true, and
                            // an empty id list gives false.
                            item.m_sut_uyari = item.m_urun_id.Any(x => res != null && res.OzelUrunList.Select(y => y.ambalaj).Contains(x));
                        }

                        response.ResultList = urunUyariList;
                    }

                    response.IsTransactionSuccess = true;
                }
                catch (Exception ex)
                {
                    // Any exception, including one from the special-case transaction, sets the
                    // flag false and leaves ResultList unassigned.
                    response.IsTransactionSuccess = false;
                }
            }

            return response;
        }
    }
}
