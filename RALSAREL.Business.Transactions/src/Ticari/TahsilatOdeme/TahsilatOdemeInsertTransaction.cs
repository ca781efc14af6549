/*
 * Calls fun_tahsilat_odeme_insert with four request values and reads an int from the first cell of
 * the result into TahsilatId. When UrunDetayBilgileri has items, it then builds a PL/pgSQL DO
 * block as text that performs fun_tahsilat_urun_detay_insert with those items, stamped with
 * tahsilat_odeme_id set to that int. The two steps use separate executers from
 * DependencyController and run as separate database calls. Any exception is logged and reported
 * only as IsTransactionSuccess false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.TahsilatOdeme;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Entegration.Bill.Entegration;

namespace RALSAREL.Business.Transactions.Ticari.TahsilatOdeme
{
    public class TahsilatOdemeInsertTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Static logger shared by every instance, keyed on this class's type.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            TahsilatOdemeInsertResponse response = new TahsilatOdemeInsertResponse();
            TahsilatOdemeInsertRequest request = RequestMessage as TahsilatOdemeInsertRequest;

            try
            {
                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter("_tip", request.Tip);
                parameters.AddNewParameter("_islem_id_list", request.IslemIdListesi);
                parameters.AddNewParameter("_bilgi_fisi_mi", request.BilgiFisiMi);
                parameters.AddNewParameter("_durum", request.Durum);

                var questionOrder = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true).ExecuteSpReader("fun_tahsilat_odeme_insert", parameters);

                if (questionOrder.HasValue)
                {
                    // If the first cell does not parse, TryParse leaves TahsilatId at 0 and the
                    // detail rows below are still written with tahsilat_odeme_id 0.
                    int.TryParse(questionOrder.FirstTable.Rows[0][0].ToString(), out response.TahsilatId);

                    if (request.UrunDetayBilgileri != null && request.UrunDetayBilgileri.Count > 0)
                    {
                        // A second executer is built for the detail insert rather than reusing the
                        // one that ran the first call.
                        ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

                        // The text becomes DO $URUN$, BEGIN, one PERFORM line, END $URUN$; where
                        // PERFORM runs the function and discards its result.
                        var commingOrder = "DO $URUN$\n";
                        commingOrder += "BEGIN\n";
                        // The items are cast to DataBaseTypes and turned into the argument text,
                        // with the extra column name tahsilat_odeme_id paired with the id read
                        // above.
                        var urunDetayArray = CommonCodeBuilderMethods.InsertArrayItemParamaterGenerate(request.UrunDetayBilgileri.Cast<DataBaseTypes>().ToList(), new List<string>() { "tahsilat_odeme_id" }, new List<object>() { response.TahsilatId }, false);
                        commingOrder += String.Format("PERFORM fun_tahsilat_urun_detay_insert({0});\n", urunDetayArray);
                        commingOrder += "END $URUN$;";

                        // The returned value is not checked; only an exception marks the
                        // transaction failed.
                        executer.ExecuteReaderCommand(commingOrder, true);
                    }
                }

                // Also reached when the first call returns no value, in which case TahsilatId
                // keeps its default and no details are written.
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // The exception is logged with a fixed message; the response carries no error
                // text.
                log.Error("[TahsilatOdemeInsertTransaction] tahsilat ödeme tablosuna kayıt atılırken bir hata ile karşılaşıldı. ", ex);
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
