/*
 * Calls a database function with a date range, a list of ids and a group id, maps its first result
 * table to account movement rows and returns them as a list. A request of another type throws
 * inside the try on its first property read, so the caller gets a failed response rather than an
 * exception. When the function returns no rows, the list stays unset while success is still
 * reported.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    /// <summary>
    /// Lists debtor customers' account movements within a date range, filtered by customer ids and
    /// group.
    /// </summary>
    public class BorcluHareketCariHareketSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as BorcluCariHareketGetirRequest;
            var response = new BorcluCariHareketGetirResponse();
            // The executer is built before the try, so a failure while building it throws out of
            // the method.
            var cmdExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameters = new ParameterBag();

                // Values are passed as given. Null handling and date order are left entirely to
                // the database function.
                parameters.AddNewParameter("_baslangic_tarihi", request.BaslanGicTarihi);
                parameters.AddNewParameter("_bitis_tarihi", request.BitisTarihi);
                parameters.AddNewParameter("_hasta_id_list", request.HastaIdList);
                parameters.AddNewParameter("_grup_id", request.GrupId);
                
                var rBag = cmdExecuter.ExecuteSpReader("fun_borclu_hasta_hareket_select", parameters);
                if (rBag.HasValue)
                    response.BorcluCariHareketListesi = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_hareket_v2>(rBag.FirstTable)
                                                                     .ToList();

                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // The exception is neither logged nor rethrown, so the caller sees only
                // IsTransactionSuccess set to false.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
