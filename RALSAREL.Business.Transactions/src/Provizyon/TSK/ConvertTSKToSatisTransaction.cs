/*
 * Turns a TSK prescription request (TskRecete) into a ready-to-save sales invoice request,
 * returned inside a MedulaFaturaResponse, and resolves the related patient, doctor and QR code
 * rows in the database along the way. ExecuteTransaction fills the invoice, prescription, patient
 * and doctor rows from the request, then builds one line per drug, resolving barcodes through
 * GetUrunIdFromBarkod and giving unresolved products negative placeholder ids. Next it finds or
 * inserts the patient and doctor and gives each QR code a database id, all through the single
 * command executer held in iExecuter. KalemDuzenle then reprices every line and writes the invoice
 * totals, so it must run after the prescription and invoice rows are attached. Any exception makes
 * ExecuteTransaction return null; GetRalsarelId is a separate static lookup of an id by
 * prescription number.
 */
using System;
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Provizyon;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System.Linq;
using RALSAREL.Common.Helpers;
using System.Data;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Business.Transactions.Commercial.Current.Patient;
using RALSAREL.Business.Transactions.Commercial.Current.Doctor;
using RALSAREL.Business.Transactions.Medula;
using RALSAREL.Business.Transactions.Ticari.Satis;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;

namespace RALSAREL.Business.Transactions.Provizyon.TSK
{
    /// <summary>
    /// Business transaction whose result is a MedulaFaturaResponse holding a
    /// SatisFaturaInsertRequest plus the products that could not be matched to a known product.
    /// </summary>
    public class ConvertTSKToSatisTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Set at the start of every ExecuteTransaction call and passed as OpenCommandExecuter to
        /// each nested transaction, and used directly for the QR code insert, so all database work
        /// of one conversion goes through this one executer.
        /// </summary>
        ICommandExecuter iExecuter;

