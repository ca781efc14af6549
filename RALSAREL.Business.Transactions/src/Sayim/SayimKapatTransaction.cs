/*
 * Closes a stock count in a fixed sequence. It applies counted shelf quantities, runs inventory
 * adjustment commands, registers scanned QR codes and sets stock amounts. Depending on the count
 * type, it then adjusts shelves or zeroes uncounted stock, and finally marks the count closed. All
 * database work goes through one command executer, and an exception at any step is logged and
 * rolled back on that executer. For MustahzarRaf counts, the request's product entries are first
 * enriched in place with database QR records or inventory totals, so every later step works with
 * the raised stok_adet values and extended QR lists.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace RALSAREL.Business.Transactions.Sayim
{
    public class SayimKapatTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.SayimKapat;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                // Shares the Sayim_Guncelle operation type with the single-update transaction,
                // while its function type is SayimKapat.
                return AuthenticationOperationType.Sayim_Guncelle;
            }
        }

        /// <summary>
        /// Sayim işlemi tamamlandığı zaman işlenir.
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            DateTime start = DateTime.Now;
            // A request of any other type gives null here, which throws on first use and lands in
            // the catch block with IsTransactionSuccess not set to true.
            var request = RequestMessage as SayimKapatRequest;
            var response = new SayimKapatResponse();

            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                #region rafUzerindeDüzenleme

                // The shelf adjustment query is built wholly from the request and runs first,
                // before any inventory or QR-code step.
                string query = SayimCodeBuilders.RafDuzenlemeKoduOlustur(request);
                //Bulunan ürünlerin raftaki miktarlarına göre güncelleme işlemi(RAF ÜZERİNDE) 
                commandExecuter.ExecuteCommandNonReader(query, false);

                #endregion rafUzerindeDüzenleme

                #region adetDüzenleme
                //envanterAdetDüzenlenmesineGöreDüzenleme

                FireEvent("Envanter adet düzenlemeleri gerçekleştiriliyor.");

                // Only shelf counts are enriched from the database; other count types go straight
                // to the inventory commands with the request's own quantities.
                if (request.StokSayimTipi == ProjectEnums.SayimTipi.MustahzarRaf)
                {
                    // Distinct product ids in the count; ids are removed below once QR stock rows
                    // are found for them, leaving the products without QR stock.
                    var urunIdList = request.UrunSayimBilgi.Select(ex => ex.UrunSayimBilgi.urun_id).Distinct().ToList();

                    var commandInfoBag = new ParameterBag();
                    commandInfoBag.AddNewParameter("_urun_id_list", urunIdList);
                    var selectQr = commandExecuter.ExecuteSpReader("fun_qr_code_stok_selectbyurunid_list", commandInfoBag);
                    if (selectQr.HasValue)
                    {
                        List<ralsarel_tbl_qr_kod> qrList = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(selectQr.FirstTable);
                        // Each product that has QR stock rows gets its count entry marked as
                        // QR-based, and its not-yet-scanned QR codes are added to it.
                        foreach (var urunId in qrList.Select(ex => ex.urun_id).Distinct().ToList())
                        {
                            var urunSayimBilgi = request.UrunSayimBilgi.Where(ex => ex.UrunSayimBilgi.urun_id == urunId).FirstOrDefault();
                            if (urunSayimBilgi.UrunSayimBilgi == null)
                            {
                                urunSayimBilgi.UrunSayimBilgi = new ralsarel_tbl_sayim_urun_bilgi();
                            }
                            urunSayimBilgi.UrunSayimBilgi.karekodlu_sayim = true;

                            List<string> mevcutSeriNoList = urunSayimBilgi.UrunSayimKarekodBilgi.Select(ex => ex.seri_numarasi).ToList();
                            // Only QR rows whose serial number is not already in the entry's
                            // scanned list are added; e.g. 5 stock rows with 3 serials scanned
                            // adds 2 codes and raises stok_adet by 2.
                            List<ralsarel_tbl_qr_kod> qrKayitList = qrList.Where(ex => ex.urun_id == urunId && !mevcutSeriNoList.Contains(ex.seri_numarasi)).ToList();
                            if (qrKayitList != null && qrKayitList.Count() > 0)
                            {
                                urunSayimBilgi.UrunSayimBilgi.stok_adet += qrKayitList.Count();
                                foreach (var qr in qrKayitList)
                                {
                                    urunSayimBilgi.UrunSayimKarekodBilgi.Add(QRObjectCreateHelper.QrToQrViewBilgi(qr, qr.urun_id, urunSayimBilgi.UrunSayimBilgi.alt_sayim_id));
                                }
                            }
                            // Removing the id leaves urunIdList holding only products with no QR
                            // stock rows, which the next block handles by inventory amount.
                            urunIdList.Remove(urunId);
                        }
                    }
                    if (urunIdList != null && urunIdList.Count > 0)
                    {
                        foreach (var urunId in urunIdList)
                        {
                            var urunSayimBilgi = request.UrunSayimBilgi.Where(ex => ex.UrunSayimBilgi.urun_id == urunId).FirstOrDefault();

                            // Entries the request already flags as QR-based are skipped; the
                            // others get a positive total from fun_envanter_olustur_dondur added
                            // to stok_adet.
                            if (!urunSayimBilgi.UrunSayimBilgi.karekodlu_sayim)
                            {
                                ParameterBag pbForEnvanter = new ParameterBag();
                                pbForEnvanter.AddNewParameter("_urun_id", urunId);
                                var envanterAdeti = commandExecuter.ExecuteSpReader("fun_envanter_olustur_dondur", pbForEnvanter);
                                if (envanterAdeti.HasValue)
                                {
                                    int envanter = 0;
                                    // The first cell of the first row is parsed; a value that does
                                    // not parse leaves envanter at 0, so nothing is added.
                                    int.TryParse(envanterAdeti.FirstTable.Rows[0][0].ToString(), out envanter);
                                    if (envanter > 0)
                                    {
                                        urunSayimBilgi.UrunSayimBilgi.stok_adet += envanter;
                                    }
                                }
                            }
                        }
                    }
                }
                // Inventory commands are built from the request after the enrichment above, so
                // they see the updated stok_adet values and QR lists.
                List<string> commandList = SayimCodeBuilders.EnvanterDuzenlenmeFonksiyonKoduOlustur(request);
                int houseDonneCount = 0;

                foreach (var command in commandList)
                {
                    //Sayımda envanter'den düşülen adetler
                    commandExecuter.ExecuteCommandNonReader(command, false);

                    // Progress is reported on every second command using integer division: with 10
                    // commands it fires at indices 0, 2, 4, 6, 8 as 0, 20, 40, 60 and 80 percent.
                    if (houseDonneCount % 2 == 0)
                    {
                        FireEvent("Envanter adet düzenlemeleri gerçekleştiriliyor.", progressValue: ((houseDonneCount * 100) / commandList.Count));
                    }
                    houseDonneCount += 1;
                }
                FireEvent("Karekod düzenlemeleri gerçekleştiriliyor.");

                List<int> update_urunId_list = request.UrunSayimBilgi.Select(x => x.UrunSayimBilgi).Select(ex => ex.urun_id).ToList();
                // These QR-code lists are all projected from the same flattened sequence in the
                // same order, so position i in each list describes the same scanned code.
                List<int> update_KarekodurunId_List = request.UrunSayimBilgi.SelectMany(x => x.UrunSayimKarekodBilgi).Select(ex => ex.urun_id).ToList();
                List<string> global_ticaret_numarasi_list = request.UrunSayimBilgi.SelectMany(x => x.UrunSayimKarekodBilgi).Select(ex => ex.global_ticaret_numarasi).ToList();
                List<string> parti_numarasi_list = request.UrunSayimBilgi.SelectMany(x => x.UrunSayimKarekodBilgi).Select(ex => ex.parti_numarasi).ToList();
                List<string> seri_numarasi_list = request.UrunSayimBilgi.SelectMany(x => x.UrunSayimKarekodBilgi).Select(ex => ex.seri_numarasi).ToList();
                // Expiry dates are sent as dd/MM/yyyy strings formatted with the invariant
                // culture, so the text does not depend on the server's locale.
                List<string> miadList = request.UrunSayimBilgi.SelectMany(x => x.UrunSayimKarekodBilgi).Select(ex => ex.miad.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture)).ToList();
                ParameterBag pb = new ParameterBag();
                pb.AddNewParameterSpecialType("_global_ticaret_numarasi_list", global_ticaret_numarasi_list, SpecialTypes.ArrayType);
                pb.AddNewParameterSpecialType("_miad_list", miadList, SpecialTypes.ArrayType);
                pb.AddNewParameterSpecialType("_parti_numarasi_list", parti_numarasi_list, SpecialTypes.ArrayType);
                pb.AddNewParameterSpecialType("_seri_numarasi_list", seri_numarasi_list, SpecialTypes.ArrayType);
                pb.AddNewParameter("_urun_id_list", update_KarekodurunId_List);
                pb.AddNewParameter("_sayim_tipi", (int)request.StokSayimTipi);

                FireEvent("Karekod düzenlemeleri gerçekleştiriliyor.");

                // The lists are equal in length, so this skips the QR registration call only when
                // no QR codes were scanned at all.
                if (seri_numarasi_list.Count > 0 && global_ticaret_numarasi_list.Count > 0)
                {
                    commandExecuter.ExecuteSpNonReader("fun_sayim_qr_kod_sayim_girisi_yap", pb);
                }
                #endregion adetDüzenleme

                #region adetDüzenlemesrınaGöreDüzenleme
                List<int> eklenecekAdet = new List<int>();
                // update_urunId_list is not made distinct, so a product listed twice gets two
                // positions in both parallel lists.
                foreach (var urunId in update_urunId_list)
                {
                    // Each product's amount defaults to the stok_adet of its first matching entry;
                    // if it has scanned QR codes, their count replaces it, e.g. stok_adet 5 with 3
                    // QR codes sends 3.
                    var adet = request.UrunSayimBilgi.Select(x => x.UrunSayimBilgi).Where(ex => ex.urun_id == urunId).Select(ex => ex.stok_adet).FirstOrDefault();
                    var urun = request.UrunSayimBilgi.SelectMany(x => x.UrunSayimKarekodBilgi).Where(ex => ex.urun_id == urunId).ToList();
                    if (urun != null && urun.Count > 0)
                    {
                        adet = urun.Count;
                    }
                    eklenecekAdet.Add(adet);
                }
                pb = new ParameterBag();
                pb.AddNewParameter("_urun_id_list", update_urunId_list);
                // The two lists are positional: the amount at index i belongs to the product id at
                // index i.
                pb.AddNewParameter("_urun_stok_miktari", eklenecekAdet);

                commandExecuter.ExecuteSpNonReader("fun_sayim_stok_miktari_ayarla", pb);
                #endregion adetDüzenlemesrınaGöreDüzenleme

                #region raftanDüzelme-ÜrunIdList Joini ile
                // Count types other than these two skip both shelf cleanup and uncounted-stock
                // zeroing.
                switch (request.StokSayimTipi)
                {
                    case ProjectEnums.SayimTipi.MustahzarRaf:
                        // Distinct non-empty shelf locations from the count are sent together with
                        // the distinct product ids for the shelf adjustment procedure.
                        List<string> raf_yeri = request.UrunSayimBilgi.Select(X => X.UrunSayimBilgi)
                                            .Where(ex => !string.IsNullOrEmpty(ex.raf_yeri))
                                            .Select(ex => ex.raf_yeri)
                                            .Distinct()
                                            .ToList();
                        var urunIdList = request.UrunSayimBilgi.Select(ex => ex.UrunSayimBilgi.urun_id).Distinct().ToList();

                        pb = new ParameterBag();
                        pb.AddNewParameter("_raf_yeri", raf_yeri);
                        pb.AddNewParameter("_urun_id_list", urunIdList);

                        commandExecuter.ExecuteSpNonReader("fun_sayim_raf_sayim_duzenle", pb);
                        break;

                    case ProjectEnums.SayimTipi.EczaneDoluluk:
                        var pbForReader = new ParameterBag();
                        // The product id list is passed under the name sayim_id_list; ids read
                        // from the first column of the result are then zeroed by generated
                        // queries.
                        pbForReader.AddNewParameter("sayim_id_list", update_urunId_list);
                        Data.DBExecuter.DBBases.ResultBag resultbagMustahzarHaricIdList = commandExecuter.ExecuteSpReader("fun_mustahzar_haric_id_list", pbForReader);
                        List<int> urunIDsNoteInCounnt = new List<int>();
                        if (resultbagMustahzarHaricIdList.HasValue)
                        {
                            foreach (DataRow row in resultbagMustahzarHaricIdList.FirstTable.Rows)
                            {
                                urunIDsNoteInCounnt.Add(row.Field<int>(0));
                            }
                        }
                        FireEvent("Girilmeyen stoklar düşülüyor.");

                        List<string> queryList = SayimCodeBuilders.StokSifirlamaSorguGetir(urunIDsNoteInCounnt);

                        int queryCount = 0;
                        foreach (var singleQuery in queryList)
                        {
                            commandExecuter.ExecuteCommandNonReader(singleQuery, false);
                            // Progress here fires on every third query, e.g. 9 queries report at
                            // indices 0, 3, 6 as 0, 33 and 66 percent.
                            if (queryCount % 3 == 0)
                            {
                                FireEvent("Girilmeyen stoklar düşülüyor.", progressValue: ((queryCount * 100) / queryList.Count));
                            }
                            queryCount += 1;
                        }
                        break;
                }

                FireEvent("Stok girişi kapatılıyor");

                pb = new ParameterBag();
                pb.AddNewParameter("_sayim_id", request.SayimId);
                // Closing the count runs last, only after all stock and QR updates above completed
                // without an exception.
                pb.AddNewParameter("_sayim_tipi", (int)request.StokSayimTipi); commandExecuter.ExecuteSpNonReader("fun_sayim_sayim_kapat", pb);

                // The response returns the counted product ids as collected, without removing
                // duplicates.
                response.FiyatBelirlemeUrunler = update_urunId_list;
                response.IsTransactionSuccess = true;
                #endregion raftanDüzelme-ÜrunIdList Joini ile
            }
            catch (Exception ex)
            {
                // Rollback failures are swallowed so the response is still returned;
                // IsTransactionSuccess is never set to true on this path.
                SystemHelpers.SaveExceptionLog(ex);
                try
                {
                    commandExecuter.RollBackTransaction();
                }
                catch (Exception)
                {
                }
            }
            double transactionTookTime = DateTime.Now.Subtract(start).TotalMilliseconds;
            return response;
        }
    }
}
