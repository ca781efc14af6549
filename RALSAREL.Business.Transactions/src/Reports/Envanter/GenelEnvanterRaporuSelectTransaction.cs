/*
 * Builds the general inventory report by turning each filter on
 * GenelEnvanterRaporRequest.FilterResult into a named parameter of the
 * rpt_fun_genel_envanter_getir database function. It then maps the first result table to a list of
 * ralsarel_view_rpt_genel_envanter. Most filters are forwarded as they are, so a missing request
 * or FilterResult sends nulls. Quantities, the validity date and several text filters are
 * normalised first. Success is flagged only when the function returns data. Any exception,
 * including one raised while reading the product type, ends in IsTransactionSuccess = false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Raporlar.Envanter;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Linq;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Reports.Envanter
{
    public class GenelEnvanterRaporuSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            GenelEnvanterRaporRequest request = RequestMessage as GenelEnvanterRaporRequest;
            GenelEnvanterRaporResponse response = new GenelEnvanterRaporResponse();
            var ex = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                // Quantity bounds fall back to 0 when the request, its filter or the value itself
                // is null, so these two parameters are always integers; for example, a filter
                // holding only MiktarBitis = 50 sends 0 and 50.
                int miktarBaslangic = request?.FilterResult?.MiktarBaslangic ?? 0;
                int miktarBitis = request?.FilterResult?.MiktarBitis ?? 0;
                // An unset or DateTime.MinValue validity date is replaced by the current local
                // time, so the report is taken as of now; GecerliTarih = null sends DateTime.Now,
                // while any other date passes through unchanged.
                DateTime gecerliTarih = (request?.FilterResult?.GecerliTarih == null || request.FilterResult.GecerliTarih == DateTime.MinValue) ? DateTime.Now : request.FilterResult.GecerliTarih.Value;

                var parameters = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                parameters.AddNewParameter("_gecerli_tarih", gecerliTarih);
                // From here on, each value read through ?. is bound as null when the request or
                // its FilterResult is missing, leaving the database function to treat it as
                // absent.
                parameters.AddNewParameter("_fiyat_baslangic", request?.FilterResult?.FiyatBaslangic);
                parameters.AddNewParameter("_fiyat_bitis", request?.FilterResult?.FiyatBitis);
                parameters.AddNewParameter("_sifir_KDV_dahil", request?.FilterResult?.SifirKDVDahil);
                parameters.AddNewParameter("_rx_urunleri", request?.FilterResult?.RXUrunleri);
                parameters.AddNewParameter("_perakende_urunleri", request?.FilterResult?.PerakendeUrunleri);
                parameters.AddNewParameter("_kullanici_urunleri", request?.FilterResult?.KullaniciUrunleri);
                parameters.AddNewParameter("_depocu_fiyat_baslangic", request?.FilterResult?.DepocuFiyatBaslangic);
                parameters.AddNewParameter("_depocu_fiyat_bitis", request?.FilterResult?.DepocuFiyatBitis);
                parameters.AddNewParameter("_kdv_oran", request?.FilterResult?.KDVOran);
                parameters.AddNewParameter("_kki_baslangic", request?.FilterResult?.KKIBaslangic);
                parameters.AddNewParameter("_kki_bitis", request?.FilterResult?.KKIBitis);
                parameters.AddNewParameter("_miktar_baslangic", miktarBaslangic);
                parameters.AddNewParameter("_miktar_bitis", miktarBitis);
                parameters.AddNewParameter("_kontrole_tabi", request?.FilterResult?.KontroleTabi);
                parameters.AddNewParameter("_isik_nemden_korunacak", request?.FilterResult?.IsikVeNemdenKorunacak);
                parameters.AddNewParameter("_sadece_stoktakiler", request?.FilterResult?.SadeceStoktakiler);
                parameters.AddNewParameter("_kamu_fiyati_olmayanlari_gizle", request?.FilterResult?.SadeceKamuFiyatiOlmayanlar);
                parameters.AddNewParameter("_kamu_fiyati_olanlari_gizle", request?.FilterResult?.SadeceKamuFiyatiOlanlar);
                parameters.AddNewParameter("_serbest_piyasa_urunleri", request?.FilterResult?.SerbestPiyasaUrunleri);
                // A null or empty code is sent as an empty string rather than null. The same rule
                // applies below to the first and last product names and to the production place.
                parameters.AddNewParameter("_kamu_kodu", string.IsNullOrEmpty(request?.FilterResult?.KamuKodu) ? "" : request?.FilterResult?.KamuKodu);
                parameters.AddNewParameter("_sgketkinkod", string.IsNullOrEmpty(request?.FilterResult?.SgkEtkinKodu) ? "" : request?.FilterResult?.SgkEtkinKodu);
                parameters.AddNewParameter("_orjin", request?.FilterResult?.Orjin);
                parameters.AddNewParameter("_uretim", request?.FilterResult?.Uretim);
                parameters.AddNewParameter("_cinsiyet", request?.FilterResult?.Cinsiyet);
                parameters.AddNewParameter("_recete_tipi", request?.FilterResult?.ReceteTipi);
                parameters.AddNewParameter("_urun_adi_arama_metin", request?.FilterResult?.UrunAdiAramaMetin);
                // Unlike the other filters, UrunTuru is read through .Value, so a null product
                // type, or a missing request or filter, throws here and the catch turns it into an
                // unsuccessful response.
                parameters.AddNewParameter("_ilac_tipi", (request?.FilterResult?.UrunTuru).Value);
                parameters.AddNewParameter("_fmg_duzey", request?.FilterResult?.BeseriIlacFMGKodu);
                parameters.AddNewParameter("_hareket_gormus_urunler", request?.FilterResult?.HareketGormusUrunler);
                // Only the urun_adi of the IlkUrun and SonUrun objects is sent; a missing product
                // or an empty name becomes an empty string.
                parameters.AddNewParameter("_ilk_urun", string.IsNullOrEmpty(request?.FilterResult?.IlkUrun?.urun_adi) ? "" : request?.FilterResult?.IlkUrun?.urun_adi);
                parameters.AddNewParameter("_son_urun", string.IsNullOrEmpty(request?.FilterResult?.SonUrun?.urun_adi) ? "" : request?.FilterResult?.SonUrun?.urun_adi);
                // The unguarded request.FilterResult access runs only when UretimYeri is
                // non-empty, which already proves that both are non-null.
                parameters.AddNewParameter("_uretim_yeri", string.IsNullOrEmpty(request?.FilterResult?.UretimYeri) ? "" : request.FilterResult.UretimYeri);
                parameters.AddNewParameter("_uretim_yeri_bos", request?.FilterResult?.UretimYeriBos);
                // The list-valued filters KullaniciGrupList and KeywordList are bound as they are,
                // with no conversion or empty check.
                parameters.AddNewParameter("_kullanici_grup_list", request?.FilterResult?.KullaniciGrupList);
                parameters.AddNewParameter("_keywordList", request?.FilterResult?.KeywordList);
                parameters.AddNewParameter("_atc_kod", request?.FilterResult?.BeseriIlacATCKodu);
                parameters.AddNewParameter("_raf_yeri", request?.FilterResult?.RafYeri);
                parameters.AddNewParameter("_firma_id", request?.FilterResult?.FirmaId);

                var dataSet = ex.ExecuteSpReader("rpt_fun_genel_envanter_getir", parameters);
                List<ralsarel_view_rpt_genel_envanter> urunler = new List<ralsarel_view_rpt_genel_envanter>();

                // When the function returns no data, neither EnvanterHareket nor
                // IsTransactionSuccess is set here, so both keep the values the response
                // constructor gave them.
                if (dataSet.HasValue)
                {
                    // ToList materialises the mapped rows into a List before they are assigned to
                    // the response.
                    urunler = MappingHelper.MapMultipleObject<ralsarel_view_rpt_genel_envanter>(dataSet.FirstTable).ToList();
                    response.EnvanterHareket = urunler;
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
