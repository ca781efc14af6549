/*
 * Compares the stock state that ITS reports for a list of QR codes with the location the caller's
 * records give each code. ExecuteTransaction upper-cases a copy of the codes, attaches a user
 * rebuilt from pharmacy settings, and sends them to the stock comparison service. Each item in the
 * reply is mapped in turn: its ITS status code chooses a QRKodStatus, and the caller's location
 * for the same GTIN and serial decides whether the row is flagged as a difference and painted red.
 * Two Turkish texts are then added to the row. Product names are filled in once per distinct GTIN.
 */
using System;
using StokDurumBilgi = RALSAREL.Common.BusinessMessages.ITS.Info.StokDurumBilgi;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Entegration.ITS.Entegration;
using RALSAREL.Common.BusinessMessages.ITS.Info;
using RALSAREL.Common.Objects.SystemTypes;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.StaticData.CariSelect;
namespace RALSAREL.Business.Transactions.ITS
{
    public class ITSSTokSorgulaTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Holds the last user built or set; the getter of TestITSUser overwrites it on every read.
        /// </summary>
        ITSUser _itsUser;

        /// <summary>
        /// Display texts for the ITS status, used by GetAciklama, and from CS_ENVDURUM_UZERINDE on,
        /// texts for the local location, used by GetStokDurumAciklama.
        /// </summary>
        private const string CS_TANIMSIZ = "Tanımsız";
        private const string CS_BASKA_PAYDAS = "Ürün Başka Paydaş Üzerindedir";
        /// <summary>
        /// Filled with two stakeholder names, or with the raw GLN1 and GLN2 values when either name
        /// lookup fails.
        /// </summary>
        private const string CS_MAL_DEVIR = "Mal {0} ile {1} Arasında Devir Durumunda";
        private const string CS_ITS_KAYITLI_DEGIL = "Ürün ITS Sisteminde Kayıtlı Değildir";
        private const string CS_KAYITLI = "Ürün Üzerinize Kayıtlıdır";
        private const string CS_TARIH_GECMIS = "Ürünün Son Kullanma Tarihi Geçmiştir";
        private const string CS_BASKA_PAYDAS_TARAFINDAN_SATILMIS = "Ürün {0} Tarafından Satılmıştır";
        private const string CS_PAYDAS_TARAFINDAN_SATILMIS = "Ürün Tarafınızdan Satılmış";
        private const string CS_ENVDURUM_UZERINDE = "Karekod Stokta";
        private const string CS_ENVDURUM_SATILMIS = "Karekod Satisi Yapilmis";
        private const string CS_ENVDURUM_EMANETTE = "Karekod Emanete Verilmis";
        private const string CS_ENVDURUM_TAKAS = "Karekod Takas Verilmis";
        private const string CS_ENVDURUM_BELIRSIZ = "Karekod Tanımlanamadı";
        
        /// <summary>
        /// Row background: white when ITS and the local location agree, red when the row is flagged
        /// as a difference.
        /// </summary>
        private const string CS_WHITE_COLOR = "#FFFFFF";
        private const string CS_RED_COLOR = "#FF0000";


