/*
 * Loads the detail lines of one takas invoice and attaches to each line the QR codes stored for
 * that invoice. ExecuteTransaction first calls fun_takas_detay_getir with the request's TakasId
 * and maps each returned row into a TakasBilgi through FieldOrDefault, which turns database nulls
 * into the type's default. It then calls fun_takas_fatura_qr_code_select_by_fatura_id with the
 * same id and hands the codes out to lines by matching urun_id. An exception is logged and shows
 * only as IsTransactionSuccess = false, so callers must check that flag before trusting the list.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace RALSAREL.Business.Transactions.Takas
{
    public class TakasDetailSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var takasSelect = requestMessage as TakasDetailSelectRequest;
            var response = new TakasDetailSelectResponse();
            var commandExecuter = Build.GetCommandExecuter(true);
            try
            {
                var pBag = new ParameterBag();
                // A request of another type leaves the parameter bag empty, so
                // fun_takas_detay_getir is called without an invoice id.
                if (takasSelect != null)
                {
                    pBag.AddNewParameter("_takas_fatura_id", takasSelect.TakasId);
                }
                var rBag = commandExecuter.ExecuteSpReader("fun_takas_detay_getir", pBag);
                // Success is set before the rows are mapped; an exception later in the block
                // resets it to false in the catch.
                response.IsTransactionSuccess = true;
                // The list is created even when no rows come back, so the success path returns an
                // empty list, not null.
                response.SeciliKalemListesi = new List<TakasBilgi>();
                if (rBag.HasValue)
                {
                    foreach (DataRow row in rBag.FirstTable.Rows)
                    {
                        TakasBilgi bilgi = new TakasBilgi();

                        // A null column gives the type's default: a null adet becomes 0 and a null
                        // urun_adi becomes null, while the Nullable<decimal> fields keep null
                        // rather than 0.
                        bilgi.takas_kalem_id = DataRowExtensions.FieldOrDefault<int>(row, "takas_fatura_kalem_id");
                        bilgi.urun_id = DataRowExtensions.FieldOrDefault<int>(row, "urun_id");
                        // The same column fills both urun_id and UrunId; the lowercase urun_id is
                        // the one used below to match QR codes.
                        bilgi.UrunId = DataRowExtensions.FieldOrDefault<int>(row, "urun_id");
                        bilgi.UrunAdi = DataRowExtensions.FieldOrDefault<string>(row, "urun_adi");
                        bilgi.TakasAdet = DataRowExtensions.FieldOrDefault<int>(row, "adet");
                        bilgi.TakasMfAdet = DataRowExtensions.FieldOrDefault<int>(row, "mf_adet");
                        bilgi.TakasTutar = DataRowExtensions.FieldOrDefault<decimal>(row, "takas_tutar");
                        bilgi.TakasToplamTutar = DataRowExtensions.FieldOrDefault<decimal>(row, "takas_toplam_tutar");
                        bilgi.GecerliSonAlimMaliyet = DataRowExtensions.FieldOrDefault<Nullable<decimal>>(row, "son_alim_maliyet");
                        bilgi.GecerliDepocuFiyat = DataRowExtensions.FieldOrDefault<decimal>(row, "birim_depocu_fiyat");
                        // GecerliBirimMaliyet reads the same son_alim_maliyet column as
                        // GecerliSonAlimMaliyet, so both start with the same value.
                        bilgi.GecerliBirimMaliyet = DataRowExtensions.FieldOrDefault<Nullable<decimal>>(row, "son_alim_maliyet");
                        bilgi.GecerliPsfTutar = DataRowExtensions.FieldOrDefault<decimal>(row, "birim_psf_tutar");
                        bilgi.GecerliSonTakasAlimMaliyet = DataRowExtensions.FieldOrDefault<Nullable<decimal>>(row, "son_takas_alim_maliyet");
                        bilgi.GecerliOzelFiyat = DataRowExtensions.FieldOrDefault<Nullable<decimal>>(row, "ozel_fiyat");
                        bilgi.GecerliKamuFiyat = DataRowExtensions.FieldOrDefault<Nullable<decimal>>(row, "birim_kamu_fiyat");
                        bilgi.GecerliKullaniciFiyat1 = DataRowExtensions.FieldOrDefault<Nullable<decimal>>(row, "kullanici_fiyat_1");
                        bilgi.GecerliKullaniciFiyat2 = DataRowExtensions.FieldOrDefault<Nullable<decimal>>(row, "kullanici_fiyat_2");
                        bilgi.GecerliKdvOran = DataRowExtensions.FieldOrDefault<int>(row, "ilac_kdv_oran");
                        bilgi.NetTakasTutar = DataRowExtensions.FieldOrDefault<decimal>(row, "net_takas_tutar");
                        bilgi.NetTakasToplamTutar = DataRowExtensions.FieldOrDefault<decimal>(row, "net_takas_toplam_tutar");
                        bilgi.UtsUrunu = DataRowExtensions.FieldOrDefault<bool>(row, "uts_urun");

                        response.SeciliKalemListesi.Add(bilgi);
                    }
                }
                var qrPBag = new ParameterBag();
                qrPBag.AddNewParameter("_takas_fatura_id", takasSelect.TakasId);
                var rBagQrKods = commandExecuter.ExecuteSpReader("fun_takas_fatura_qr_code_select_by_fatura_id", qrPBag);
                var qrKodList = new List<ralsarel_tbl_qr_kod>();
                if (rBagQrKods.HasValue)
                {
                    // When the QR query returns nothing, qrKodList stays the empty list created
                    // above.
                    qrKodList = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(rBagQrKods.FirstTable);
                }

                // Even with no codes, every line gets an empty QrCodeList, so no line returned on
                // the success path has a null list.
                if (qrKodList == null || qrKodList.Count == 0)
                {
                    response.SeciliKalemListesi.ForEach(x => {
                        x.QrCodeList = new List<ralsarel_tbl_qr_kod>();
                    });
                }
                else
                {
                    foreach (var tBilgi in response.SeciliKalemListesi)
                    {
                        tBilgi.QrCodeList = new List<ralsarel_tbl_qr_kod>();
                        // Matching is by product, not by line: codes for product 7 are copied to
                        // every line whose urun_id is 7, so two lines for the same product receive
                        // the same codes.
                        tBilgi.QrCodeList.AddRange(qrKodList.Where(x => x.urun_id == tBilgi.urun_id).ToList());
                    }
                }
               
            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
                response.IsTransactionSuccess = false;
            }
            return response;

        }
    }
    public static class DataRowExtensions
    {
        /// <summary>
        /// Returns row.Field&lt;T&gt; when the column holds a value and default(T) otherwise: 0 for
        /// int and decimal, false for bool, null for string and nullable types. A column name
        /// absent from the table makes IsNull throw instead of returning a default.
        /// </summary>
        public static T FieldOrDefault<T>(this DataRow row, string columnName)
        {
            if (!row.IsNull(columnName))
                return row.Field<T>(columnName);
            return default(T);
        }
    }

}
