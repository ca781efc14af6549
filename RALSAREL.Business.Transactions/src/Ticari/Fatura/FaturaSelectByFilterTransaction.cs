/*
 * Searches invoices with the request's FaturaListesiFiltresi and returns the matching rows as
 * ralsarel_view_faturalar objects. It first normalizes the filter: unset dates become wide fixed
 * bounds, a barcode is zero-padded, and a QR code is split into serial and trade numbers. It then
 * binds the same fifteen parameters on every path to
 * fun_fatura_select_filtered_barcode_and_qrcode. Any exception yields a false response without a
 * list. Otherwise the response succeeds even when nothing matched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Filters;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class FaturaSelectByFilterTransaction : BaseBusinessTransaction
    {

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            FaturaSelectByFilterRequest request = RequestMessage as FaturaSelectByFilterRequest;

            FaturaSelectByFilterResponse result = new FaturaSelectByFilterResponse();
            ICommandExecuter cmd = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
           
            result.IsTransactionSuccess = false;
            try
            {
                #region Query
                ParameterBag parameterBag = new ParameterBag();
                FaturaListesiFiltresi filtre = request.Filtre;

                // An unset start or end (DateTime.MinValue) is replaced with a fixed wide bound,
                // so a missing date never narrows the range.
                filtre.FaturaTarihBaslangic = filtre.FaturaTarihBaslangic == DateTime.MinValue ? new DateTime(1980, 01, 01) : filtre.FaturaTarihBaslangic;
                filtre.FaturaTarihBitis = filtre.FaturaTarihBitis == DateTime.MinValue ? new DateTime(2100, 01, 01) : filtre.FaturaTarihBitis;
                // Names must match the stored function's parameters; unset filter fields are sent
                // unchanged, and their handling is left to the function.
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

                if (!string.IsNullOrEmpty(filtre.BarkodNo))
                {
                    string barkod = filtre.BarkodNo;
                    // A non-empty barcode is left-padded with zeros to 14 characters, e.g. "12345"
                    // gets nine zeros and becomes "00000000012345"; one already 14 or longer
                    // passes unchanged, and null or empty sends "".
                    while (barkod.Length < 14)
                    {
                        barkod = "0" + barkod;
                    }
                    parameterBag.AddNewParameter("_barcode", barkod, false);
                }
                else
                {
                    parameterBag.AddNewParameter("_barcode", "", false);
                }

                if (!string.IsNullOrEmpty(filtre.KarekodNo))
                {
                    // Only the parsed serial number and global trade number are sent. If parsing
                    // throws or yields null, the exception lands in the catch and the whole search
                    // fails.
                    var qrObj = QRObjectCreateHelper.CodeToQRObject(filtre.KarekodNo);
                    parameterBag.AddNewParameter("_seri_numarasi", qrObj.seri_numarasi, false);
                    parameterBag.AddNewParameter("_global_ticaret_numarasi", qrObj.global_ticaret_numarasi, false);
                }
                else
                {
                    // Without a QR code both parts go as empty strings, so the function always
                    // receives the same parameter set.
                    parameterBag.AddNewParameter("_seri_numarasi", "", false);
                    parameterBag.AddNewParameter("_global_ticaret_numarasi", "", false);
                }
       
                // Bound last, after both optional branches, whatever the barcode and QR inputs
                // were.
                parameterBag.AddNewParameter("_uts_bilgi", filtre.UtsBildirimYapilmayan, false);
                #endregion




                // Starts empty, so FilteredList becomes an empty array rather than null when the
                // function returns no rows.
                List<ralsarel_view_faturalar> FilteredFaturaList = new List<ralsarel_view_faturalar>();

                ResultBag commandResult = cmd.ExecuteSpReader("fun_fatura_select_filtered_barcode_and_qrcode", parameterBag);

                if (commandResult.HasValue)
                {


                    FilteredFaturaList = MappingHelper.MapMultipleObject<ralsarel_view_faturalar>(commandResult.FirstTable);
                    result.IsTransactionSuccess = true;

                }

                result.FilteredList =  FilteredFaturaList.ToArray();
            }
            catch (Exception)
            {
                // Any exception, including a request of another type leaving request null, returns
                // early with false, no FilteredList and no error text; nothing is logged.
                result.IsTransactionSuccess = false;
                return result;
            }

            // Sets IsTransactionSuccess to true on every path that completes without an exception.
            result.IsTransactionSuccess = true;
            return result;
        }
    }
}