        /// <summary>
        /// Returns an empty string when nothing is missing, which the getter reads as success. A
        /// field counts as missing only when it reads exactly "0", so an empty or null value
        /// passes. Example: GLN "0" and Password "0" give the header line followed by "\nGLN
        /// No\nITS Şifre".
        /// </summary>
        private string CheckItsInfoGetExceptionMessage(ITSUser iInfo)
        { 
            string message=string.Empty;
            List<string> noEksik = new List<string>();
            
            if (iInfo.GLN == "0")
            {
                noEksik.Add("GLN No");
            }
            if (iInfo.Username=="0")
            {
                noEksik.Add("ITS Kullanıcı Adı");
            }
            if (iInfo.Password=="0")
            {
                noEksik.Add("ITS Şifre");
           
            }
            if (noEksik.Count > 0)
            {
                message = "Eksik veya girilmemiş bilgi/bilgiler bulunmaktadır.Eksik bilgi/bilgiler şu şekildedir:";
                foreach (string noState in noEksik)
                {
                    message = string.Format("{0}\n{1}", message, noState);
                }
        
            }
            return message;
        }
        /// <summary>
        /// Rebuilt from settings on each read. It throws a RALSARELException when fields are
        /// missing, and the maintenance check runs only after they pass.
        /// </summary>
        public ITSUser TestITSUser
        {
            get
            {
                decimal NoInfo=0;
                decimal GLNno=0;
               // The its_aciklama setting goes in as the third constructor argument and the
               // password as the fourth. The username and GLN settings are converted to decimals
               // first.
               string glnInfo=RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.its_aciklama;
               string its_pass = RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.its_sifre;
               NoInfo=ConvertHelper.StrToDecimal(RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.its_kullanici_adi);
               GLNno=ConvertHelper.StrToDecimal(RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.gln_no);
               _itsUser = new ITSUser(NoInfo, GLNno, glnInfo, its_pass, ITSUserType.Eczane);
                string excMessage=  CheckItsInfoGetExceptionMessage(_itsUser);
                if (excMessage!=string.Empty)
                {
                    throw new RALSARELException(0,excMessage, true);
                
                
                }
                RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.CheckITSMaintance();
                return _itsUser; 
            }
            set { _itsUser = value; }
        }
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type yields null here. The first use of request.QRKodListe then
            // throws inside the try, and the catch returns an error response with no text.
            ITSStokKarsilastirmaRequest request = RequestMessage as ITSStokKarsilastirmaRequest;
            ITSStokKarsilastirmaResponse response = new ITSStokKarsilastirmaResponse();

            try
            {
                // The outgoing list holds copies, so upper-casing serials and lot numbers leaves
                // the caller's objects unchanged.
                StokKarsilastirmaRequest esRequest = new StokKarsilastirmaRequest()
                {
                    KontrolList = MapEntegrationRequest(request.QRKodListe),
                };
                // Reading TestITSUser can throw a RALSARELException for missing settings. The
                // catch below picks it up and returns its text.
                esRequest.ActiveUser = this.TestITSUser;
                // The caller's original list is passed for the location lookup, not the
                // upper-cased copy. Serial matching in the response mapping therefore upper-cases
                // the caller's serial before comparing.
                response = MapEntegrationResponse(StokKarsilastirma.ServiceEntegration(esRequest), request.QRKodListe);
                response.IsTransactionSuccess = true;
                
            }
            catch (Exception exc)
            {
                // Only an exact RALSARELException supplies message text. HasErrorMessage is set in
                // every case, so other failures show the flag with no text.
                if (exc.GetType() == typeof(RALSARELException))
                {
                    response.HasErrorMessage = true;
                    response.ErrorMessageText = (exc as RALSARELException).Message;
                }
                response.HasErrorMessage = true;
                response.IsTransactionSuccess = false;
                // This is the response created at the start, because the assignment from
                // MapEntegrationResponse never completed.
                return response;
            }
           
