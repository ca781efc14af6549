/*
 * Builds one product's full detail record for the caller. GetTumVeriler looks up the product and
 * its public payment data and builds the data record locally from those fields. It also sets the
 * instance fields ParaBirimi and YurtDisi as side effects. ExecuteTransaction then adds label data
 * from MustahzarGetEtiketTransaction and copies both fields into the response. It must therefore
 * read them after GetTumVeriler returns. Any exception, including one from a missing product, is
 * caught and gives IsTransactionSuccess false.
 */
namespace RALSAREL.Business.Transactions.RXWS.Mustahzar
{
    using RALSAREL.Business.Transactions.Common.Mustahzar;
    using RALSAREL.Common.BusinessMessages;
    using RALSAREL.Common.BusinessMessages.Mustahzar;
    using RALSAREL.Common.BusinessMessages.RXWS.Mustahzar;
    using RALSAREL.Common.Exceptions;
    using RALSAREL.Common.Helpers;
    using RALSAREL.Common.Helpers.Mustahzar;
    using RALSAREL.Common.Objects.DataBaseTypes;
    using RALSAREL.Common.StaticData;
    using RALSAREL.Common.StaticData.CariSelect;
    using RALSAREL.Entegration.RXWSEntegration.RXWS;
    using System;
    using System.Collections.Generic;

    public class MustahzarTumVerilerTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Set by GetTumVeriler on each call and read by ExecuteTransaction afterwards.
        /// </summary>
        private string ParaBirimi = "";

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            MustahzarTumVerilerResponse response = new MustahzarTumVerilerResponse();
            try
            {
                MustahzarTumVerilerRequest request = RequestMessage as MustahzarTumVerilerRequest;
                mustahzar_tumveriler_Response tumVeriler = GetTumVeriler(request.UrunId, request.Eind);
                if (tumVeriler != null && tumVeriler.yanit != null)
                {

                    // Label lookup failure does not fail the whole transaction; it only yields an
                    // empty EtiketBilgiList.
                    MustahzarEtiketResponse etiketResponse = new MustahzarGetEtiketTransaction().ExecuteTransaction(new MustahzarEtiketRequest { UrunId = request.UrunId }) as MustahzarEtiketResponse;
                    if (etiketResponse != null && etiketResponse.IsTransactionSuccess)
                    {
                        response.EtiketBilgiList = etiketResponse.EtiketBilgiList;
                    }
                    else
                    {
                        response.EtiketBilgiList = new List<rx_tbl_mustetiket>();
                    }

                    response.yanit = tumVeriler.yanit;
                    response.YurtDisi = YurtDisi;
                    response.ParaBirimi = ParaBirimi;
                    response.IsTransactionSuccess = true;
                }
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }

        /// <summary>
        /// Assigned only when uparams is longer than 20 characters. Otherwise it keeps its default
        /// false or whatever an earlier call on this instance stored.
        /// </summary>
        private bool YurtDisi;

