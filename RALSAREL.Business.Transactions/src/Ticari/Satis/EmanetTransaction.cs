/*
 * Business transactions for items held for patients: listing patients who have them, filtering
 * them with their QR records, a group view, two reports, and deleting them with an optional
 * charge. Each class gets a command executer from the dependency controller and fills a
 * ParameterBag with named arguments. It calls one stored function through ExecuteSpReader, maps
 * FirstTable rows into typed objects when HasValue is set, and reports the outcome through
 * IsTransactionSuccess; exceptions inside the try blocks become a failed response rather than
 * propagating. EmanetDeleteTransaction is the one class that opens a database transaction and
 * keeps state between calls: GenerateLogObject reads what ExecuteTransaction stored, so logs must
 * be built after execution.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Satis;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Mustahzar;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Constants.Enums;


namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    /// <summary>
    /// Returns the patients that the stored function reports, mapped to ralsarel_view_cari_hasta;
    /// when no rows come back SelectedAllItem is left as the response created it, and the call
    /// still counts as a success.
    /// </summary>
    public class EmanetHastaSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            // The executer is fetched before the try block, so an error while obtaining it reaches
            // the caller instead of becoming a failed response.
            Data.DBExecuter.Interfaces.ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                // The function takes no arguments, so an empty bag is passed.
                ParameterBag parameterBag = new ParameterBag();

                Data.DBExecuter.DBBases.ResultBag result = executer.ExecuteSpReader("fun_emanet_hasta_select", parameterBag);

                if (result.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_cari_hasta>(result.FirstTable);
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {

                // Any exception, whether from the call or from mapping, gives a failed response
                // with no message text.
                response.IsTransactionSuccess = false;
            }
           
            return response;
        }
    }
    /// <summary>
    /// Deletes the held items in the request and can first charge their price to each patient's
    /// account. After the commit, each deleted item is recorded through
    /// SilinenEmanetInsertTransaction. The class declares itself as the EmanetDelete function with
    /// a Delete operation.
    /// </summary>
    public class EmanetDeleteTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Set by ExecuteTransaction and read again by GenerateLogObject. Because it is set with an
        /// `as` cast, a request of another type leaves it null; the first use inside the try then
        /// throws, and the response reports failure.
        /// </summary>
        private EmanetDeleteRequest CurrentRequest;

        /// <summary>
        /// Filled before the delete runs and kept for GenerateLogObject, which puts each item's QR
        /// code text into its log entry.
        /// </summary>
        private List<ralsarel_tbl_qr_kod> KarekodList;
        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.EmanetDelete;

        public override AuthenticationOperationType OperationType => AuthenticationOperationType.Delete;

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            CurrentRequest = RequestMessage as EmanetDeleteRequest;

            ObjectDeleteResponse response = new ObjectDeleteResponse();

            Data.DBExecuter.Interfaces.ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag parameterBag = new ParameterBag();
                // The ids are taken from each item's emanetBilgi.id in request order, and
                // duplicates are passed on as given; the same id list is sent again to the delete
                // function.
                parameterBag.AddNewParameter("_emanet_id_list", CurrentRequest.EmanetList.Select(x => x.emanetBilgi.id).ToList());

                Data.DBExecuter.DBBases.ResultBag resultKarekod = executer.ExecuteSpReader("fun_emanet_karekod_getir", parameterBag);
                // Starts empty so that log building searches an empty list rather than null when
                // the lookup returns no rows.
                KarekodList = new List<ralsarel_tbl_qr_kod>();
                if (resultKarekod.HasValue)
                {
                    KarekodList = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(resultKarekod.FirstTable);
                }


                // When set, each held item is charged to its patient's account before the items
                // are deleted, in one transaction with the delete, so a failing delete leaves no
                // charge; the charge is the larger of the item's stored price and the current
                // stock price.
                executer.BeginTransaction();
                if (CurrentRequest.EmanetFiyatiniBorcGir)
                {
                    foreach (Emanet emanet in CurrentRequest.EmanetList)
                    {

                        ralsarel_tbl_cari_hareket_v2 cariHareket = new ralsarel_tbl_cari_hareket_v2();
                        cariHareket.cari_id = emanet.emanetBilgi.hasta_id;
                        cariHareket.islem_tipi = (int)ProjectEnums.CariHareketTipleri.EmanetTahsilat;
                        cariHareket.tarih = DateTime.Now;
                        ralsarel_view_mustahzar_static_data urun = UrunlerSelector.UrunById(emanet.emanetBilgi.urun_id);

                        // Stored price first, raised to the stock price when that is higher: a
                        // stored 40.00 with a stock price of 45.50 charges 45.50, while a stock
                        // price of 38.00 keeps 40.00. If the product is not found, the stored
                        // price is charged and the description is left unset.
                        decimal fiyat = emanet.emanetBilgi.gecerli_psf_tutar;

                        if (urun != null)
                        {
                            decimal stockUrunFiyat = urun.eczane_fiyat;
                            if (stockUrunFiyat > fiyat)
                            {
                                fiyat = stockUrunFiyat;
                            }
                            // A non-null EmanetBorcAciklama from the request replaces the built
                            // text for every item, even when it is an empty string; only null
                            // falls back to the text holding the price and the product's medula
                            // name.
                            cariHareket.aciklama = CurrentRequest.EmanetBorcAciklama ?? $"MİADI DOLAN EMANET:{ConvertHelper.DecimalToStr(fiyat)} TL {urun.medula_tanim}";
                        }

                        // The charge is written under the user id held in the static User data,
                        // not one taken from the request.
                        cariHareket.user_id = RALSAREL.Common.StaticData.User.UserId;
                        cariHareket.borc = fiyat;
                        // The new record's due date was never assigned, so its default value is
                        // passed through DateMinDateFixer before the insert parameters are built.
                        cariHareket.vade_tarihi = ConvertHelper.DateMinDateFixer(cariHareket.vade_tarihi);
                        // The insert parameters are built from the record's fields, and each
                        // charge is inserted separately inside the open transaction.
                        ParameterBag parameterBag2 = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build(cariHareket);
                        executer.ExecuteSpReader("fun_cari_hareket_insert", parameterBag2);
                    }
                }

                ParameterBag parameterBag3 = new ParameterBag();
                parameterBag3.AddNewParameter("_id_list", CurrentRequest.EmanetList.Select(x => x.emanetBilgi.id).ToList());
                // The same SistemdenCikarma flag goes to the delete function and later to each
                // deleted-item record.
                parameterBag3.AddNewParameter("_sistemden_cikarma", CurrentRequest.SistemdenCikarma);
                Data.DBExecuter.DBBases.ResultBag result = executer.ExecuteSpReader("fun_emanet_delete", parameterBag3);
                // Committing here makes the charges and the delete durable together; the
                // connection is then closed before the follow-up records are written.
                executer.CommitTransaction();
                executer.CloseConnection();

                // Deleted-item records are written only when the delete function returned rows.
                // Each is written through its own transaction object with IslemTipi 1 and is not
                // part of the work committed above.
                if (result.HasValue)
                {
                    foreach (var item in CurrentRequest.EmanetList)
                    {
                        SilinenEmanetInsertTransaction transaction = new SilinenEmanetInsertTransaction();
                        transaction.ExecuteTransaction(new SilinenEmanetlerInsertRequest {SistemdenCikarma = CurrentRequest.SistemdenCikarma, Emanet = item.emanetBilgi, IslemTipi = 1 });
                    }
                    
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception e)
            {
                // A delete rejected with this marker means some items are already closed; the user
                // gets a message to cancel the sales first, and any charges written earlier in
                // this run are rolled back with it, as closing the connection rolls back what is
                // not committed.
                executer.CloseConnection();
                if (e.HelpLink == "KAPALIEMANET")
                {
                    response.HasErrorMessage = true;
                    response.ErrorMessageText = "Kapatılmış emanetleri silemezsiniz, lütfen satışları iptal ederek tekrar deneyiniz.";
                }

                // Exceptions without the marker also end here, giving a failed response with no
                // message text.
                response.IsTransactionSuccess = false;
            }

            return response;
        }

        /// <summary>
        /// Builds one user log entry per requested item, using CurrentRequest and KarekodList as
        /// ExecuteTransaction left them. The name is the product's urun_adi (empty when the product
        /// is unknown), a space, then the code text of the first QR record whose emanet_id matches
        /// the item. An item with no matching record gets its product name followed by a single
        /// space.
        /// </summary>
        protected override void GenerateLogObject()
        {
            base.TransactionLogs = new List<ralsarel_tbl_user_log>();

            foreach (Emanet emanet2 in CurrentRequest.EmanetList)
            {
                string urunAdi = string.Empty;
                ralsarel_view_mustahzar_static_data urun = UrunlerSelector.UrunById(emanet2.emanetBilgi.urun_id);
                if (urun != null)
                {
                    urunAdi = urun.urun_adi;
                }

                // log_date and log_time each take their own DateTime.Now reading; the price logged
                // is the stored price, not any higher stock price that may have been charged.
                base.TransactionLogs.Add(new ralsarel_tbl_user_log
                {
                    log_date = DateTime.Now,
                    operation_type = (int)AuthenticationFunctionType.EmanetDelete,
                    log_time = DateTime.Now,
                    obj_name = $"{(urunAdi ?? "")} {((KarekodList.Where((ralsarel_tbl_qr_kod ex) => ex.emanet_id == emanet2.emanetBilgi.id)).FirstOrDefault() == null ? string.Empty : RALSAREL.Common.Helpers.QRObjectCreateHelper.QRObjectToCode(KarekodList.Where((ralsarel_tbl_qr_kod ex) => ex.emanet_id == emanet2.emanetBilgi.id).FirstOrDefault()))}",
                    aciklama = "Emanet Silme",
                    obj_price = emanet2.emanetBilgi.gecerli_psf_tutar,
                    target_id = emanet2.emanetBilgi.qr_code_id,
                    transaction_name = "EmanetDeleteTransaction"
                });
            }
        }
    }
    /// <summary>
    /// Filters held items by patient, product, two date ranges, QR fields, patient group and acting
    /// user. request.selectType chooses which lists are filled: 0 fills all three; 1 fills only the
    /// item list; 2 fills only the QR list; 3 fills only the combined list of items with their QR
    /// record. Any other value returns none of them and still reports success.
    /// </summary>
    public class EmanetFilterSelectTransaction : BaseBusinessTransaction
    {
        #region Constants
        private const string HastaIdColumn = "_hasta_id";
        private const string UrunIdColumn = "_urun_id";
        private const string StartDateColumn = "_start_date";
        private const string EndDateColumn = "_end_date";
        private const string VadeStartDateColumn = "_vade_start_date";
        private const string VadeEndDateColumn = "_vade_end_date";
        private const string IdList = "_id_list";
        #endregion
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as EmanetFilterSelectRequest;

            EmanetFilterSelectResponse response = new EmanetFilterSelectResponse();
            List<ralsarel_view_emanet_user> emanetList = new List<ralsarel_view_emanet_user>();
            List<ralsarel_tbl_qr_kod> emanetQrList = new List<ralsarel_tbl_qr_kod>();
            List<EmanetListObject> fullList = new List<EmanetListObject>();
            int emanetCounter = 0;
            Data.DBExecuter.Interfaces.ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter(HastaIdColumn, request.hastaId);
                parameterBag.AddNewParameter(UrunIdColumn, request.urunId);
                parameterBag.AddNewParameter(StartDateColumn, request.startDate);
                parameterBag.AddNewParameter(EndDateColumn, request.endDate);
                parameterBag.AddNewParameter(VadeStartDateColumn, request.vadeStartDate);
                parameterBag.AddNewParameter(VadeEndDateColumn, request.vadeEndDate);
                // With a QR filter, a null or empty GTIN is sent as an empty string, miad goes
                // through DateMinDateFixer, and batch and serial numbers pass through as given,
                // possibly null. Without one, empty strings and a null miad are sent instead.
                if (request.qrCode != null)
                {
                    parameterBag.AddNewParameter("_global_ticaret_numarasi", string.IsNullOrEmpty(request.qrCode.global_ticaret_numarasi) ? "" : request.qrCode.global_ticaret_numarasi);
                    parameterBag.AddNewParameter("_miad", ConvertHelper.DateMinDateFixer(request.qrCode.miad));
                    parameterBag.AddNewParameter("_parti_numarasi", request.qrCode.parti_numarasi);
                    parameterBag.AddNewParameter("_seri_numarasi", request.qrCode.seri_numarasi);
                }
                else
                {
                    parameterBag.AddNewParameter("_global_ticaret_numarasi", "");
                    parameterBag.AddNewParameter("_miad", null);
                    parameterBag.AddNewParameter("_parti_numarasi", "");
                    parameterBag.AddNewParameter("_seri_numarasi", "");
                }
                parameterBag.AddNewParameter("_cari_grup_id", request.HastaGrup);
                parameterBag.AddNewParameter("_islem_yapan_id", request.islemyapan);
                Data.DBExecuter.DBBases.ResultBag result = executer.ExecuteSpReader("fun_emanet_filter_select", parameterBag);

                if (result.HasValue)
                {

                    emanetList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_emanet_user>(result.FirstTable).ToList();

                    if (request.selectType == 0 || request.selectType == 1)
                    {
                        response.emanetBilgiList = emanetList;
                    }

                    // The QR lookup runs for every selectType, including 1, whenever at least one
                    // item came back.
                    if (emanetList != null && emanetList.Count() > 0)
                    {
                        // Only items with a positive qr_code_id contribute ids. If none do, an
                        // empty list is still sent, and the combined list then falls to the branch
                        // without QR data.
                        List<int> emanetIdList = emanetList.Where(w => w.qr_code_id > 0).Select(emanet => emanet.qr_code_id).ToList();
                        ParameterBag parameterBag2 = new ParameterBag();
                        parameterBag2.AddNewParameter(IdList, emanetIdList);

                        Data.DBExecuter.DBBases.ResultBag resultQr = executer.ExecuteSpReader("fun_emanet_qr_select", parameterBag2);
                        if (resultQr.HasValue)
                        {
                            emanetQrList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_qr_kod>(resultQr.FirstTable).ToList();

                            if (request.selectType == 0 || request.selectType == 2)
                            {
                                response.emanetQrList = emanetQrList;
                            }

                            if (request.selectType == 0 || request.selectType == 3)
                            {
                                // Each item is wrapped with its hasta_id. A QR record is attached
                                // by matching qr_code_id, taking the first match when several
                                // share an id.
                                for (int j = 0; j < emanetList.Count(); j++)
                                {
                                    //O QR bilgisi olmayan emanetleri ifade ediyor
                                    EmanetListObject emanetListItem = new EmanetListObject();
                                    emanetListItem.EmanetBilgi = emanetList[j];
                                    emanetListItem.HastaId = emanetList[j].hasta_id;

                                    // A non-zero id with no matching record leaves QrCode unset;
                                    // this includes negative ids, which were never sent to the QR
                                    // lookup.
                                    if (emanetList[j].qr_code_id != 0)
                                    {
                                        ralsarel_tbl_qr_kod emanetQr = emanetQrList.Where(ex => ex.qr_code_id == emanetListItem.EmanetBilgi.qr_code_id).FirstOrDefault();
                                        if (emanetQr != null)
                                        {
                                            emanetListItem.QrCode = emanetQr;
                                        }
                                    }
                                    else
                                    {
                                        emanetCounter++;
                                    }

                                    fullList.Add(emanetListItem);
                                }
                                response.emanetList = fullList;
                            }
                        }

                        //O QR bilgisi olmayan emanetleri ifade ediyor
                        else if(request.selectType == 0 || request.selectType == 3)
                        {
                            // Reached when the QR lookup returned no rows. Items are wrapped
                            // without QR data, and unlike the branch above HastaId is not copied.
                            for (int j = 0; j < emanetList.Count(); j++)
                            {
                                EmanetListObject emanetListItem = new EmanetListObject();
                                emanetListItem.EmanetBilgi = emanetList[j];
                                fullList.Add(emanetListItem);
                            }
                            response.emanetList = fullList;
                        }
                    }
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
    /// <summary>
    /// Returns the detailed report rows from a function that takes no arguments. EmanetList is set
    /// to an empty list before mapping, so a result with no rows returns an empty list rather than
    /// null.
    /// </summary>
    public class EmanetDetayliDokumTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            EmanetDetayliDokumResponse response = new EmanetDetayliDokumResponse();
            Data.DBExecuter.Interfaces.ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();


                Data.DBExecuter.DBBases.ResultBag result = executer.ExecuteSpReader("fun_emanet_detayli_dokum", parameterBag);

                response.EmanetList = new List<ralsarel_view_emanet_detayli_dokum>();

                if (result.HasValue)
                {
                    List<ralsarel_view_emanet_detayli_dokum> responseResult = MappingHelper.MapMultipleObject<ralsarel_view_emanet_detayli_dokum>(result.FirstTable);
                    response.EmanetList = responseResult;
                }
                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }

    /// <summary>
    /// Returns the items for the id carried in an ObjectSelectByIdRequest, sent as the patient id.
    /// Each joined row is split into an Emanet with its held-item record, its QR record and its
    /// display names, and every item is marked with group "G". With no rows, emanetList is left
    /// unset and the call still succeeds.
    /// </summary>
    public class EmanetGruptanSelectTransaction : BaseBusinessTransaction
    {
        #region Constants
        private const string HastaIdColumn = "_hasta_id";
        private const string IdList = "_id_list";
        #endregion
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            RALSAREL.Common.BusinessMessages.CommonMessages.ObjectSelectByIdRequest request = RequestMessage as RALSAREL.Common.BusinessMessages.CommonMessages.ObjectSelectByIdRequest;

            EmanetGruptanSelectResponse response = new EmanetGruptanSelectResponse();
            List<ralsarel_view_emanet_hasta_qr> emanetGrupList = new List<ralsarel_view_emanet_hasta_qr>();
            List<Emanet> fullList = new List<Emanet>();

            Data.DBExecuter.Interfaces.ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                parameterBag.AddNewParameter(HastaIdColumn, request.id);
                Data.DBExecuter.DBBases.ResultBag result = executer.ExecuteSpReader("fun_emanet_grup_selectbyid", parameterBag);

                if (result.HasValue)
                {

                    emanetGrupList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_emanet_hasta_qr>(result.FirstTable).ToList();

                    if (emanetGrupList != null && emanetGrupList.Count > 0)
                    {
                        for (int i = 0; i < emanetGrupList.Count; i++)
                        {
                            Emanet emanetListItem = new Emanet();
                            emanetListItem.emanetBilgi = new ralsarel_tbl_emanet
                            {
                                id = emanetGrupList[i].id,
                                vade_tarihi = emanetGrupList[i].vade_tarihi,
                                hasta_id = emanetGrupList[i].hasta_id,
                                emanet_fiyat_notu = emanetGrupList[i].emanet_fiyat_notu,
                                emanet_notu = emanetGrupList[i].emanet_notu,
                                emanet_tarihi = emanetGrupList[i].emanet_tarihi,
                                gecerli_psf_tutar = emanetGrupList[i].gecerli_psf_tutar,
                                kapandi = emanetGrupList[i].kapandi,
                                qr_code_id = emanetGrupList[i].qr_code_id,
                                toplu_aktarim = emanetGrupList[i].toplu_aktarim,
                                urun_id = emanetGrupList[i].urun_id
                            };
                            // A QR record is built for every row, even when qr_code_id is 0, so
                            // callers cannot tell a missing QR record from this object being null.
                            emanetListItem.qrCode = new ralsarel_tbl_qr_kod
                            {   
                                qr_code_id = emanetGrupList[i].qr_code_id,
                                urun_id = emanetGrupList[i].urun_id,
                                emanet_id = emanetGrupList[i].id,
                                miad = emanetGrupList[i].miad,
                                seri_numarasi = emanetGrupList[i].seri_numarasi,
                                global_ticaret_numarasi = emanetGrupList[i].global_ticaret_numarasi,
                                parti_numarasi = emanetGrupList[i].parti_numarasi

                            };
                            // Patient, product and user names come straight from the joined row,
                            // with no further lookup.
                            emanetListItem.hastaAdi = emanetGrupList[i].hasta_adi;
                            emanetListItem.urunAdi = emanetGrupList[i].urun_adi;
                            emanetListItem.kullaniciAdi = emanetGrupList[i].kullanici_adi;
                            emanetListItem.Grup = "G";


                            fullList.Add(emanetListItem);
                        }
                        response.emanetList = fullList;
                    }
                }

                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }            

            return response;
        }
    }
    /// <summary>
    /// Returns the patient report rows for the given patient, product, held-date and closed-date
    /// ranges, with the option to leave out closed items.
    /// </summary>
    public class EmanetDokumSelectByFilterTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as EmanetDokumSelectByFilterRequest;
            EmanetDokumSelectResponse response = new EmanetDokumSelectResponse();
            try
            {
                // The flag starts false, and the executer is fetched inside the try block here, so
                // a failure to obtain it also becomes a failed response.
                response.IsTransactionSuccess = false;
                Data.DBExecuter.Interfaces.ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter();
                // Open date bounds are replaced with fixed dates before the call, and the
                // replacements are written back into the request object. A start equal to
                // DateTime.MinValue becomes 1980-01-01, and an end equal to DateTime.MaxValue
                // becomes 2100-01-01. An end left at default(DateTime) equals MinValue, so it is
                // sent unchanged.
                if (request.emanet_tarih_baslangic == DateTime.MinValue)
                {
                    request.emanet_tarih_baslangic = new DateTime(1980, 01, 01);
                }
                if (request.emanet_tarih_bitis == DateTime.MaxValue)
                {
                    request.emanet_tarih_bitis = new DateTime(2100, 01, 01);
                }
                if (request.kapanma_tarih_baslangic == DateTime.MinValue)
                {
                    request.kapanma_tarih_baslangic = new DateTime(1980, 01, 01);
                }
                if (request.kapanma_tarih_bitis == DateTime.MaxValue)
                {
                    request.kapanma_tarih_bitis = new DateTime(2100, 01, 01);
                }

                var bag = new ParameterBag();

                bag.AddNewParameter("_hasta_id", request.hasta_id);
                bag.AddNewParameter("_urun_id", request.urun_id);
                bag.AddNewParameter("_emanet_tarih_baslangic", request.emanet_tarih_baslangic);
                bag.AddNewParameter("_emanet_tarih_bitis", request.emanet_tarih_bitis);
                bag.AddNewParameter("_kapanma_tarih_baslangic", request.kapanma_tarih_baslangic);
                bag.AddNewParameter("_kapanma_tarih_bitis", request.kapanma_tarih_bitis);
                // The flag for hiding closed items is passed to the function as given, with no
                // check here.
                bag.AddNewParameter("_kapalilari_gosterme", request.kapalilari_gosterme);
                var result = executer.ExecuteSpReader("fun_emanet_hasta_dokum_select_filtered", bag);

                if (result.HasValue)
                {
                    response.DokumList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_rpt_emanet_hasta_dokum>(result.FirstTable).ToList();
                }
                else
                {
                    // A result with no rows gives an empty list, so callers get a list in every
                    // successful response.
                    response.DokumList = new List<ralsarel_view_rpt_emanet_hasta_dokum>();
                }
                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }

    }
}