            return response;
        }

        /// <summary>
        /// Builds one output row per returned item, in service order, and then fills in product
        /// names. Rows are never dropped, so an ITS item with no counterpart in qInfo still
        /// appears, with location -1.
        /// </summary>
        private static ITSStokKarsilastirmaResponse MapEntegrationResponse(StokKarsilastirmaResponse sResponse, List<ralsarel_tbl_qr_kod> qInfo)
        {
            var tranResponse = new ITSStokKarsilastirmaResponse();
            tranResponse.StokDurumList = new List<StokDurumBilgi>();
            foreach (RALSAREL.Entegration.ITS.Entegration.StokDurumBilgi item in sResponse.StokDurumList)
            {
                StokDurumBilgi sBilgi = new StokDurumBilgi()
                {
                    GLN1 = item.GLN1,
                    GLN2 = item.GLN2,
                    qr_kod_item = item.qr_kod_item
                };

                // Raw ITS status code. Only the values listed in the switch are recognised; every
                // other code, including 60016, becomes Undefined.
                int ituStatu = item.qr_kod_status;
                sBilgi.Arkaplan = CS_WHITE_COLOR;
                // The GTIN is compared exactly, and the caller's serial is upper-cased to match
                // the copy the service received. If several caller rows match, the first one's
                // location is used.
                var itemRalsarelKod = qInfo.Where(ex => ex.global_ticaret_numarasi == item.qr_kod_item.global_ticaret_numarasi && ex.seri_numarasi.ToUpper() == item.qr_kod_item.seri_numarasi).FirstOrDefault();
                if (itemRalsarelKod != null)
                {
                    sBilgi.BulunduguYer = itemRalsarelKod.bulundugu_yer;
                }
                else
                {
                    // -1 is not one of the expected locations, so every status that checks the
                    // location flags this row, and GetStokDurumAciklama shows the undefined text.
                    sBilgi.BulunduguYer =  -1;
                }
                // Expected local locations, matching GetStokDurumAciklama: 1 is in stock, 2 is
                // sold, 3 is in trust with a patient (not notified, so still ours), 4 is in swap.
                switch (ituStatu)
                {
                    case 60012: // Seri stokta Depoda,Karede//
                        sBilgi.qr_kod_status = QRKodStatus.ReceiveOutput;
                        // Example: status 60012 with location 4 stays white. With location 1 it
                        // becomes ReceiveOutput, flagged and red.
                        if (sBilgi.BulunduguYer != 4)
                        {
                            sBilgi.FarklilikDurum = true;
                            sBilgi.Arkaplan = CS_RED_COLOR;
                        }
                        break;
                    case 60019: // Karekodun Satiligi yapılmıs
                        sBilgi.qr_kod_status = QRKodStatus.YourOrganisationSold;
                        if (sBilgi.BulunduguYer != 2)
                        {
                            sBilgi.FarklilikDurum = true;
                            sBilgi.Arkaplan = CS_RED_COLOR;
                        }
                        break;
                    // A sale by another stakeholder is always a difference, whatever the local
                    // location.
                    case 60020:  // Karekodun Satiligi baska ecza deposunda
                        sBilgi.qr_kod_status = QRKodStatus.BeforeOwnerSold;
                        sBilgi.FarklilikDurum = true;
                        sBilgi.Arkaplan = CS_RED_COLOR;
                        break;

                    case 60014: // Karekod Bizim Depoda
                        sBilgi.qr_kod_status = QRKodStatus.OwnerStock;
                        // Two locations are accepted here, since a code held in trust with a
                        // patient is still registered to this pharmacy.
                        if (sBilgi.BulunduguYer != 1 && sBilgi.BulunduguYer != 3)
                        {
                            sBilgi.FarklilikDurum = true;
                            sBilgi.Arkaplan = CS_RED_COLOR;
                        }
                        break;
                    case 60015:  // Urun Otherda Barkodun Sorgulanabilir
                        sBilgi.qr_kod_status = QRKodStatus.OtherStock;
                        if (sBilgi.BulunduguYer != 4)
                        {
                            sBilgi.FarklilikDurum = true;
                            sBilgi.Arkaplan = CS_RED_COLOR;
                        }
                        break;
                    // Expiry and not-notified states are flagged whatever the location.
                    case 1: // Urun Suresi Bitmis
                        sBilgi.qr_kod_status = QRKodStatus.OutOfDate;
                        sBilgi.FarklilikDurum = true;
                        sBilgi.Arkaplan = CS_RED_COLOR;
                        break;
                    case 10201: // ITS Sistemine Bildirilmemis
                        sBilgi.qr_kod_status = QRKodStatus.NotReportedStock;
                        sBilgi.FarklilikDurum = true;
                        sBilgi.Arkaplan = CS_RED_COLOR;
                        break;
                    case 60016:
                    default:
                        sBilgi.qr_kod_status = QRKodStatus.Undefined;
                        sBilgi.FarklilikDurum = true;
                        sBilgi.Arkaplan = CS_RED_COLOR;
                        break;

                }
                // Both texts are computed after the switch, because GetAciklama needs the chosen
                // status and GetStokDurumAciklama needs the location set above.
                sBilgi.AciklamaText = GetAciklama(sBilgi);
                sBilgi.StokAciklamaText = GetStokDurumAciklama(sBilgi);
                tranResponse.StokDurumList.Add(sBilgi);
            }
            // Product names are looked up once per distinct GTIN, not once per row, so many
            // serials of one product cost a single lookup.
            foreach (string barkodItem in tranResponse.StokDurumList.Select(ex => ex.qr_kod_item.global_ticaret_numarasi).Distinct().ToList())
            {
                string urunIsim = string.Empty;
                var mustInfo = UrunlerSelector.UrunByBarkod(barkodItem);
                var ralsarelArr = mustInfo.UrunListe;
                // When no product matches, the rows for this GTIN get an empty name. When several
                // match, the first one's name is used.
                if (ralsarelArr != null && ralsarelArr.Any())
                {
                    urunIsim = ralsarelArr[0].urun_adi;
                }
                tranResponse.StokDurumList.Where(c => c.qr_kod_item.global_ticaret_numarasi == barkodItem).ToList().ForEach(x =>
                {
                    x.UrunIsim = urunIsim;
                });
            }

            return tranResponse;
        }


        /// <summary>
        /// Copies each QR code into a new object with only these seven fields, upper-casing the lot
        /// and serial numbers. The location field is not copied; it is read later from the caller's
        /// original list.
        /// </summary>
        private static List<ralsarel_tbl_qr_kod> MapEntegrationRequest(List<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_qr_kod> QRKodInfoList)
        {
            var qrKodLists = new List<ralsarel_tbl_qr_kod>();
            foreach (RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_qr_kod q_kod in QRKodInfoList)
            {
                qrKodLists.Add(new ralsarel_tbl_qr_kod()
                {
                    alis_fatura_kalem_id = q_kod.alis_fatura_kalem_id,
                    global_ticaret_numarasi = q_kod.global_ticaret_numarasi,
                    karekod_durum = q_kod.karekod_durum,
                    miad = q_kod.miad,
                    parti_numarasi = q_kod.parti_numarasi.ToUpper(),            
                    qr_code_id = q_kod.qr_code_id,
                    seri_numarasi = q_kod.seri_numarasi.ToUpper()                        
                });
            }
            return qrKodLists;
        }

        private static string GetAciklama(StokDurumBilgi sDurum)
        {
               QRKodStatus qStatu=sDurum.qr_kod_status;
            switch (qStatu)
            {
                case QRKodStatus.YourOrganisationSold:
                    return CS_PAYDAS_TARAFINDAN_SATILMIS; 
                case QRKodStatus.BeforeOwnerSold:
                    var gInfo = GlnBilgi.getGlnInfo(sDurum.GLN1);
                    // If no stakeholder is found for GLN1, the null-conditional gives null, and
                    // string.Format writes it as empty, leaving the name blank in the text.
                    return string.Format(CS_BASKA_PAYDAS_TARAFINDAN_SATILMIS, gInfo?.paydas_isim);
                case QRKodStatus.OwnerStock:
                    return CS_KAYITLI; 
                case QRKodStatus.OtherStock:
                    return CS_BASKA_PAYDAS; 
                case QRKodStatus.OutOfDate:
                    return CS_TARIH_GECMIS;
                case QRKodStatus.NotReportedStock:
                    return CS_ITS_KAYITLI_DEGIL;
                case QRKodStatus.ReceiveOutput:
                    var gInfo1 = GlnBilgi.getGlnInfo(sDurum.GLN1);
                    var gInfo2 = GlnBilgi.getGlnInfo(sDurum.GLN2);
                    // Names are used only when both lookups succeed. Otherwise both raw GLN values
                    // are shown, even if one name was found.
                    if (gInfo1 != null && gInfo2 != null)
                    {
                        return string.Format(CS_MAL_DEVIR, gInfo1.paydas_isim, gInfo2.paydas_isim);
                    }
                    return string.Format(CS_MAL_DEVIR, sDurum.GLN1, sDurum.GLN2);
                case QRKodStatus.Undefined:
                default:
                    return CS_TANIMSIZ;

            }
             
            
        }
        /// <summary>
        /// Maps the local location to its text: 1 in stock, 2 sold, 3 in trust, 4 in swap. Any
        /// other value, including the -1 set for unmatched codes, gives the undefined text.
        /// </summary>
        private static string GetStokDurumAciklama(StokDurumBilgi sBilgi)
        {
            switch (sBilgi.BulunduguYer)
            {
                case 1:
                    return CS_ENVDURUM_UZERINDE;
                case 3:
                    return CS_ENVDURUM_EMANETTE;
                case 2:
                    return CS_ENVDURUM_SATILMIS;
                case 4:
                    return CS_ENVDURUM_TAKAS;
                default:
                    return CS_ENVDURUM_BELIRSIZ;

            }


        }
    }
}
