/*
 * Reports a purchase return of QR-coded products to the ITS service and writes the per-code
 * results back. ExecuteTransaction reads the ITS user through TestITSUser, which rebuilds it from
 * the pharmacy settings and validates it with CheckItsInfoGetExceptionMessage. It then takes the
 * target stakeholder GLN from the request, or traces the first QR code to an invoice and that
 * invoice's warehouse current record. The QR codes become ProductItem entries sent through
 * MalIade.ServiceEntegration, each reply code is copied onto the matching QR code, and the GTIN,
 * party and serial lists are passed to a database function.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.ITS.AlimIade;
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Product;
using RALSAREL.Common.Objects.SystemTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Entegration.ITS.Entegration;
using RALSAREL.Business.Transactions.Ticari.Fatura;
using RALSAREL.Business.Transactions.Commercial.Current.Warehouse;

namespace RALSAREL.Business.Transactions.ITS
{
    public class ITSAlimIadeTransaction : BaseBusinessTransaction
    {
        ITSUser _itsUser;

        /// <summary>
        /// Returns an empty string when none of GLN, Username and Password equals "0"; otherwise
        /// the header followed by one line per missing value. For example, GLN and Password both
        /// "0" give the header, then "\nGLN No", then "\nITS Şifre". The caller treats any
        /// non-empty result as an error message.
        /// </summary>
        private string CheckItsInfoGetExceptionMessage(ITSUser iInfo)
        {
            string expectionMessage = string.Empty;
            List<string> missingValues = new List<string>();
            if (iInfo.GLN == "0")
            {
                missingValues.Add("GLN No");
            }
            if (iInfo.Username == "0")
            {
                missingValues.Add("ITS Kullanıcı Adı");
            }
            if (iInfo.Password == "0")
            {
                missingValues.Add("ITS Şifre");
            }
            if (missingValues.Count > 0)
            {
                expectionMessage = "Eksik veya girilmemiş bilgi/bilgiler bulunmaktadır.Eksik bilgi/bilgiler şu şekildedir:";
                foreach (var item in missingValues)
                {
                    expectionMessage = string.Format("{0}\n{1}", expectionMessage, item);
                }
            }
            return expectionMessage;
        }

        /// <summary>
        /// Each get rebuilds the user from the pharmacy settings and overwrites _itsUser. It throws
        /// a RALSARELException carrying the missing-values message when a credential is "0", and
        /// otherwise runs the ITS maintenance check before returning.
        /// </summary>
        public ITSUser TestITSUser
        {
            get
            {
                decimal usn = 0;
                decimal gln = 0;
                var passWord = EczaneAyarlari.Ayarlar.its_sifre;
                var description = EczaneAyarlari.Ayarlar.its_aciklama;
                usn = ConvertHelper.StrToDecimal(EczaneAyarlari.Ayarlar.its_kullanici_adi);
                gln = ConvertHelper.StrToDecimal(EczaneAyarlari.Ayarlar.gln_no);

                // Username and GLN are parsed to decimals before construction, while the password
                // and description are passed as read.
                _itsUser = new ITSUser(usn, gln, description, passWord, ITSUserType.User);
                string message = this.CheckItsInfoGetExceptionMessage(_itsUser);
                if (message != string.Empty)
                {
                    throw new RALSARELException(0, message, true);
                }
                EczaneAyarlari.CheckITSMaintance();
                return _itsUser;
            }
            set
            {
                _itsUser = value;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var req = RequestMessage as ITSUrunAlimIadeRequest;
            var res = new ITSUrunAlimIadeResponse();

            var request = new MalIadeRequest();
            try
            {
                // Any failure here ends the transaction unsuccessfully; only a RALSARELException
                // puts its message on the response.
                request.ActiveUser = this.TestITSUser;
            }
            catch (Exception ex)
            {
                // The exact type is compared, so an exception of a type derived from
                // RALSARELException does not put its message on the response.
                if (ex.GetType() == typeof(RALSARELException))
                {
                    res.HasErrorMessage = true;
                    res.ErrorMessageText = (ex as RALSARELException).Message;
                }
                res.IsTransactionSuccess = false;
                return res;
            }
            request.StakeholderCode = TestITSUser.GLN;
            // A null or empty SaticiGLN becomes an empty string, which sends control into the
            // invoice lookup below.
            request.TargetStakeHolder = (string.IsNullOrEmpty(req.SaticiGLN)) ? string.Empty : req.SaticiGLN;
            if (string.IsNullOrWhiteSpace(request.TargetStakeHolder))
            {
                // With no seller GLN, the target comes from the first QR code: its invoice gives a
                // current id, whose warehouse record supplies the GLN.
                GetFaturaByQrBarcodRequest reqIrsby = new GetFaturaByQrBarcodRequest();

                // Without a first QR code there is nothing to trace, so the transaction fails with
                // no error message.
                if (req.QRKodListe == null || req.QRKodListe.Count == 0 || req.QRKodListe[0] == null)
                {
                    res.IsTransactionSuccess = false;
                    return res;
                }

                reqIrsby.Barcod = req.QRKodListe[0].global_ticaret_numarasi;
                reqIrsby.QrCode = req.QRKodListe[0];
                reqIrsby.Header = new BusinessRequestHeader();

                GetFaturaByQrBarcodResponse irsbyres = new GetFaturaByQrBarcodTransaction().ExecuteTransaction(reqIrsby) as GetFaturaByQrBarcodResponse;

                // If no invoice is found this block is skipped, and the return goes on with an
                // empty target stakeholder.
                if (irsbyres != null && irsbyres.IsTransactionSuccess && irsbyres.Faturalar != null && irsbyres.Faturalar.Count > 0)
                {
                    int cariId = irsbyres.Faturalar[0].cari_id;
                    var reqCurrentById = new ObjectSelectByIdRequest();
                    reqCurrentById.id = cariId;

                    var procCuById = new WarehouseCurrentSelectByIdTransaction();
                    reqCurrentById.Header = new BusinessRequestHeader();
                    var resCurrentById = procCuById.ExecuteTransaction(reqCurrentById) as ObjectSelectByIdResponse;
                    // Only the first invoice is used; a failed or empty warehouse lookup ends the
                    // transaction unsuccessfully.
                    if (resCurrentById.IsTransactionSuccess && resCurrentById.SelectedByIdItem != null)
                    {
                        ralsarel_tbl_cari_depo cari = resCurrentById.SelectedByIdItem as ralsarel_tbl_cari_depo;
                        request.TargetStakeHolder = cari.glnno;
                    }
                    else
                    {
                        res.IsTransactionSuccess = false;
                        res.ErrorMessageText = "Depo gln'si bulunamadı";
                        return res;
                    }
                }
            }

            var productCodes = new List<ProductItem>();
            foreach (var item in req.QRKodListe)
            {
                var p = new ProductItem();
                p.QRCode = new ProductQRCode();
                p.QRCode.ExpirenceDate = item.miad;
                p.QRCode.GlobalTradeProductNo = item.global_ticaret_numarasi;
                // Party and serial numbers are sent upper-cased, and the response matching below
                // upper-cases the stored serial number the same way.
                p.QRCode.PartyNumber = item.parti_numarasi.ToUpper();
                p.QRCode.SerieNumber = item.seri_numarasi.ToUpper();
                // XDString carries the expiry date as six digits, two each for year, month and
                // day.
                p.QRCode.XDString = item.miad.ToString("yyMMdd");
                productCodes.Add(p);
            }

            request.Urunler = productCodes;

            var malIadeResponse = new MalIadeResponse();
            try
            {
                malIadeResponse = MalIade.ServiceEntegration(request);
            }
            catch (Exception e)
            {
                // If the service call throws, every QR code is marked 9999 in both karekod_durum
                // and bulundugu_yer, the error is logged, and the request's own list is returned
                // with those values.
                res.QRKodListe = req.QRKodListe;
                res.QRKodListe.ForEach(x => x.karekod_durum = 9999);
                res.QRKodListe.ForEach(x => x.bulundugu_yer = 9999);

                res.HasErrorMessage = true;
                res.ErrorMessageText = e.Message;
                SystemHelpers.LogError(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name, e);
                res.IsTransactionSuccess = false;
                return res;
            }
            res.IsTransactionSuccess = true;
            res.BildirimKodu = malIadeResponse.NotificationID;
            // tempList is the request's own list, so the codes written below change the request's
            // QR records in place.
            var tempList = req.QRKodListe;
            int index = 0;
            try
            {
                foreach (var item in tempList)
                {
                    int ceKodu = 0;
                    // The reply product is matched by GTIN and upper-cased serial number, the
                    // casing sent in the request. If nothing matches, indexing [0] throws and the
                    // outer catch marks the transaction unsuccessful, leaving the codes already
                    // written on earlier items. A WarningCodes value that does not parse leaves
                    // ceKodu at 0.
                    int.TryParse(malIadeResponse.Urunler.Where(item2 => item2.QRCode.GlobalTradeProductNo == item.global_ticaret_numarasi && item2.QRCode.SerieNumber == item.seri_numarasi.ToUpper()).ToList()[0].WarningCodes, out ceKodu);
                    tempList[index].karekod_durum = ceKodu;

                    // A code missing from the ITSCevapKodlari table is only logged, under a log
                    // name stamped with the current time down to milliseconds; processing
                    // continues.
                    if (ITSCevapKodlari.CevapKodlari.Where(x => x.CevapKodu == tempList[index].karekod_durum).ToList().FirstOrDefault() == null)
                    {
                        SystemHelpers.SaveLogs($"Karekod için açıklama dönmedi : GTIN = {item.global_ticaret_numarasi} - Seri = {item.seri_numarasi} - Parti = {item.parti_numarasi} - Miad = {item.miad.ToString("yyMMdd")} \n Hata Kodu={tempList[index].karekod_durum}", $"ITS_HATA_LOG_{DateTime.Now.Year}_{DateTime.Now.Month}_{DateTime.Now.Day}_{DateTime.Now.Hour}_{DateTime.Now.Minute}_{DateTime.Now.Second}_{DateTime.Now.Millisecond}");
                    }
                    index++;
                }

                if (tempList != null)
                {
                    var iptalBasariliKodlar = ITSCevapKodlari.CevapKodlari.Where(ex => ex.ITSStokDurumu == ProjectEnums.QRKodBulunduguYer.EczaneStoku)
                                                                               .Select(ex => ex.CevapKodu)
                                                                               .ToList();
                    iptalBasariliKodlar.Add(0);
                    iptalBasariliKodlar.Add(10201);
                    // The three lists are built from every QR code in the same order, so position
                    // i in each describes one QR code. Party and serial are passed as stored, not
                    // upper-cased.
                    List<string> gtinList = tempList.Select(ex => ex.global_ticaret_numarasi).ToList();
                    List<string> partiList = tempList.Select(ex => ex.parti_numarasi).ToList();
                    List<string> seriList = tempList.Select(ex => ex.seri_numarasi).ToList();
                    // A database failure is only logged and does not change the success flag set
                    // afterwards.
                    try
                    {
                        RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag itsAlimIadeCounterParam = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                        itsAlimIadeCounterParam.AddNewParameter("_global_ticaret_no_list", gtinList, false);
                        itsAlimIadeCounterParam.AddNewParameter("_parti_no_list", partiList, false);
                        itsAlimIadeCounterParam.AddNewParameter("_seri_no_list", seriList, false);
                        RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true)
                        .ExecuteSpNonReader("fun_its_alim_iade_karekod_guncelle", itsAlimIadeCounterParam);
                    }
                    catch (Exception ex)
                    {
                        SystemHelpers.LogError($"{System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name} - ITS alım iade veritabanı aktarımında hata oluştu.", ex);
                    }
                }
                res.QRKodListe = tempList;
                res.IsTransactionSuccess = true;
            }
            catch
            {
                // Reached when matching a reply code throws; the QR list is then not copied onto
                // the response.
                res.IsTransactionSuccess = false;
            }
            return res;
        }
    }
}
