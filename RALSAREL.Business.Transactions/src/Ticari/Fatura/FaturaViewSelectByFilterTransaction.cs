/*
 * Runs the same filter preparation as FaturaSelectByFilterTransaction but calls
 * fun_fatura_view_select_filtered and maps rows to FaturaViewObject. Unlike that search, success
 * is set only when rows come back, and failures are logged with the exception. An empty result
 * therefore reports false with FilteredList unset, so a caller treats no match like a failure.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Filters;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Reflection;


namespace RALSAREL.Business.Transactions.Ticari.Fatura {
    public class FaturaViewSelectByFilterTransaction : BaseBusinessTransaction {

        /// <summary>
        /// One logger per type, shared by every instance, used here only to record the caught
        /// exception.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);


        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null) {
            FaturaSelectByFilterRequest request = RequestMessage as FaturaSelectByFilterRequest;
            FaturaViewSelectByFilterResponse result = new FaturaViewSelectByFilterResponse();
            ICommandExecuter cmd = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            // Stays false unless the function returns rows, since nothing after the query sets it
            // otherwise.
            result.IsTransactionSuccess = false;
            try {
                ParameterBag parameterBag = new ParameterBag();
                FaturaListesiFiltresi filtre = request.Filtre;

                // An unset start or end (DateTime.MinValue) becomes a fixed wide bound, so a
                // missing date never narrows the search.
                filtre.FaturaTarihBaslangic = filtre.FaturaTarihBaslangic == DateTime.MinValue ? new DateTime(1980, 01, 01) : filtre.FaturaTarihBaslangic;
                filtre.FaturaTarihBitis = filtre.FaturaTarihBitis == DateTime.MinValue ? new DateTime(2100, 01, 01) : filtre.FaturaTarihBitis;
                // Parameter names must match fun_fatura_view_select_filtered; unset filter fields
                // are sent unchanged for the function to interpret.
                parameterBag.AddNewParameter("_fatura_cari_id", filtre.CariAdiKodu, false);
                parameterBag.AddNewParameter("_fatura_islem_tipi", filtre.EylemTuruKodu, false);
                parameterBag.AddNewParameter("_fatura_fatura_tipi", filtre.FaturaCesidiKodu, false);
                parameterBag.AddNewParameter("_fatura_tarih_baslangic", filtre.FaturaTarihBaslangic, false);
                parameterBag.AddNewParameter("_fatura_tarih_bitis", filtre.FaturaTarihBitis, false);
                parameterBag.AddNewParameter("_fatura_tutar_min", filtre.TutarMinimum, false);
                parameterBag.AddNewParameter("_fatura_tutar_max", filtre.TutarMaksimum, false);
                parameterBag.AddNewParameter("_kki_degisim", filtre.KkiDegisimKodu, false);
                parameterBag.AddNewParameter("_fiyat_degisim", filtre.FiyatDegisimKodu, false);
                parameterBag.AddNewParameter("_recete_turu", filtre.ReceteTuruKodu, false);
                parameterBag.AddNewParameter("_fatura_numarasi", filtre.FaturaNumarasi, false);

                if (!string.IsNullOrEmpty(filtre.BarkodNo)) {
                    string barkod = filtre.BarkodNo;
                    // Left-pads a non-empty barcode with zeros to 14 characters, e.g. "123" gains
                    // eleven zeros; longer values are sent as given.
                    while (barkod.Length < 14) {
                        barkod = "0" + barkod;
                    }
                    parameterBag.AddNewParameter("_barcode", barkod, false);
                }
                else {
                    parameterBag.AddNewParameter("_barcode", "", false);
                }

                if (!string.IsNullOrEmpty(filtre.KarekodNo)) {
                    // Only the serial number and global trade number of the parsed code are bound.
                    // A parse that throws or returns null sends execution to the catch.
                    var qrObj = QRObjectCreateHelper.CodeToQRObject(filtre.KarekodNo);
                    parameterBag.AddNewParameter("_seri_numarasi", qrObj.seri_numarasi, false);
                    parameterBag.AddNewParameter("_global_ticaret_numarasi", qrObj.global_ticaret_numarasi, false);
                }
                else {
                    // Both QR parts go as empty strings when no code is given, so the parameter
                    // set is identical on every path.
                    parameterBag.AddNewParameter("_seri_numarasi", "", false);
                    parameterBag.AddNewParameter("_global_ticaret_numarasi", "", false);
                }

                // Bound after the optional branches, so the function always receives all fifteen
                // parameters in the same order.
                parameterBag.AddNewParameter("_uts_bilgi", filtre.UtsBildirimYapilmayan, false);

                ResultBag commandResult = cmd.ExecuteSpReader("fun_fatura_view_select_filtered", parameterBag);
                if (commandResult.HasValue) {
                    // Rows are mapped straight into an array; no intermediate list is kept.
                    result.FilteredList = MappingHelper.MapMultipleObjectToArray<FaturaViewObject>(commandResult.FirstTable);
                    result.IsTransactionSuccess = true;

                }
            }
            catch (Exception exp) {
                // The response carries no error text, so the logged message and exception are the
                // only record of the cause.
                result.IsTransactionSuccess = false;
                log.Error("[FaturaViewSelectByFilterTransaction]: fatura listesi sorgulanırken bir hata ile karşılaşıldı. ", exp);
            }

            return result;
        }

    }
}
