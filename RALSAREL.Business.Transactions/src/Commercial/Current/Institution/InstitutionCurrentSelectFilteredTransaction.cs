/*
 * Searches institution current accounts by several criteria through fun_cari_kurum_selectfiltered
 * and returns every matching row as a list of ralsarel_tbl_cari_kurum. The filter values come
 * straight from the KurumSelectFilteredRequest. Any exception clears IsTransactionSuccess.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.BusinessMessages.Current.Filter;
using RALSAREL.Common.Helpers;
using System.Linq;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current.Institution
{
    public class InstitutionCurrentSelectFilteredTransaction : BaseBusinessTransaction
    {
        #region BaseBusinessTransaction Members

        /// <summary>
        /// Kurum İş Yeri Cari Hesap Filtered arama islemi.
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            KurumSelectFilteredRequest request = RequestMessage as KurumSelectFilteredRequest;
            KurumSelectFilteredResponse response = new KurumSelectFilteredResponse();

            var Executor = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag parameterBag = new ParameterBag();

                // When the message is not a KurumSelectFilteredRequest, the cast yields null and
                // the call still goes ahead with an empty parameter bag.
                if(request != null)
                {
                    // These five names must match the stored function's arguments, and they differ
                    // from the request field names: for example, indirim_orani is bound to
                    // _ozelindirimorani.
                    parameterBag.AddNewParameter("_kurumadi", request.kurum_adi, false);
                    parameterBag.AddNewParameter("_kurumkodu", request.kurum_kodu, false);
                    parameterBag.AddNewParameter("_vergidairesi", request.vergi_dairesi, false);
                    parameterBag.AddNewParameter("_ozelindirimorani", request.indirim_orani, false);
                    parameterBag.AddNewParameter("_recetegecerliliksuresi", request.recete_gecerlilik_suresi, false);
                }

                var select = Executor.ExecuteSpReader("fun_cari_kurum_selectfiltered", parameterBag);

                if (select.HasValue)
                {
                    // kurumList stays unset when there are no rows or when the call fails.
                    response.kurumList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_kurum>(select.FirstTable).ToList();
                }
                // Success means the call completed, including when no institution matched.
                response.IsTransactionSuccess = true;
            }
            catch { response.IsTransactionSuccess = false; }

            return response;
        }
        #endregion
    }
}
