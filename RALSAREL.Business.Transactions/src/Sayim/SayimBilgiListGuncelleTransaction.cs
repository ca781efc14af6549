/*
 * Applies a batch of count-record changes by turning each request item into a generated SQL
 * fragment and joining the fragments into PostgreSQL DO blocks. The blocks run every 50 items and
 * once more for any remainder, and each run reads back the temporary table karekod_eslesme_bilgi.
 * The returned ids are written onto the request's product and QR objects, and unmatched QR rows go
 * to MukerrerKarekod. The saved product count records and their QR records are then reloaded
 * through two stored functions to build the response. Any exception ends processing early and
 * returns the response without IsTransactionSuccess set to true.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Sayim;

namespace RALSAREL.Business.Transactions.Sayim
{
    public class SayimBilgiListGuncelleTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.SAYIM_ISLEMLERI;
        public override AuthenticationOperationType OperationType => AuthenticationOperationType.SAYIM_GUNCELLEME;

        #region Fields

        //execute edilecek commandlerin başına yazılacak tokenlar
        private const string CS_COMMAND_PREFIX = "DO $$\n" +
            "BEGIN\n" +
            "DROP TABLE IF EXISTS karekod_eslesme_bilgi;\n" +
            "CREATE TEMP TABLE karekod_eslesme_bilgi\n" +
            "(\n" +
            "\tsayim_qr_id integer,\n" +
            "\tparti_no character varying(50),\n" +
            "\tseri_no character varying(50),\n" +
            "\tsayim_bilgi_id int,\n" +
            "\turun_id int)\n" +
            "ON COMMIT DROP;\n" +
            "END $$;\n" +
            "DO $$\n" +
            "DECLARE alt_sayim_id integer;" +
            "sayim_urun_bilgi_id integer;" +
            "sayim_karekod_id integer;\n" +
            "BEGIN\n";

        //execute edilecek commandlerin sonlarına yazılacak tokenlar
        private const string CS_COMMAND_POSTFIX = "END $$;" +
            "SELECT * FROM karekod_eslesme_bilgi;";

        #endregion

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type gives null here, so the foreach below throws and the catch
            // returns the response with only an empty MukerrerKarekod.
            var RequestObject = RequestMessage as SayimBilgiGuncelleObjectListRequest;

            SayimBilgiGuncelleObjecListResponse responseObject = new SayimBilgiGuncelleObjecListResponse();
            responseObject.MukerrerKarekod = new List<ralsarel_tbl_sayim_karekod_bilgi>();
            ICommandExecuter execute = Build.GetCommandExecuter(true);
            try
            {
                string finalCommand = string.Empty;  //execute edilmek üzere oluşturulan command
                // Every item counts toward a flush, including an IslemTipi that matches no case
                // and adds no SQL. For example, 120 items run as batches of 50, 50 and a final 20.
                int counter = 0;                     //işlenen kayıt sayısı
                //request içindeki bütün listeler 
                foreach (var obj in RequestObject.GuncellemeBilgiList)
                {
                    counter++;
                    switch (obj.IslemTipi)
                    {
                        case SayimBilgiGuncellemeIslemTipi.KAREKODSUZ_INSERT:
                            finalCommand += SayimCodeBuilders.KarekodsuzInsertKoduOlustur(obj);
                            break;
                        case SayimBilgiGuncellemeIslemTipi.KAREKODSUZ_GUNCELLEME:
                            finalCommand += SayimCodeBuilders.KarekodsuzGuncellemeKoduOlustur(obj);
                            break;
                        case SayimBilgiGuncellemeIslemTipi.KAREKODLU_INSERT:
                            // Invalid QR entries are removed and stok_adet is lowered before the
                            // SQL is generated, so the removed entries never reach the database.
                            FixQrKodList(obj);
                            finalCommand += SayimCodeBuilders.KarekodluInsertKoduOlustur(obj);
                            break;
                        case SayimBilgiGuncellemeIslemTipi.KAREKODLU_GUNCELLEME:
                            FixQrKodList(obj);
                            finalCommand += SayimCodeBuilders.KarekodluGuncellemeKoduOlustur(obj);
                            break;
                        case SayimBilgiGuncellemeIslemTipi.KAREKOD_KALDIRMA:
                            finalCommand += SayimCodeBuilders.KarekodKaldirmaKoduOlustur(obj);
                            break;
                    }
                    if (counter % 50 == 0)
                    {
                        // Each batch is wrapped separately, so one command carries at most 50
                        // items' fragments plus the prefix and postfix.
                        finalCommand = string.Format("{0}{1}{2}", CS_COMMAND_PREFIX, finalCommand, CS_COMMAND_POSTFIX);
                        ResultBag result = execute.ExecuteReaderCommand(finalCommand);
                        if (result.HasValue)
                        {
                            foreach (System.Data.DataRow row in result.FirstTable.Rows)
                            {
                                // Columns are read by position. A DBNull first column becomes an
                                // empty string, TryParse fails, and sayimBilgiIntId stays 0.
                                string sayimBilgiId = row[0].ToString();
                                string PartiNoVal = row[1].ToString();
                                string SeriNoVal = row[2].ToString();
                                string qrBilgiId = (row[3] != null) ? row[3].ToString() : string.Empty;
                                string urunId = (row[4] != null) ? row[4].ToString() : string.Empty;
                                int sayimBilgiIntId = 0;

                                int.TryParse(sayimBilgiId, out sayimBilgiIntId);
                                // An empty lot number together with -1 marks a product-level row.
                                // Its fourth column is stored as the record id of the first
                                // request item with the same urun_id. If no item has that urun_id,
                                // FirstOrDefault gives null and the exception ends the whole run
                                // through the catch.
                                if (string.IsNullOrEmpty(PartiNoVal) && sayimBilgiIntId == -1)
                                {
                                    int QrId = 0, UrunId = 0;
                                    int.TryParse(qrBilgiId, out QrId);
                                    int.TryParse(urunId, out UrunId);
                                    RequestObject.GuncellemeBilgiList.Where(x => x.UrunSayimBilgi.urun_id == UrunId).FirstOrDefault().UrunSayimBilgi.id = QrId;
                                }
                                else
                                {
                                    // Other rows are matched against QR entries of all items by
                                    // lot and serial number, and only the first match receives the
                                    // id.
                                    var Qrkod = RequestObject.GuncellemeBilgiList.SelectMany(x => x.UrunSayimKarekodBilgi).Where(ex => ex.parti_numarasi == PartiNoVal && ex.seri_numarasi == SeriNoVal).FirstOrDefault();
                                    if (Qrkod != null)
                                    {
                                        Qrkod.id = sayimBilgiIntId;
                                    }
                                    // A -1 row is added to MukerrerKarekod even when no QR entry
                                    // matched, in which case null is added.
                                    if (sayimBilgiIntId == -1)
                                    {
                                        responseObject.MukerrerKarekod.Add(Qrkod);
                                    }
                                }
                            }
                        }
                        // Clearing the buffer starts the next batch of 50 from nothing.
                        finalCommand = string.Empty;
                    }
                }
                // Empty when the item count is an exact multiple of 50, so no extra command runs.
                if (finalCommand != string.Empty)
                {
                    //son çalışan code da çalıştırılır.
                    finalCommand = string.Format("{0}{1}{2}", CS_COMMAND_PREFIX, finalCommand, CS_COMMAND_POSTFIX);
                    ResultBag result = execute.ExecuteReaderCommand(finalCommand);
                    // This run tests FirstTable for null, where the batch loop tests HasValue.
                    if (result.FirstTable != null)
                    {
                        foreach (System.Data.DataRow row in result.FirstTable.Rows)
                        {
                            string sayimBilgiId = row[0].ToString();
                            string PartiNoVal = row[1].ToString();
                            string SeriNoVal = row[2].ToString();
                            string qrBilgiId = (row[3] != null) ? row[3].ToString() : string.Empty;
                            string urunId = (row[4] != null) ? row[4].ToString() : string.Empty;
                            int sayimBilgiIntId = 0;

                            int.TryParse(sayimBilgiId, out sayimBilgiIntId);
                            if (string.IsNullOrEmpty(PartiNoVal) && sayimBilgiIntId == -1)
                            {
                                int QrId = 0, UrunId = 0;
                                int.TryParse(qrBilgiId, out QrId);
                                int.TryParse(urunId, out UrunId);
                                RequestObject.GuncellemeBilgiList.Where(x => x.UrunSayimBilgi.urun_id == UrunId).FirstOrDefault().UrunSayimBilgi.id = QrId;
                            }
                            else
                            {
                                var Qrkod = RequestObject.GuncellemeBilgiList.SelectMany(x => x.UrunSayimKarekodBilgi).Where(ex => ex.parti_numarasi == PartiNoVal && ex.seri_numarasi == SeriNoVal).FirstOrDefault();
                                if (Qrkod != null)
                                {
                                    Qrkod.id = sayimBilgiIntId;
                                }
                                if (sayimBilgiIntId == -1)
                                {
                                    responseObject.MukerrerKarekod.Add(Qrkod);
                                }
                            }
                        }
                    }
                    finalCommand = string.Empty;
                }

                //Request içinden geçen ürünler database'e insert-update edildikten sonra dönülen kısım
                List<ralsarel_tbl_sayim_urun_bilgi> sayimBilgileri = new List<ralsarel_tbl_sayim_urun_bilgi>();
                List<ralsarel_tbl_sayim_karekod_bilgi> sayimKarekodlari = new List<ralsarel_tbl_sayim_karekod_bilgi>();
                // Collected after the write-back above, so product rows returned with -1 have
                // already replaced these ids.
                List<int> UrunSayimIdList = RequestObject.GuncellemeBilgiList.Select(ex => ex.UrunSayimBilgi.id).ToList();
                List<SayimBilgiGuncelleListObject> responseList = new List<SayimBilgiGuncelleListObject>();

                //Belirtilen Sayım Bilgilerinin DB'den çekil
                ParameterBag sayimBilgilerParamBag = new ParameterBag();
                sayimBilgilerParamBag.AddNewParameter("_id_list", UrunSayimIdList);
                // Reloads the saved product count records for those ids, including ones just
                // inserted.
                ResultBag sayimBilgilerResult = execute.ExecuteSpReader("fun_sayim_sayim_urun_bilgi_select_by_id_list", sayimBilgilerParamBag);

                if (sayimBilgilerResult.HasValue)
                {
                    sayimBilgileri = sayimBilgilerResult.FirstTable.MapMultipleObject<ralsarel_tbl_sayim_urun_bilgi>();
                }

                // When nothing comes back, the response list stays empty and the request's list is
                // replaced as well.
                if (sayimBilgileri != null && sayimBilgileri.Count > 0)
                {
                    ParameterBag sayimKarekodlariParamBag = new ParameterBag();
                    // QR records are fetched with the same product count id list.
                    sayimKarekodlariParamBag.AddNewParameter("_sayim_bilgi_id_list", UrunSayimIdList);
                    ResultBag sayimKarekodlariResult = execute.ExecuteSpReader("fun_sayim_sayim_karekod_bilgi_select_by_sayim_bilgi_id_list", sayimKarekodlariParamBag);

                    if (sayimKarekodlariResult.HasValue)
                    {
                        sayimKarekodlari = sayimKarekodlariResult.FirstTable.MapMultipleObject<ralsarel_tbl_sayim_karekod_bilgi>();
                    }

                    foreach (ralsarel_tbl_sayim_urun_bilgi sayimBilgi in sayimBilgileri)
                    {
                        // Each reloaded record replaces the request item's data on the first item
                        // with the same urun_id. A record with no matching item throws through the
                        // catch.
                        SayimBilgiGuncelleListObject guncelleObject = RequestObject.GuncellemeBilgiList.Where(ex => ex.UrunSayimBilgi.urun_id == sayimBilgi.urun_id).FirstOrDefault();
                        guncelleObject.UrunSayimBilgi = sayimBilgi;

                        if (sayimKarekodlari != null && sayimKarekodlari.Count > 0)
                        {
                            // QR records are grouped by urun_id across everything returned, not by
                            // the owning count record id.
                            var sayimKarekodlariForList = sayimKarekodlari.Where(ex => ex.urun_id == sayimBilgi.urun_id).ToList();
                            guncelleObject.UrunSayimKarekodBilgi = sayimKarekodlariForList;
                        }
                        else
                        {
                            guncelleObject.UrunSayimKarekodBilgi = new List<ralsarel_tbl_sayim_karekod_bilgi>();
                        }

                        responseList.Add(guncelleObject);
                    }
                }
                else
                {
                    RequestObject.GuncellemeBilgiList = new List<SayimBilgiGuncelleListObject>();
                }
                // The response reuses the request's item objects, now carrying database values.
                responseObject.GuncellemeBilgiList = responseList;
                //Request içinden geçen ürünler database'e insert-update edildikten sonra dönülen kısım

                responseObject.IsTransactionSuccess = true;
            }
            catch
            {
            }

            // Returned on both success and failure. Callers tell them apart only by
            // IsTransactionSuccess.
            return responseObject;
        }

        //Karekoddan hatalı gelen ürünlerin tespit edilip silinmesi
        private void FixQrKodList(SayimBilgiGuncelleObjectRequest bilgiGuncelleListObject)
        {
            // A miad before 2000-01-01 or after 2050-01-01 marks an entry as invalid. For example,
            // 1999-12-31 and 2051-06-01 are removed, while 2000-01-01 itself is kept.
            DateTime minVal = new DateTime(2000, 1, 1);
            DateTime maxVal = new DateTime(2050, 1, 1);

            // Invalid entries are gathered first because removing items from the list while the
            // foreach enumerates it would throw.
            List<ralsarel_tbl_sayim_karekod_bilgi> FixedList = new List<ralsarel_tbl_sayim_karekod_bilgi>();

            foreach (var item in bilgiGuncelleListObject.UrunSayimKarekodBilgi)
            {
                if (item.miad < minVal || item.miad > maxVal)
                {
                    FixedList.Add(item);
                }
            }

            if (FixedList != null && FixedList.Count > 0)
            {
                foreach (var item in FixedList)
                {
                    bilgiGuncelleListObject.UrunSayimKarekodBilgi.Remove(item);
                    // Each removed entry lowers the product's stok_adet by one. With 10 counted
                    // and 2 invalid dates, stok_adet goes from 10 to 8.
                    bilgiGuncelleListObject.UrunSayimBilgi.stok_adet--;
                }
            }
        }
    }
}