        private mustahzar_tumveriler_Response GetTumVeriler(int urun_id, decimal eind)
        {
            DateTime now = DateTime.Now;
            KamuFiyatBilgi kamuOdenenResponse = null;
            var urun_bilgi = UrunlerSelector.UrunById(urun_id, null);
            // Errors from the public payment lookup are logged and dropped, so a product without
            // that data still gets a record built from defaults.
            try
            {
                if (urun_bilgi != null)
                {
                    kamuOdenenResponse = KamuHelper.KamuOdenenGetir(urun_bilgi, eind, now);
                }
            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
            }

            // Default for a missing product or a failed lookup: KamuPasif false and EsGrup empty.
            // The zero payment amount then clears sgketkinkodu below.
            if (kamuOdenenResponse == null)
            {
                kamuOdenenResponse = new KamuFiyatBilgi();
                kamuOdenenResponse.KamuPasif = false;
                kamuOdenenResponse.EsGrup = "";
            }

            var response = new mustahzar_tumveriler_Response();


            response.yanit = new mustahzar_tumveriler_sonuc();
            response.yanit.etkinmaddeler = new arr_mustahzar_em().liste;
            // fiyatlar and kamuanaliz each receive exactly one entry further down; the other lists
            // stay as created here.
            response.yanit.fiyatlar = new arr_mustahzar_fiyat().liste;
            response.yanit.gebelik = "";
            response.yanit.gruplar = new mustahzargruplar();
            response.yanit.hastane = new hastane();
            response.yanit.kamuanaliz = new arr_grupmustahzarkamu().liste;
            response.yanit.ozellikler = new arr_str().liste;
            response.yanit.parametre = new ambalajbarkodtanim();
            var temelBilgi = new mustahzar_bilgiler();
            response.yanit.uyarilar = new arr_onemgrup_arrstr().liste;


            var ilac = MustahzarHelper.MustahzarDetayGetir(urun_bilgi);

            temelBilgi.uretici = ilac.uretici_firma;
            // If urun_bilgi is null, this read throws, and ExecuteTransaction reports failure.
            temelBilgi.kdv = (float)urun_bilgi.ilac_kdv_oran;
            temelBilgi.recete = string.IsNullOrEmpty(urun_bilgi.ReceteTipi()) ? "" : Tipler.ReceteTipleri[urun_bilgi.ReceteTipi()];

            temelBilgi.pasif = kamuOdenenResponse.KamuPasif;
            temelBilgi.cinsiyet = "";
            temelBilgi.ozel = ilac.ozel;
            temelBilgi.uretim = "";
            temelBilgi.aciklama = ilac.aciklama;
            temelBilgi.proskubkt = ilac.proskubkt;
            temelBilgi.resimno = ilac.resim_no;
            temelBilgi.rxesdeger = ilac.rxesdeger;
            temelBilgi.kullanim = ilac.kullanim;
            temelBilgi.sgketkinkodu = ilac.sgketkinkod;
            temelBilgi.kisitlirecete = ilac.kisitli_recete;
            // para_birim 1 maps to USD, 2 to EUR, and any other value, including 0, to an empty
            // string.
            switch (urun_bilgi.para_birim)
            {
                case 1: ParaBirimi = "USD"; break;
                case 2: ParaBirimi = "EUR"; break;
                default: ParaBirimi = ""; break;
            }
            // uparams is read as a positional code string, and each position is tested only when
            // the string is long enough. For example, a 14-character value with '3' at index 13
            // gives cinsiyet "Kadın". Index 13 with any character other than '2' or '3' keeps the
            // empty value.
            if (urun_bilgi.uparams != null)
            {
                if (urun_bilgi.uparams.Length > 13)
                {
                    if (urun_bilgi.uparams[13] == '2')
                    {
                        temelBilgi.cinsiyet = "Erkek";

                    }
                    else if (urun_bilgi.uparams[13] == '3')
                    {
                        temelBilgi.cinsiyet = "Kadın";
                    }
                }
                else
                {
                    temelBilgi.cinsiyet = string.Empty;
                }

                // Index 2 maps '0', '1' and '2' to production texts; any other character leaves
                // uretim empty.
                if (urun_bilgi.uparams.Length > 2)
                {


                    if (urun_bilgi.uparams[2] == '0')
                    {
                        temelBilgi.uretim = "Üretilmiyor";
                    }
                    else if (urun_bilgi.uparams[2] == '1')
                    {
                        temelBilgi.uretim = "Üretiliyor";
                    }
                    else if (urun_bilgi.uparams[2] == '2')
                    {
                        temelBilgi.uretim = "Kullanıma sunulmadı";
                    }
                }

                if (urun_bilgi.uparams.Length > 20)
                {
                    YurtDisi = urun_bilgi.uparams[20].ToString() == "1";
                }


                // Index 1 maps '0', '1' and '2' to origin texts; other characters leave yerli
                // unset.
                if (urun_bilgi.uparams.Length > 1)
                {
                    if (urun_bilgi.uparams[1] == '0')
                    {
                        temelBilgi.yerli = "Bilinmiyor";
                    }
                    else if (urun_bilgi.uparams[1] == '1')
                    {
                        temelBilgi.yerli = "Yerli";
                    }
                    else if (urun_bilgi.uparams[1] == '2')
                    {
                        temelBilgi.yerli = "Yabancı";
                    }
                }
            }
            else
            {
                temelBilgi.cinsiyet = string.Empty;
            }


            temelBilgi.esdegergrup = kamuOdenenResponse.EsGrup;
            response.yanit.temelbilgiler = temelBilgi;

            // A non-empty gebelik value is prefixed with a fixed sentence; an empty or null one
            // keeps the empty string set above.
            if (ilac.gebelik != null && ilac.gebelik.Length > 0)
            {
                response.yanit.gebelik = "Tüm gebelik süresince " + ilac.gebelik;
            }


            var fiyat = new mustahzar_fiyat();
            fiyat.fiyat = (float)urun_bilgi.eczane_fiyat;
            fiyat.fiyattarih = ilac.fiyat_tarih.ToString("yyyy-MM-dd");
            // An unset date formats as "0001-01-01", which is shown as an empty string instead.
            if (fiyat.fiyattarih.Contains("0001")) fiyat.fiyattarih = "";
            // A zero or negative kamu_fiyat is reported as 0.
            fiyat.kamufiyat = urun_bilgi.kamu_fiyat > 0 ? (float)urun_bilgi.kamu_fiyat : 0;
            fiyat.kamutarih = "";
            fiyat.imalatindirim = (float)urun_bilgi.kk_iskontosu;
            fiyat.imalatcifiyat = 0;
            // eczindirim echoes the discount passed in with the request rather than a stored
            // value.
            fiyat.eczindirim = (float)eind;
            fiyat.depocufiyat = (float)urun_bilgi.depocu_fiyat;
            response.yanit.fiyatlar.Add(fiyat);

            var kamuFiyat = new grupmustahzarkamu();
            kamuFiyat.esdegergrup = kamuOdenenResponse.EsGrup;
            kamuFiyat.fiyatfark = (float)kamuOdenenResponse.KamuFark;
            kamuFiyat.kamuodenen = (float)kamuOdenenResponse.KamuOdenen;
            // When public payment is passive or not positive, the SGK active ingredient code is
            // blanked in the record already attached above.
            if (kamuOdenenResponse.KamuPasif || kamuOdenenResponse.KamuOdenen <= 0)
            {
                temelBilgi.sgketkinkodu = string.Empty;
            }

            response.yanit.kamuanaliz.Add(kamuFiyat);

            return response;

        }
    }
}