        /// <summary>
        /// Static list shared by every instance; GetUrunIdFromBarkod searches it before falling
        /// back to the static product data.
        /// </summary>
        private static List<ralsarel_tbl_ek_barkod> barkodBilgiler = new List<ralsarel_tbl_ek_barkod>();
        /// <summary>
        /// Returns the product id for a barcode, or -1 when neither source knows it; callers treat
        /// -1 as "unmatched" and create a negative placeholder id instead.
        /// </summary>
        private static int GetUrunIdFromBarkod(string urunBarkod)
        {
            int retVal = -1;
            // Matches on substring rather than equality: an entry matches when its urun_barkod
            // appears anywhere inside the given barcode, so a zero-padded 14-digit barcode still
            // finds a shorter stored one; the first match wins.
            ralsarel_tbl_ek_barkod tt = barkodBilgiler.Where(ex => urunBarkod.Contains(ex.urun_barkod)).FirstOrDefault();
            if (tt != null)
            {
                retVal = tt.urun_id;
            }

            // Fallback lookup in the static product data; a null selector result or an empty
            // UrunListe leaves -1, and when several products share the barcode the first one is
            // used.
            if (retVal == -1)
            {
                RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_mustahzar_static_data[] urunler = RALSAREL.Common.StaticData.CariSelect.UrunlerSelector.UrunByBarkod(urunBarkod)?.UrunListe;
                if (urunler != null && urunler.Length > 0)
                {
                    retVal = urunler[0].urun_id;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Left-pads a value with zeros to 14 characters, e.g. "8699" gets ten zeros in front;
        /// values of 14 or more characters come back unchanged, and null yields an empty string.
        /// </summary>
        private string onDorteTamamla(string value)
        {
            string ret = "";
            if (value != null)
            {
                for (int i = 0; i < 14 - value.Length; i++)
                {
                    ret += "0";
                }
            }
            return ret + value;
        }

        /// <summary>
        /// Reads request.ReceteTrh inside the try, so a request that is not a TskRecete (cast gives
        /// null) fails there and the method returns null.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            TskRecete request = RequestMessage as TskRecete;
            MedulaFaturaResponse returnValue = new MedulaFaturaResponse();


            iExecuter = Data.DependencyController.Build.GetCommandExecuter(true);
            ralsarel_tbl_satis_fatura tblFatura = new ralsarel_tbl_satis_fatura();
            ralsarel_tbl_satis_recete tblRecete = new ralsarel_tbl_satis_recete();
            ralsarel_tbl_cari_hasta tblHasta = new ralsarel_tbl_cari_hasta();
            ralsarel_tbl_cari_doktor tblDoktor = new ralsarel_tbl_cari_doktor();
            ralsarel_tbl_cari_kurum tblKurum = new ralsarel_tbl_cari_kurum();
            ralsarel_tbl_cari_hareket_v2 tblCariHareket = new ralsarel_tbl_cari_hareket_v2();

            try
            {
                // The invoice sale date and both prescription dates come from ReceteTrh; only
                // ilac_alim_tarihi uses IlacVerTrh.
                tblFatura.receteli = true;
                tblFatura.satis_tarih = ConvertHelper.StringToDate(request.ReceteTrh);

                tblRecete.islem_tarihi = ConvertHelper.StringToDate(request.ReceteTrh);
                tblRecete.recete_tarihi = ConvertHelper.StringToDate(request.ReceteTrh);
                tblRecete.ilac_alim_tarihi = ConvertHelper.StringToDate(request.IlacVerTrh);
                tblRecete.islem_no = request.ProvizyonNo;
                tblRecete.protokol_no = request.ProtokolNo;

                // The last space-separated token becomes the surname and every earlier token is
                // appended to adi with a trailing space, so "Ali Veli Kaya" gives adi "Ali Veli "
                // and soyadi "Kaya"; a one-word name sets only the surname, and any exception here
                // (e.g. a null HastaAdi) is swallowed, leaving the name fields unset.
                try
                {
                    string[] AdSoyad = request.HastaAdi.Split(' ');
                    if (AdSoyad != null && AdSoyad.Length > 0)
                    {
                        tblHasta.soyadi = AdSoyad[AdSoyad.Length - 1];
                        for (int i = 0; i < AdSoyad.Length - 1; i++)
                        {
                            tblHasta.adi += AdSoyad[i] + " ";
                        }

                    }
                }
                catch
                {

                }
                tblHasta.tckn = request.TCKN;
                tblHasta.dogum_tarihi = ConvertHelper.StringToDate(request.DogumTarihi);

                tblDoktor.doktor_diploma_tescil_no = request.DrDiplNo;

                // Fixed institution id and transaction type written for every TSK conversion.
                tblRecete.kurum_id = 3830;

                tblFatura.islem_tipi = 4;

                returnValue.SatisRequest = new SatisFaturaInsertRequest();

                returnValue.SatisRequest.SatisKalemler = new List<SatisFaturaKalemler>();
                // Collects a placeholder product row for each barcode that could not be resolved;
                // it is returned as NotMatchedProducts.
                List<ralsarel_tbl_mustahzar_temel> notMatchedProducts = new List<ralsarel_tbl_mustahzar_temel>();

                // Decremented once per unmatched product, giving ids -1, -2, ... that stay unique
                // within one call across both regular and majistral items.
                int sonEykNoValue = 0;
                // Both shares are added up before any barcode check, so drugs later skipped for an
                // empty or all-zero barcode still count toward the invoice and patient share
                // totals; skt stays 0 and is written as the pharmacy discount.
                decimal kurumPayi = 0;
                decimal hastaPayi = 0;
                decimal skt = 0;
                List<MajistralObject> majistralKalemleri = new List<MajistralObject>();
                // Decremented per majistral drug, so the first one gets -1; the value is both the
                // parent line id and the majistral_kalem_id of its component lines, which is how
                // they are linked.
                int majistralIndex = 0;
                foreach (TskReceteIlac ilac in request.Ilaclar)
                {
                    SatisFaturaKalemler satisFaturaKalemiTemp = new SatisFaturaKalemler();
                    ralsarel_tbl_satis_fatura_kalem tblSatisFaturaKalemi = new ralsarel_tbl_satis_fatura_kalem();
                    ralsarel_tbl_mustahzar_temel tblMustahzar = new ralsarel_tbl_mustahzar_temel();
                    string barkodBilgisi = "";


                    kurumPayi += ConvertHelper.StrToDecimal(ilac.KurumPayi);
                    hastaPayi += ConvertHelper.StrToDecimal(ilac.HastaPayi);
                    // A drug is treated as majistral when its BarkodAdi starts with "Majistral";
                    // it becomes one parent line with the fixed urun_id 10000000 plus one
                    // component line per distinct product found in its QR codes.
                    if (ilac.BarkodAdi.StartsWith("Majistral"))
                    {
                        //majistral ise..

                        majistralIndex--;
                        MajistralObject majistralBilgi = new MajistralObject();
                        ralsarel_tbl_majistral_bilgi tblMajistral = new ralsarel_tbl_majistral_bilgi();
                        tblMajistral.adi = ilac.BarkodAdi;
                        tblMajistral.ambalaj_adet = ConvertHelper.StringToInt(ilac.Adet);
                        tblMajistral.doz1 = ConvertHelper.StringToInt(ilac.Doz11);
                        tblMajistral.doz2 = ConvertHelper.StringToInt(ilac.Doz21);
                        tblMajistral.satis_kalem_id = majistralIndex;
                        tblSatisFaturaKalemi.urun_id = 10000000;
                        tblSatisFaturaKalemi.doz = 1;
                        tblSatisFaturaKalemi.doz_miktar = ConvertHelper.StrToDecimal(ilac.Doz11);
                        tblSatisFaturaKalemi.periyot_tip = 1;
                        tblSatisFaturaKalemi.periyot_birim = ConvertHelper.StringToInt(ilac.Doz21);
                        tblMustahzar.eczane_fiyat = tblSatisFaturaKalemi.brut_birim_tutar;
                        tblSatisFaturaKalemi.kurum_payi_tutar = ConvertHelper.StrToDecimal(ilac.KurumPayi);
                        tblSatisFaturaKalemi.hasta_payi_tutar = ConvertHelper.StrToDecimal(ilac.HastaPayi);
                        // The parent line's gross is the sum of the two shares, e.g. KurumPayi 40
                        // and HastaPayi 10 give 50 for every gross field; only
                        // secilmis_satis_fiyati and the quantity feed KalemDuzenle, which
                        // recomputes all the gross and net totals set here.
                        tblSatisFaturaKalemi.genel_iskonto_sonrasi_toplam_brut_tutar = tblSatisFaturaKalemi.kurum_payi_tutar + tblSatisFaturaKalemi.hasta_payi_tutar;
                        tblSatisFaturaKalemi.secilmis_satis_fiyati = tblSatisFaturaKalemi.genel_iskonto_sonrasi_toplam_brut_tutar;
                        tblSatisFaturaKalemi.brut_birim_tutar = tblSatisFaturaKalemi.genel_iskonto_sonrasi_toplam_brut_tutar;
                        tblSatisFaturaKalemi.toplam_iskontosuz_tutar = tblSatisFaturaKalemi.genel_iskonto_sonrasi_toplam_brut_tutar;
                        tblSatisFaturaKalemi.satir_iskontolu_brut_tutar = tblSatisFaturaKalemi.genel_iskonto_sonrasi_toplam_brut_tutar;
                        tblSatisFaturaKalemi.kampanya_iskontolu_brut_tutar = tblSatisFaturaKalemi.genel_iskonto_sonrasi_toplam_brut_tutar;
                        tblSatisFaturaKalemi.kofre_iskontolu_brut_tutar = tblSatisFaturaKalemi.genel_iskonto_sonrasi_toplam_brut_tutar;
                        tblSatisFaturaKalemi.kalem_tum_iskontolar_sonrasi_brut_tutar = tblSatisFaturaKalemi.genel_iskonto_sonrasi_toplam_brut_tutar;
                        tblSatisFaturaKalemi.satir_iskontolu_net_tutar = tblSatisFaturaKalemi.genel_iskonto_sonrasi_toplam_net_tutar; ;
                        tblSatisFaturaKalemi.kampanya_iskontolu_net_tutar = tblSatisFaturaKalemi.genel_iskonto_sonrasi_toplam_net_tutar;
                        tblSatisFaturaKalemi.kofre_iskontolu_net_tutar = tblSatisFaturaKalemi.genel_iskonto_sonrasi_toplam_net_tutar;
                        tblSatisFaturaKalemi.kalem_tum_iskontolar_sonrasi_net_tutar = tblSatisFaturaKalemi.genel_iskonto_sonrasi_toplam_net_tutar;

                        // Skipped when both shares are 0 so the ratios never divide by zero; with
                        // 40 and 10 out of 50 the ratios are 0.8 and 0.2.
                        if (tblSatisFaturaKalemi.brut_birim_tutar != 0)
                        {
                            tblSatisFaturaKalemi.kurum_payi_oran = tblSatisFaturaKalemi.kurum_payi_tutar / tblSatisFaturaKalemi.brut_birim_tutar;
                            tblSatisFaturaKalemi.hasta_payi_oran = tblSatisFaturaKalemi.hasta_payi_tutar / tblSatisFaturaKalemi.brut_birim_tutar;

                            tblSatisFaturaKalemi.satir_iskontosu_oran = tblSatisFaturaKalemi.satir_iskontosu_tutar / tblSatisFaturaKalemi.brut_birim_tutar;

                        }
                        // The parent line always counts as one unit, and its id ties it to the
                        // component lines and to tblMajistral.satis_kalem_id.
                        tblSatisFaturaKalemi.verilen_adet = 1;
                        tblSatisFaturaKalemi.yazilan_adet = 1;
                        tblSatisFaturaKalemi.id = majistralIndex;
                        satisFaturaKalemiTemp.SatisKalemBilgi = tblSatisFaturaKalemi;
                        satisFaturaKalemiTemp.QrCodeList = new List<ralsarel_tbl_qr_kod>();
                        satisFaturaKalemiTemp.QrCodeIdList = new List<int>();
                        returnValue.SatisRequest.SatisKalemler.Add(satisFaturaKalemiTemp);

                        List<ralsarel_tbl_majistral_hammadde> hammaddeList = new List<ralsarel_tbl_majistral_hammadde>();
                        // Each QR code's GTIN is resolved to a product id and duplicates are
                        // dropped, so codes A, A, B with A known as 500 and B unknown give two
                        // lines: product 500 with verilen_adet 2 and one placeholder line with
                        // verilen_adet 1; the barcode lookup is repeated for each filter below.
                        foreach (var urunIdItem in ilac.Karekodlar.Select(ex => GetUrunIdFromBarkod(ex.global_ticaret_numarasi)).Distinct().ToList())
                        {
                            SatisFaturaKalemler satisFaturaKalemiTemp2 = new SatisFaturaKalemler();
                            ralsarel_tbl_satis_fatura_kalem tblSatisFaturaKalemi2 = new ralsarel_tbl_satis_fatura_kalem();
                            ralsarel_tbl_mustahzar_temel tblMustahzar2 = new ralsarel_tbl_mustahzar_temel();

                            if (urunIdItem != -1)
                            {
                                tblSatisFaturaKalemi2.urun_id = urunIdItem;
                            }
                            else
                            {
                                sonEykNoValue--;
                                tblSatisFaturaKalemi2.urun_id = sonEykNoValue;
                                tblMustahzar2.urun_id = sonEykNoValue;
                                string karekodBarkod = ilac.Karekodlar.Where(ex => GetUrunIdFromBarkod(ex.global_ticaret_numarasi) == urunIdItem).FirstOrDefault().global_ticaret_numarasi;
                                tblMustahzar2.urun_barkod = karekodBarkod;
                            }

                            tblSatisFaturaKalemi2.majistral_icerik = true;
                            tblSatisFaturaKalemi2.majistral_kalem_id = majistralIndex;
                            tblSatisFaturaKalemi2.verilen_adet = ilac.Karekodlar.Where(ex => GetUrunIdFromBarkod(ex.global_ticaret_numarasi) == urunIdItem).Count();

                            // Only placeholders carry a barcode here, so resolved products never
                            // reach notMatchedProducts.
                            if (!string.IsNullOrEmpty(tblMustahzar2.urun_barkod))
                            {
                                if (tblMustahzar2.urun_id < 0)
                                {
                                    notMatchedProducts.Add(tblMustahzar2);
                                }
                            }
                            satisFaturaKalemiTemp2.SatisKalemBilgi = tblSatisFaturaKalemi2;
                            // The line keeps the request's own QR code objects, so ids assigned
                            // later in the QR loop are written back onto them.
                            satisFaturaKalemiTemp2.QrCodeList = ilac.Karekodlar.Where(ex => GetUrunIdFromBarkod(ex.global_ticaret_numarasi) == urunIdItem).ToList();
                            satisFaturaKalemiTemp2.QrCodeIdList = new List<int>();
                            returnValue.SatisRequest.SatisKalemler.Add(satisFaturaKalemiTemp2);


                        }
                        // The majistral row and its raw material list are gathered into
                        // MajistralList on the response.
                        majistralBilgi.MajistralBilgi = tblMajistral;
                        majistralBilgi.MajistralHammaddeList = hammaddeList;
                        majistralKalemleri.Add(majistralBilgi);
                    }
                    else
                    {
                        // Regular drug: the barcode is padded to 14 digits, and drugs whose
                        // barcode is empty or all zeros (e.g. "0" or "00000") produce no line at
                        // all.
                        barkodBilgisi = ilac.Barkod;
                        if (!string.IsNullOrEmpty(barkodBilgisi) && barkodBilgisi != "")
                        {
                            barkodBilgisi = onDorteTamamla(barkodBilgisi);
                            if (barkodBilgisi != onDorteTamamla("0"))
                            {
                                // An unknown barcode gets the next negative id, and the
                                // placeholder product row keeps the padded barcode and BarkodAdi
                                // for later matching.
                                tblSatisFaturaKalemi.urun_id = GetUrunIdFromBarkod(barkodBilgisi);
                                if (tblSatisFaturaKalemi.urun_id == -1)
                                {
                                    sonEykNoValue--;
                                    tblSatisFaturaKalemi.urun_id = sonEykNoValue;
                                    tblMustahzar.urun_id = sonEykNoValue;
                                    tblMustahzar.urun_barkod = barkodBilgisi;
                                    tblMustahzar.urun_adi = ilac.BarkodAdi;
                                }

                                tblSatisFaturaKalemi.doz = 1;

                                tblSatisFaturaKalemi.doz_miktar = ConvertHelper.StrToDecimal(ilac.Doz11);
                                tblSatisFaturaKalemi.periyot_tip = 1;
                                tblSatisFaturaKalemi.periyot_birim = ConvertHelper.StringToInt(ilac.Doz21);
                                // Given and prescribed quantities both come from Adet, and the
                                // unit price from IlacPiyasaFiyati; the shares are stored as
                                // amounts and as ratios of the unit price when that price is not
                                // 0.
                                tblSatisFaturaKalemi.verilen_adet = ConvertHelper.StringToInt(ilac.Adet);
                                tblSatisFaturaKalemi.yazilan_adet = ConvertHelper.StringToInt(ilac.Adet);
                                tblSatisFaturaKalemi.brut_birim_tutar = ConvertHelper.StrToDecimal(ilac.IlacPiyasaFiyati);
                                tblSatisFaturaKalemi.secilmis_satis_fiyati = ConvertHelper.StrToDecimal(ilac.IlacPiyasaFiyati);
                                tblMustahzar.eczane_fiyat = tblSatisFaturaKalemi.brut_birim_tutar;
                                tblSatisFaturaKalemi.kurum_payi_tutar = ConvertHelper.StrToDecimal(ilac.KurumPayi);
                                tblSatisFaturaKalemi.hasta_payi_tutar = ConvertHelper.StrToDecimal(ilac.HastaPayi);

                                if (tblSatisFaturaKalemi.brut_birim_tutar != 0)
                                {
                                    tblSatisFaturaKalemi.kurum_payi_oran = tblSatisFaturaKalemi.kurum_payi_tutar / tblSatisFaturaKalemi.brut_birim_tutar;
                                    tblSatisFaturaKalemi.hasta_payi_oran = tblSatisFaturaKalemi.hasta_payi_tutar / tblSatisFaturaKalemi.brut_birim_tutar;
                                    tblSatisFaturaKalemi.satir_iskontosu_oran = tblSatisFaturaKalemi.satir_iskontosu_tutar / tblSatisFaturaKalemi.brut_birim_tutar;
                                }

                                // Always true at this point because the padded barcode is never
                                // empty; the prices divide by verilen_adet, so an Adet of 0 throws
                                // here and the outer catch turns the whole call into null.
                                if (!string.IsNullOrEmpty(barkodBilgisi))
                                {
                                    tblMustahzar.kamu_fiyat = tblSatisFaturaKalemi.secilmis_satis_fiyati + (tblSatisFaturaKalemi.toplam_fark / (decimal)tblSatisFaturaKalemi.verilen_adet);
                                    tblMustahzar.eczane_fiyat = tblSatisFaturaKalemi.secilmis_satis_fiyati + (tblSatisFaturaKalemi.toplam_fark / (decimal)tblSatisFaturaKalemi.verilen_adet);

                                    if (tblMustahzar.urun_id < 0)
                                    {
                                        notMatchedProducts.Add(tblMustahzar);
                                    }
                                    satisFaturaKalemiTemp.QrCodeIdList = new List<int>();
                                }
                                // Assigns the request's Karekodlar list itself, not a copy, so the
                                // QR loop below updates those same objects.
                                satisFaturaKalemiTemp.QrCodeList = ilac.Karekodlar;
                                satisFaturaKalemiTemp.SatisKalemBilgi = tblSatisFaturaKalemi;
                                returnValue.SatisRequest.SatisKalemler.Add(satisFaturaKalemiTemp);
                            }
                        }
                    }
                }
                // Header totals: patient share goes to both the prescription and the invoice,
                // institution share to the invoice.
                returnValue.SatisRequest.MajistralList = majistralKalemleri;

                tblRecete.hasta_katilim_payi = hastaPayi;
                tblFatura.kurum_payi = kurumPayi;
                tblFatura.hasta_payi = hastaPayi;
                tblRecete.ecz_indirim_tutari = skt;




                // Patient is looked up by TCKN; an existing record is used when the lookup
                // succeeds with a nonzero id, otherwise tblHasta is inserted and its new id taken,
                // with 0 when the insert returns no item.
                int hastaId = 0;
                PatientBtTCKNRequest patientRequest = new PatientBtTCKNRequest();

                patientRequest.Header = request.Header;
                patientRequest.tckn = tblHasta.tckn;
                patientRequest.OpenCommandExecuter = iExecuter;
                PatientBtTCKNResponse patientResponse = new PatientCurrentSelectByTCKNTransaction().ExecuteTransaction(patientRequest) as PatientBtTCKNResponse;
                if (patientResponse.IsTransactionSuccess && patientResponse.hasta_bilgi.id != 0)
                {
                    hastaId = patientResponse.hasta_bilgi.id;
                }
                else
                {
                    ObjectInsertRequest objectInsertRequest = new ObjectInsertRequest();
                    objectInsertRequest.Header = request.Header;
                    objectInsertRequest.InsertItem = tblHasta;
                    objectInsertRequest.OpenCommandExecuter = iExecuter;
                    ObjectInsertResponse objectInsertResponse = new PatientCurrentInsertTransaction().ExecuteTransaction(objectInsertRequest) as ObjectInsertResponse;
                    hastaId = objectInsertResponse.InsertedItem == null ? 0 : (objectInsertResponse.InsertedItem as ralsarel_tbl_cari_hasta).id;
                }


                // The same patient id is the invoice account, the prescription and invoice
                // patient, and the account movement's account.
                tblFatura.cari_id = hastaId;


                tblRecete.hasta_id = hastaId;
                tblFatura.hasta_id = hastaId;

                tblCariHareket.cari_id = hastaId;

                // Doctor is looked up by diploma registration number; when found, the prescription
                // uses that id and tblDoktor, which holds only the id and diploma number set in
                // this method, is sent as an update whose errors are ignored.
                DoctorByDipTescilNoRequest doctorRequest = new DoctorByDipTescilNoRequest();
                doctorRequest.Header = request.Header;
                doctorRequest.dipTescilNo = tblDoktor.doktor_diploma_tescil_no;
                doctorRequest.OpenCommandExecuter = iExecuter;
                DoctorByDipTescilNoResponse doctorResponse = new DoctorCurrentSelectByTescilNoTransaction().ExecuteTransaction(doctorRequest) as DoctorByDipTescilNoResponse;
                if (doctorResponse.IsTransactionSuccess && doctorResponse.doktor_bilgi.id != 0)
                {
                    tblRecete.doktor_id = doctorResponse.doktor_bilgi.id;
                    tblDoktor.id = doctorResponse.doktor_bilgi.id;

                    ObjectUpdateRequest objectUpdateRequest = new ObjectUpdateRequest();
                    objectUpdateRequest.Header = request.Header;
                    objectUpdateRequest.UpdateItem = tblDoktor;
                    objectUpdateRequest.OpenCommandExecuter = iExecuter;
                    DoctorCurrentUpdateTransaction objectUpdateResponse = new DoctorCurrentUpdateTransaction();
                    try
                    {
                        objectUpdateResponse.ExecuteTransaction(objectUpdateRequest);
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // No doctor found: tblDoktor is inserted and its id, or 0 when the insert
                    // returns no item, becomes the prescription doctor.
                    ObjectInsertRequest objectInsertRequest = new ObjectInsertRequest();
                    objectInsertRequest.Header = request.Header;
                    objectInsertRequest.InsertItem = tblDoktor;
                    objectInsertRequest.OpenCommandExecuter = iExecuter;
                    ObjectInsertResponse objectInsertResponse = new DoctorCurrentInsertTransaction().ExecuteTransaction(objectInsertRequest) as ObjectInsertResponse;
                    int doctorId = objectInsertResponse.InsertedItem == null ? 0 : (objectInsertResponse.InsertedItem as ralsarel_tbl_cari_doktor).id;

                    tblRecete.doktor_id = doctorId;
                }

                // Every line built above has a non-null QrCodeIdList, so the Add calls below
                // cannot fail on a null list; the majistral parent line has an empty QrCodeList
                // and is skipped.
                foreach (SatisFaturaKalemler satisKalemler in returnValue.SatisRequest.SatisKalemler)
                {
                    foreach (ralsarel_tbl_qr_kod qtItem in satisKalemler.QrCodeList)
                    {
                        GetQrCodeInfoTransaction tranGetQrKod = new GetQrCodeInfoTransaction();

                        RALSAREL.Common.BusinessMessages.Ticari.QrCode.GetQrKodInfoRequest qrInfoReq = new RALSAREL.Common.BusinessMessages.Ticari.QrCode.GetQrKodInfoRequest();
                        qrInfoReq.OpenCommandExecuter = this.iExecuter;
                        qrInfoReq.karekod_eleman = qtItem;
                        qrInfoReq.Header = new RALSAREL.Common.BusinessMessages.BusinessRequestHeader();

                        RALSAREL.Common.BusinessMessages.Ticari.QrCode.GetQrKodInfoResponse getQrKodResp = tranGetQrKod.ExecuteTransaction(qrInfoReq) as RALSAREL.Common.BusinessMessages.Ticari.QrCode.GetQrKodInfoResponse;
                        // A QR code already in the database keeps its existing id; otherwise it is
                        // marked active and inserted through fun_qr_kod_insert, whose first cell
                        // of the first result row is the new id.
                        if (getQrKodResp.IsTransactionSuccess && getQrKodResp.karekod_eleman != null && getQrKodResp.karekod_eleman.qr_code_id != 0)
                        {
                            qtItem.qr_code_id = getQrKodResp.karekod_eleman.qr_code_id;
                            satisKalemler.QrCodeIdList.Add(getQrKodResp.karekod_eleman.qr_code_id);
                        }
                        else  // bulamadimsa kaydetsin.
                        {
                            qtItem.aktif = true;

                            ParameterBag pb = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder
                                .Build<ralsarel_tbl_qr_kod>(qtItem);

                            // Insert errors are swallowed, so such a code stays without an id and
                            // is left out of the line's QrCodeIdList.
                            try
                            {
                                ResultBag rB = iExecuter.ExecuteSpReader("fun_qr_kod_insert", pb);
                                if (rB.HasValue)
                                {
                                    int retVal = Convert.ToInt32(
                                                                        rB.FirstTable.Rows[0][0]
                                                                );
                                    qtItem.qr_code_id = retVal;
                                    satisKalemler.QrCodeIdList.Add(retVal);
                                }
                            }
                            catch
                            {

                            }
                        }

                    }
                }




                // The prescription and invoice rows must be attached before KalemDuzenle, which
                // reads hasta_katilim_payi and satis_tarih from them and writes the invoice
                // totals.
                returnValue.SatisRequest.SatisRecete = tblRecete;
                returnValue.SatisRequest.SatisFaturaBilgi = tblFatura;
                returnValue.SatisRequest.CariHareket = new List<ralsarel_tbl_cari_hareket_v2>() { tblCariHareket };
                returnValue.NotMatchedProducts = notMatchedProducts;
                KalemDuzenle(ref returnValue);

            }
            catch
            {
                // Any exception from parsing, lookups or pricing yields null rather than a partly
                // built response.
                return null;
            }
            return returnValue;
        }

        /// <summary>
        /// Reprices each line from static product data and the public payment amount, then sums the
        /// lines into the invoice totals.
        /// </summary>
        private void KalemDuzenle(ref MedulaFaturaResponse kalem)
        {
            if (kalem.SatisRequest == null)
                return;
            // Price times quantity over lines not marked raporlu; the patient share ratio below is
            // rounded to two places and scaled, e.g. 10 of 50 gives 0.20 and then 20.
            decimal toplamOdenecek = kalem.SatisRequest.SatisKalemler.Where(ex => ex.SatisKalemBilgi.raporlu == false)
                                                                     .Select(ex => (ex.SatisKalemBilgi.secilmis_satis_fiyati * ex.SatisKalemBilgi.verilen_adet)).Sum();
            decimal hesaplanan10KdvTutar = 0;
            decimal hesaplanan18KdvTutar = 0;
            decimal hesaplananNetFiyat = 0;
            decimal hesaplananBrutFiyat = 0;
            decimal hesaplananToplamFark = 0;
            decimal hastaPayıTopla = kalem.SatisRequest.SatisRecete.hasta_katilim_payi;
            decimal hastaPayıOranı = 0;
            if (toplamOdenecek != 0)
                hastaPayıOranı = RoundHelper.RoundToDecimal(hastaPayıTopla / toplamOdenecek, 2) * 100;
            for (int i = 0; i < kalem.SatisRequest.SatisKalemler.Count; i++)
            {
                // When no product is found, as can happen for placeholder ids, the cost, discount,
                // public price and VAT rate fields keep their earlier values.
                var urun = RALSAREL.Common.StaticData.CariSelect.UrunlerSelector.UrunById(kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.urun_id);
                if (urun != null)
                {
                    // Unit cost priority: karliliga_tabi_birim_maliyet when positive, else
                    // depocu_fiyat reduced by kk_iskontosu percent (e.g. 100 at 11 gives 89.00),
                    // else plain depocu_fiyat.
                    if (urun.karliliga_tabi_birim_maliyet > 0)
                    {
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.donemsel_birim_maliyet = urun.karliliga_tabi_birim_maliyet;
                    }
                    else if (urun.kk_iskontosu > 0)
                    {
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.donemsel_birim_maliyet = RoundHelper.RoundToDecimal(((urun.depocu_fiyat) * ((100 - urun.kk_iskontosu) / 100)), 2);

                    }
                    else
                    {
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.donemsel_birim_maliyet = urun.depocu_fiyat;
                    }

                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kki_oran = urun.kk_iskontosu;

                    // Discount amount for the whole line, e.g. depocu_fiyat 100, kk_iskontosu 11
                    // and 2 units give 100 * 0.11 * 2 = 22.00.
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kki_tutar = RoundHelper.RoundToDecimal((urun.depocu_fiyat) * (urun.kk_iskontosu / 100) * (decimal)kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.verilen_adet, 2);
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.urun_gecerli_psf_fiyat = urun.eczane_fiyat;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.gecerli_kdv_orani = urun.ilac_kdv_oran;
                }

                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_iskontosuz_tutar = (kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.secilmis_satis_fiyati * (decimal)kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.verilen_adet);

                var data = KamuHelper.KamuOdenenGetir(urun, 0, kalem.SatisRequest.SatisFaturaBilgi.satis_tarih, false);

                // Only a positive public payment sets toplam_fark: price 30, KamuOdenen 25 and 2
                // units give (30 - 25) * 2 = 10; otherwise the line keeps its earlier toplam_fark.
                if (data.KamuOdenen > 0)
                {
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_fark = (kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.secilmis_satis_fiyati -
                                                                data.KamuOdenen) * (decimal)kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.verilen_adet;
                }

                // Per-unit difference, 10 / 2 = 5 in the example; a verilen_adet of 0 throws here
                // and the caller returns null.
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.birim_fark = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_fark / (decimal)kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.verilen_adet;

                // Gross adds the difference to the undiscounted total, so the example line gives
                // 10 + 60 = 70.
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_fark + kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_iskontosuz_tutar;

                // Net is the VAT-inclusive gross divided by one plus the VAT rate, rounded to
                // two decimals. For example, 108 at 8 gives 108 / 1.08 = 100.00.
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar = RoundHelper.RoundToDecimal(kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar * 100 / (100 + kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.gecerli_kdv_orani), 2);
                // No further discount is applied, so every discount-stage gross and net field
                // equals the line's overall gross or net.
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.satir_iskontolu_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kampanya_iskontolu_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;

                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kofre_iskontolu_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kalem_tum_iskontolar_sonrasi_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;

                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.satir_iskontolu_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kampanya_iskontolu_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;

                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kofre_iskontolu_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kalem_tum_iskontolar_sonrasi_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;

                // Payment choice is 4 for lines marked raporlu and 2 for all others.
                if (kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.raporlu)
                {
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.receteli_satis_odeme_secimi = 4;
                }
                else
                {
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.receteli_satis_odeme_secimi = 2;
                }

                // Public unit price is the selling price plus the per-unit difference, 30 + 5 = 35
                // in the example.
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.urun_gecerli_kamu_fiyat = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.secilmis_satis_fiyati + kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.birim_fark;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                // Unit gross and net are the line totals divided by quantity and rounded to two
                // places, e.g. 70 / 2 = 35.00.
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.brut_birim_tutar = RoundHelper.RoundToDecimal(kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar / (decimal)kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.verilen_adet, 2);
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.net_birim_tutar = RoundHelper.RoundToDecimal(kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar / (decimal)kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.verilen_adet, 2);

                // VAT is split by rate only for rates 8 and 18; lines at any other rate or without
                // a product are left out of both sums but still count in the invoice totals below.
                if (urun != null)
                {
                    if (urun.ilac_kdv_oran == 8)
                        hesaplanan10KdvTutar += kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar - kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;

                    if (urun.ilac_kdv_oran == 18)
                        hesaplanan18KdvTutar += kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar - kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                }

                // Running totals over all lines, raporlu ones included, used for the invoice
                // fields after the loop.
                hesaplananNetFiyat += kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                hesaplananBrutFiyat += kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;

                hesaplananToplamFark += kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_fark;

            }


            // Patient share is rounded to two places; invoice VAT is total gross minus total net
            // across every line regardless of rate, and the undiscounted amount equals the gross
            // total.
            kalem.SatisRequest.SatisFaturaBilgi.hasta_payi = RoundHelper.RoundToDecimal(kalem.SatisRequest.SatisRecete.hasta_katilim_payi, 2);

            kalem.SatisRequest.SatisFaturaBilgi.kdv_tutar = (hesaplananBrutFiyat - hesaplananNetFiyat);
            kalem.SatisRequest.SatisFaturaBilgi.toplam_brut_fiyat = hesaplananBrutFiyat;
            kalem.SatisRequest.SatisFaturaBilgi.toplam_net_fiyat = hesaplananNetFiyat;
            kalem.SatisRequest.SatisFaturaBilgi.iskontosuz_tutar = hesaplananBrutFiyat;
            kalem.SatisRequest.SatisFaturaBilgi.toplam_fark = hesaplananToplamFark;


        }

        /// <summary>
        /// Runs FaturaControlTransaction for a prescription number and returns its RalsarelId when
        /// it succeeds, otherwise 0; it shares no state with ExecuteTransaction, and exceptions
        /// from the inner transaction are not caught here.
        /// </summary>
        public static int GetRalsarelId(string receteNo, BusinessRequestHeader header)
        {
            FaturaControlTransaction faturaControl = new FaturaControlTransaction();
            FaturaControlRequest fRequest = new FaturaControlRequest();
            fRequest.Header = header;
            fRequest.ReceteNo = receteNo;

            FaturaControlResponse fResponse = new FaturaControlResponse();
            fResponse = faturaControl.ExecuteTransaction(fRequest) as FaturaControlResponse;
            if (fResponse.IsTransactionSuccess)
            {
                return fResponse.RalsarelId;
            }

            return 0;
        }
    }
}
