/*
 * Reports one dispensed prescription to an external prison-health REST service, starting from
 * nothing but the prescription number. The number is resolved to a sale summary, and the summary
 * gives the invoice id. That id leads to the sale's prescription record, the doctor, the invoice
 * items and the patient. The patient's national ID is checked for entitlement first. Then either a
 * magistral request or a request with drug lines and QR codes is sent. A single result object is
 * filled or replaced along the way and returned. The prescription record fetched early on is the
 * object written back when the send succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using RALSAREL.Business.Transactions.Commercial.Current.Doctor;
using RALSAREL.Business.Transactions.Commercial.Current.Patient;
using RALSAREL.Business.Transactions.ITS;
using RALSAREL.Business.Transactions.Ticari.Fatura;
using RALSAREL.Business.Transactions.Ticari.Satis;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.ITS.CheckStatus;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.Mustahzar;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.BaseClasses;
using RALSAREL.Common.Objects.CommonObjects.Provizyon.EvnoroObjects;
using RALSAREL.Common.Objects.Commercial.ITS;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Entegration.Evnoro;
using RALSAREL.Entegration.RxAppEntegration;

namespace RALSAREL.Business.Transactions.Provizyon.Evnoro
{
    /// <summary>
    /// Reports a dispensed prescription to the prison health service: checks the patient's
    /// entitlement, builds drug lines from the sale items, matches each QR code against its drug's
    /// barcode, then marks the sale record as a prison prescription.
    /// </summary>
    public class ReceteEvnoroBildirTransaction
    {
        /// <summary>
        /// Instance field, so each transaction object has its own client. It is used for the
        /// entitlement check and for both kinds of prescription submission.
        /// </summary>
        private readonly EvnoroRestService evnoroRestService = new EvnoroRestService();
        /// <summary>
        /// Static, so every instance shares one logger, named by reflection after the declaring
        /// type.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Only ReceteNo, Rkn, Rapor, Majistral and MajistralKod are read from the input;
        /// everything else is rebuilt from the stored sale, doctor and patient.
        /// </summary>
        public ReceteKayitResponse ReceteKaydet(ReceteKayit receteKayit)
        {
            // The input is only read, never written. The request actually sent is a separate
            // object built further down.
            var request = receteKayit;
            // Starts as an empty response. Early exits fill its status and message, and the two
            // send paths replace it with the service's own response.
            var result = new ReceteKayitResponse();
            try
            {
                // The first lookup turns the prescription number into a summary. The summary's
                // SatisFaturaId drives both the invoice lookup and the invoice-items lookup.
                var ozetBilgiTransaction = new SatisReceteOzetBilgiGetirTransaction();
                var ozetBilgiRequest = new SatisReceteOzetBilgiRequest()
                {
                    ReceteNumarasi = request.ReceteNo,
                };
                var ozetBilgiResponse =
                    ozetBilgiTransaction.ExecuteTransaction(ozetBilgiRequest) as SatisReceteOzetBilgiResponse;
                // If the summary lookup fails, failure is returned without anything being
                // reported.
                if (ozetBilgiResponse.IsTransactionSuccess)
                {
                    var faturaInfo = new ralsarel_tbl_satis_fatura();
                    // The invoice is looked up by the invoice id taken from the summary.
                    var selectFaturaObject = new ObjectSelectByIdRequest()
                    {
                        id = ozetBilgiResponse.OzetBilgi.SatisFaturaId
                    };
                    var faturaSatisTransaction = new SatisFaturaSelectByFaturaIdTransaction();
                    var selectedFaturaObject =
                        faturaSatisTransaction.ExecuteTransaction(selectFaturaObject) as
                            ObjectSelectByIdResponse;
                    // When this lookup fails, faturaInfo stays a blank entity, so the next query
                    // uses its default id.
                    if (selectedFaturaObject.IsTransactionSuccess)
                    {
                        faturaInfo = selectedFaturaObject.SelectedByIdItem as ralsarel_tbl_satis_fatura;
                    }


                    // A second query, keyed by the invoice entity's id, returns the sale's
                    // prescription record in SatisRecete. That record gives the doctor id and is
                    // the object updated at the end.
                    var satisFaturaSelectTransactionRequest = new SatisFaturaSelectRequest()
                    {
                        FaturaId = faturaInfo.id
                    };
                    var transaction = new SatisFaturaSelectTransaction();
                    var satisFaturaSelectResponse =
                        transaction.ExecuteTransaction(satisFaturaSelectTransactionRequest) as
                            SatisFaturaSelectResponse;

                    // The doctor id comes from the sale's prescription record, not from the
                    // invoice.
                    var doctorId = satisFaturaSelectResponse.SatisRecete.doktor_id;
                    var doctorSelectByIdRequest = new ObjectSelectByIdRequest();
                    doctorSelectByIdRequest.id = doctorId;

                    // The doctor lookup is chained with no success check. A missing doctor
                    // surfaces as an exception, which the catch block turns into a failed result.
                    var doctorInfo =
                        ((new DoctorCurrentSelectByIdTransaction().ExecuteTransaction(doctorSelectByIdRequest) as
                            ObjectSelectByIdResponse)).SelectedByIdItem as ralsarel_tbl_cari_doktor;
                    // The names are joined with no separator, so "Ali" and "Veli" become
                    // "AliVeli".
                    var doctorName = doctorInfo.adi + doctorInfo.soyadi;
                    // Items are fetched with the summary's invoice id directly, so they do not
                    // depend on whether the invoice entity was found.
                    var satisFaturaKalemGetByFaturaIdRequest = new SatisFaturaKalemGetByFaturaIdRequest();
                    satisFaturaKalemGetByFaturaIdRequest.SatisFaturaId = ozetBilgiResponse.OzetBilgi.SatisFaturaId;
                    var satisKalemTransaction = new SatisFaturaKalemSelectByFaturaIdTransaction();

                    var satisFaturaKalemGetByFaturaIdResponse =
                        satisKalemTransaction.ExecuteTransaction(satisFaturaKalemGetByFaturaIdRequest) as
                            SatisFaturaKalemGetByFaturaIdResponse;

                    // The patient id comes from the invoice entity. If the invoice lookup failed,
                    // this is the blank entity's default id.
                    var patientSelectByIdRequest = new ObjectSelectByIdRequest();
                    patientSelectByIdRequest.id = faturaInfo.hasta_id;

                    var patientResponse =
                        new PatientCurrentSelectByIdTransaction().ExecuteTransaction(patientSelectByIdRequest) as
                            ObjectSelectByIdResponse;

                    if (patientResponse != null)
                    {
                        var patientInfo = patientResponse.SelectedByIdItem as ralsarel_tbl_cari_hasta;

                        //Hastanın Tc Kimlik  Numarası boş olmamalı
                        if (!string.IsNullOrEmpty(patientInfo.tckn))
                        {
                            // Header of the outgoing prescription. Both the magistral path and the
                            // drug-line path send this same object.
                            var evnoroReceteCreated = new ReceteKayit();

                            // If the items lookup fails, failure is returned and nothing is
                            // sent.
                            if (satisFaturaKalemGetByFaturaIdResponse.IsTransactionSuccess)
                            {
                                
                                // The joined doctor name is the first header field set, before the
                                // entitlement check can return early.
                                evnoroReceteCreated.HekimAdSoyad = doctorName;
                                // The entitlement check is keyed only by the patient's national ID
                                // number.
                                var hukumluHakRequest = new HukumluHakSahipligiRequest();
                                hukumluHakRequest.HukumluTCKN = patientInfo.tckn;
                                // Entitlement is checked before anything is sent; a failed check
                                // returns the service's own status and message, and the sale is
                                // left unflagged.
                                var hakedisResponse = evnoroRestService.HukumluHakSahipligiBilgisiGetir(hukumluHakRequest);

                                // The log records the entitlement value on success or the
                                // service's explanation on failure. It is written before
                                // branching, so both outcomes are logged.
                                var logText = hakedisResponse.IsResponseSuccess
                                    ? hakedisResponse.data.hakedis.ToString()
                                    : hakedisResponse.aciklama;
                                log.Info(" {0} tc numaralı hasta için HukumluHaksahipligiService sonucu: {1}", patientInfo.tckn, logText);
                                if (hakedisResponse.IsResponseSuccess)
                                {
                                    // The prison name from the entitlement response becomes the
                                    // institution on the record.
                                    evnoroReceteCreated.Kurum = hakedisResponse.data.cezaevi;
                                }
                                else
                                {
                                    result.aciklama = hakedisResponse.aciklama;
                                    result.status = hakedisResponse.status;
                                    result.IsResponseSuccess = false;
                                    return result;
                                }

                                // The header mixes three sources: the national ID from the
                                // patient, the number, Rkn and Rapor from the input, and the date
                                // from the invoice.
                                evnoroReceteCreated.TCKN = patientInfo.tckn;
                                evnoroReceteCreated.ReceteNo = request.ReceteNo;
                                evnoroReceteCreated.Rkn = request.Rkn;
                                evnoroReceteCreated.Rapor = request.Rapor;
                                // The prescription date is the invoice's sale date. A blank
                                // invoice entity would give its default value here.
                                evnoroReceteCreated.ReceteTarih = faturaInfo.satis_tarih;

                                evnoroReceteCreated.Majistral = request.Majistral;
                                evnoroReceteCreated.MajistralKod = request.MajistralKod;
                            }
                            else
                            {
                                // Only the failure flag is set here, so the caller gets no message
                                // explaining the failed items lookup.
                                result.IsResponseSuccess = false;
                                return result;
                            }


                            // Magistral prescriptions are sent through their own service, with
                            // their code and without any drug lines or QR codes.
                            if (request.Majistral)
                            {
                                // The magistral code is taken from the header, which copied it
                                // from the input, so both fields carry the same value.
                                var majistralRequest = new MajistralReceteKayitRequest
                                {
                                    Recete = evnoroReceteCreated,
                                    majistral_kod = evnoroReceteCreated.MajistralKod
                                };
                                // The service response replaces result. Its success flag decides
                                // whether the sale record is updated below.
                                result = evnoroRestService.MajistralReceteKaydet(majistralRequest);
                                // On success the message is read from the response's data; on
                                // failure it is read from the top-level explanation.
                                var logText = result.IsResponseSuccess ? result.data.aciklama : result.aciklama;

                                log.Info(
                                    "ReceteEvnoroBildirTransaction, {0} reçete numarası için MajistralReceteKayit servis sonucu: {1}",
                                      evnoroReceteCreated.ReceteNo, logText);
                            }
                            else
                            {
                                // Both lists collect entries from every sale item. Lines for extra
                                // barcodes are added to receteIlac while the loop runs, so later
                                // items can add units to them.
                                var receteIlac = new List<ReceteKayitRequestIlac>();
                                var receteKarekod = new List<ReceteKayitRequestKarekod>();
                                // One tracking-system check transaction is created and reused for
                                // every item that has QR codes.
                                var itsCheckStatusTransaction = new ItsCheckStatusTransaction();
                                foreach (var satisFaturaKalem in satisFaturaKalemGetByFaturaIdResponse
                                    .SatisFaturaKalemler)
                                {
                                    // One line per sale item. Its quantity can shrink as units
                                    // move to extra-barcode lines, and it may then be left out.
                                    var ilac = new ReceteKayitRequestIlac();

                                    // Leading zeros are stripped and the barcode is then padded
                                    // back to 13 digits by the helper, so stored barcodes of any
                                    // zero-padding give one form.
                                    ilac.Barkod = UrunlerSelector.MustahzarTemelById(satisFaturaKalem.urun_id).urun_barkod.TrimStart('0');
                                    // The normalized barcode is the one every QR code of this item
                                    // is compared against below.
                                    ilac.Barkod = EvnoroHelper.CompleteBarcodeTo13Digit(ilac.Barkod);
                                    // The dispensed quantity is the number of units that QR
                                    // mismatches can move to other lines.
                                    ilac.Adet = satisFaturaKalem.SatisKalemBilgi.verilen_adet;
                                    ilac.DozAdeti = satisFaturaKalem.SatisKalemBilgi.doz;
                                    ilac.DozMiktari = satisFaturaKalem.SatisKalemBilgi.doz_miktar;
                                    // Periyot takes the period unit while PeriyotTipID takes the
                                    // period type. Both come from the item's details.
                                    ilac.Periyot = satisFaturaKalem.SatisKalemBilgi.periyot_birim;
                                    // Period type text is always "GUN"; only the type id varies
                                    // per item.
                                    ilac.PeriyotTipi = "GUN";
                                    // The type id is copied per item, while the type text above
                                    // stays fixed.
                                    ilac.PeriyotTipID = satisFaturaKalem.SatisKalemBilgi.periyot_tip;

                                    //Yazilan ilac alanı dolu ise
                                    if (satisFaturaKalem.SatisKalemBilgi.yazili_ilac != 0)
                                    {
                                        // When a prescribed drug differs from the one dispensed,
                                        // its barcode goes in ReceteBarkod, with zeros stripped
                                        // but not padded to 13 digits.
                                        var ilacBarkod =
                                            UrunlerSelector.MustahzarTemelById(
                                                satisFaturaKalem.SatisKalemBilgi.yazili_ilac);
                                        ilac.ReceteBarkod = ilacBarkod.urun_barkod.TrimStart('0');
                                        log.Info(evnoroReceteCreated.ReceteNo + " nolu  reçetesinde  yazılan barkod :" + ilac.ReceteBarkod + " verilen barkod :" + ilac.Barkod);
                                    }

                                    else
                                    {
                                        // If no prescribed drug is recorded (id zero), the
                                        // prescribed barcode is the normalized 13-digit dispensed
                                        // barcode.
                                        ilac.ReceteBarkod = ilac.Barkod;
                                    }

                                    //Karekode manipule edilmesi 
                                    if (satisFaturaKalem.QrCodeList.Count != 0)
                                    {
                                        // Each QR code is checked against the drug tracking
                                        // system; if that check fails, the item's codes are
                                        // skipped silently and the line is sent with its full
                                        // quantity.
                                        var itsCheckStatusRequest = new ITSCheckStatusRequest();
                                        // All of the item's QR codes go into a single check
                                        // request.
                                        itsCheckStatusRequest.QrKodList = satisFaturaKalem.QrCodeList;
                                        var itsCheckStatusResponse =
                                            itsCheckStatusTransaction.ExecuteTransaction(itsCheckStatusRequest) as
                                              ITSCheckStatusResponse;
                                        if (itsCheckStatusResponse.IsTransactionSuccess)
                                        {
                                            // Iterates the list returned by the check, not the
                                            // input list. Each returned code becomes exactly one
                                            // QR entry.
                                            foreach (var ralsarelTblQrKod in itsCheckStatusResponse.QrKodList)
                                            {
                                                // BildirimSekli, ITSBildirimID and ITSYanitKodu all
                                                // carry the same status value as text. ITSYanit is
                                                // the short description of the first matching
                                                // response code, or null if the code table has no
                                                // match. Karekod is the string rebuilt from the
                                                // returned QR object.
                                                var karekod = new ReceteKayitRequestKarekod
                                                {
                                                    BildirimSekli = ralsarelTblQrKod.karekod_durum.ToString(),
                                                    ITSBildirimID = ralsarelTblQrKod.karekod_durum.ToString(),
                                                    ITSYanit = ITSCevapKodlari.CevapKodlari
                                                        .FirstOrDefault(x => x.CevapKodu.Equals(ralsarelTblQrKod.karekod_durum))
                                                        ?.CevapKisaAciklama,
                                                    ITSYanitKodu = ralsarelTblQrKod.karekod_durum.ToString(),
                                                    Karekod = QRObjectCreateHelper.QRObjectToCode(ralsarelTblQrKod),
                                                };

                                                // A QR code must contain the line's barcode. If not,
                                                // one of the product's extra barcodes that the code
                                                // contains is used instead, and one unit moves from
                                                // the main line to that barcode's line.
                                                if (!karekod.Karekod.Contains(ilac.Barkod))
                                                {
                                                    // The mismatch is logged before the extra barcodes
                                                    // are searched, so it is recorded even when the
                                                    // report is then stopped.
                                                    log.Info("Cezaevi Bildirimi için  Oluşan Karekod :" + karekod.Karekod + " ile  Barkod:" + ilac.Barkod + " uyuşmamaktadır.");
                                                    // Extra barcodes of the dispensed product are the
                                                    // only alternatives tried.
                                                    var ekBarkodList = MustahzarHelper.GetEkBarkodByUrunId(satisFaturaKalem.urun_id);
                                                    // Extra barcodes are stripped of leading zeros but
                                                    // not padded to 13 digits before the containment
                                                    // test. The first one in list order that the code
                                                    // contains is used.
                                                    var ekBarkod = ekBarkodList.FirstOrDefault(x =>
                                                                                karekod.Karekod.Contains(x.urun_barkod.TrimStart('0')))
                                                                                ?.urun_barkod.TrimStart('0');

                                                    // No extra barcode matches, so the whole report is
                                                    // stopped and nothing is sent.
                                                    if (ekBarkod == null)
                                                    {
                                                        result.aciklama =
                                                            " Barkod ve Karekod Uyuşmamaktadır.(Ek barkod bulunamadı)";
                                                        result.IsResponseSuccess = false;
                                                        return result;
                                                    }

                                                    // Units for the same extra barcode are collected on
                                                    // one line. For example, two such codes on a 5-unit
                                                    // item give an extra line of 2 and a main line of 3.
                                                    var ilacAyniBarkodSatiri = receteIlac.FirstOrDefault(x => x.Barkod.Equals(ekBarkod));

                                                    if (ilacAyniBarkodSatiri == null)
                                                    {
                                                        // A new extra line starts at one unit and copies
                                                        // dose and period from the item's main line. It is
                                                        // added to the list right away, so later codes can
                                                        // find it.
                                                        receteIlac.Add(new ReceteKayitRequestIlac()
                                                        {
                                                            Barkod = ekBarkod,
                                                            ReceteBarkod = ekBarkod,
                                                            Adet = 1,
                                                            DozAdeti = ilac.DozAdeti,
                                                            DozMiktari = ilac.DozMiktari,
                                                            Periyot = ilac.Periyot,
                                                            PeriyotTipi = ilac.PeriyotTipi,
                                                            PeriyotTipID = ilac.PeriyotTipID
                                                        });
                                                        ilac.Adet -= 1;
                                                    }
                                                    else
                                                    {
                                                        // Units of an existing line with this barcode are
                                                        // increased instead of adding a duplicate line.
                                                        ilacAyniBarkodSatiri.Adet += 1;
                                                        ilac.Adet -= 1;
                                                    }


                                                    log.Info("Cezaevi Bildirimi için  Oluşan Karekod :" + karekod.Karekod + " için  Barkod:" + ekBarkod + " seçildi.");
                                                }

                                                // Every returned code is added, both when it matched
                                                // the main barcode and when an extra barcode was
                                                // found. A code with no match ends the whole method
                                                // before this point.
                                                receteKarekod.Add(karekod);
                                            }
                                        }
                                    }

                                    //Karekodu olanlardan adet kaybi olmussa
                                    if (ilac.Adet > 0)
                                    {
                                        // A main line is sent only if units remain. For example, a
                                        // 2-unit item whose two codes both match an extra barcode
                                        // ends at 0 and is left out, while the extra line carries
                                        // 2.
                                        receteIlac.Add(ilac);
                                    }
                                }


                                // These are plain copies; no duplicates are merged here.
                                var receteIlacTekilList = receteIlac.ToList();

                                var receteKarekodTekilList = receteKarekod.ToList();


                                // The request holds three parts: the header, the drug lines, and
                                // the QR entries gathered across all items.
                                var evnoroReceteInfo = new ReceteKayitRequest();
                                evnoroReceteInfo.Recete = evnoroReceteCreated;
                                evnoroReceteInfo.ReceteIlac = receteIlacTekilList;
                                evnoroReceteInfo.ReceteKarekod = receteKarekodTekilList;
                                // The service response replaces result, as on the magistral path.
                                result = evnoroRestService.ReceteKaydet(evnoroReceteInfo);

                                // The same logging pattern as the magistral path, labeled with
                                // this service's name.
                                var logText = result.IsResponseSuccess ? result.data.aciklama : result.aciklama;
                                log.Info("ReceteEvnoroBildirTransaction, {0} reçete numarası için ReceteKayit servis sonucu: {1}", evnoroReceteCreated.ReceteNo, logText);
                            }

                            // On success the service's prescription id is written to the sale as
                            // its e-prescription number and the sale is flagged as a prison
                            // prescription; the result of that update is not checked.
                            if (result.IsResponseSuccess)
                            {
                                // The service's prescription id is stored as text. The record
                                // updated is the one fetched at the start, so its other fields
                                // keep their fetched values.
                                satisFaturaSelectResponse.SatisRecete.erecete_no = result.data.recete_id.ToString();
                                satisFaturaSelectResponse.SatisRecete.cezaevi_recete = true;
                                var satisReceteUpdateTransaction = new SatisReceteUpdateTransaction();
                                var objectUpdateRequest = new ObjectUpdateRequest();
                                objectUpdateRequest.UpdateItem = satisFaturaSelectResponse.SatisRecete;
                                // This runs only after the service has accepted the prescription.
                                // An exception here still reaches the catch block and flips the
                                // returned result to failure.
                                satisReceteUpdateTransaction.ExecuteTransaction(objectUpdateRequest);
                            }

                            // Returns the service's response, whether it reported success or
                            // failure.
                            return result;
                        }

                        
                        // An empty or null national ID stops the report before anything is sent.
                        // The caller receives only the short marker "tc" as the explanation.
                        result.aciklama = "tc";
                        result.IsResponseSuccess = false;
                        return result;
                    }
                }
                else
                {
                    result.IsResponseSuccess = false;
                    return result;
                }
                result.IsResponseSuccess = true;
                return result;
            }
            catch (Exception e)
            {
                // Any exception from the lookups, casts, service calls or the final update lands
                // here. The result keeps whatever message it already held, is marked failed, and
                // the exception is logged.
                result.IsResponseSuccess = false;
                log.Error("Reçete bildiriminde hata oluştu:{0}", e);
            }

            // Reached only after an exception. Every other path returns from inside the try block.
            return result;
        }
    }
}
