using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Linq;

namespace RALSAREL.Common.Helpers.CodeBuilders
{
    public static partial class CommandBuilderHelper
    {
        public static string GenerateSatisFaturaInsertSql(SatisFaturaInsertRequest satisRequest, ralsarel_tbl_cari_hareket_v2 kurumCariHareket)
        {
            log.Debug(satisRequest.ToString());
            var sql = string.Empty;
            var doTag = "$DOINSERT_" + System.Guid.NewGuid().ToString("N") + "$";
            #region FUNCTIONS
            sql += "DO " + doTag + "\n";
            sql += "DECLARE satis_kontrol_id integer;\n";
            sql += "DECLARE mevcut_satis_fatura_id integer;\n";
            sql += "DECLARE satis_fatura_id integer;\n";
            sql += "DECLARE _sFaturaId integer;\n";
            sql += "DECLARE mevcut_kalem_id integer;\n";
            sql += "DECLARE emanet_satis_adet integer;\n";
            sql += "DECLARE emanet_satis boolean;\n";
            sql += "DECLARE majistral_kalem_id integer;\n";
            sql += "DECLARE majistral_bilgi_id integer;\n";
            sql += "DECLARE majistral_icerik_kalem_id integer;\n";
            sql += "DECLARE recete_id integer;\n";
            sql += "DECLARE orj_adet integer;\n";
            sql += "DECLARE orj_ilac integer;\n";
            sql += "DECLARE medula_hasta_rapor_id integer;\n";
            sql += "BEGIN\n";
            sql += "DROP TABLE IF EXISTS tmp_majistral_kalem_bilgi;\nCREATE TEMP TABLE tmp_majistral_kalem_bilgi(kalem_mevcut_id integer, kalem_insert_id integer)ON COMMIT DROP;\n";
            sql += "DROP TABLE IF EXISTS tmp_id_info;\nCREATE TEMP TABLE tmp_id_info(id integer, id_type integer, id_urun integer, id_urun_adet integer)ON COMMIT DROP;\n";
            //FatturaBilgi inserti
            if (satisRequest.SatisFaturaBilgi.receteli)
                sql += $"satis_fatura_id = (SELECT fun_satis_fatura_insert({CommonCodeBuilderMethods.InsertItemParamaterGenerate(satisRequest.SatisFaturaBilgi, "satis_tutar_iskonto", 0)}));\n";
            else
                sql += $"satis_fatura_id = (SELECT fun_satis_fatura_insert({CommonCodeBuilderMethods.InsertItemParamaterGenerate(satisRequest.SatisFaturaBilgi)}));\n";
            sql += "IF (SELECT COUNT(*) FROM ralsarel_tbl_satis_fatura WHERE id = satis_fatura_id AND id IN (SELECT id FROM ralsarel_tbl_satis_fatura ORDER BY id DESC LIMIT 20)) < 1 THEN \n\tRAISE EXCEPTION '#SIDH0001#Satis Fatura Id Hatasi' USING HINT = 'SaveExceptionLog';\nEND IF;\n";
            sql += "INSERT INTO tmp_id_info (id, id_type, id_urun, id_urun_adet) VALUES (satis_fatura_id,0,0,0);\n";
            if (satisRequest.SatisFaturaBilgi.medulali)
            {
                if (satisRequest.HastaRaporlar != null)
                {
                    foreach (ralsarel_tbl_hasta_raporlar item in satisRequest.HastaRaporlar)
                    {
                        var insParams = CommonCodeBuilderMethods.InsertItemParamaterGenerate(item);
                        sql += $"PERFORM fun_hasta_rapor_insert({insParams});\n";
                    }
                }
            }

            if (satisRequest.HastaRaporList != null && satisRequest.HastaRaporList.Count > 0)
            {
                sql += RaporBilgisiEkle(satisRequest.HastaRaporList);
            }

            //Tanili ilac teshisleri
            if (satisRequest.SatisFaturaBilgi.medulali)
            {
                if (satisRequest.TeshisList?.Count > 0)
                {
                    foreach (MdlTeshisDetay item in satisRequest.TeshisList.SelectMany(t => t.TeshisDetayListesi).Distinct().ToList())
                    {
                        var insParams = CommonCodeBuilderMethods.InsertItemParamaterGenerate(new ralsarel_tbl_medula_uyari_kodu_tanim { uyari_kodu = item.Kod, uyari_kodu_tanim = item.Tanim });
                        sql += $"PERFORM fun_medula_uyari_kodu_tanim_insert_or_update({insParams});\n";
                    }
                }
                sql += $"delete from ralsarel_tbl_medula_recete_uyari_kodu uyariKodu where uyariKodu.satis_id = satis_fatura_id;";
            }

            foreach (var item in satisRequest.SatisKalemler)
            {
                if (item.QrCodeList != null && item.QrCodeList.Count > 0)
                {
                    sql += "emanet_satis_adet = 0;\n";
                    sql += "emanet_satis = false;\n";
                    foreach (ralsarel_tbl_qr_kod qrItem in item.QrCodeList.ToList())
                    {
                        sql += $"IF(SELECT COUNT(*) FROM ralsarel_tbl_emanet WHERE qr_code_id IN\n" +
                            $"\t(SELECT qr_code_id FROM ralsarel_tbl_qr_kod  WHERE parti_numarasi LIKE '{qrItem.parti_numarasi.ToUpper().Replace("'", "''")}' AND  seri_numarasi LIKE '{qrItem.seri_numarasi.ToUpper().Replace("'", "''")}')) > 0 THEN\n" +
                            $"\temanet_satis_adet = emanet_satis_adet + 1;\nEND IF;\n";
                    }
                    sql += "IF emanet_satis_adet > 0 THEN emanet_satis = true; END IF;\n";
                }
                sql += "majistral_kalem_id = 0;\n";
                if (item.SatisKalemBilgi.majistral_icerik)
                {
                    sql += $"majistral_kalem_id = (SELECT kalem_insert_id FROM tmp_majistral_kalem_bilgi WHERE kalem_mevcut_id = {item.SatisKalemBilgi.majistral_kalem_id});";
                }
                string insParams = CommonCodeBuilderMethods.InsertItemParamaterGenerate(item.SatisKalemBilgi, new System.Collections.Generic.List<string>() { "satis_fatura_id", "emanet_adet", "is_emanet", "majistral_kalem_id" }
                    , new System.Collections.Generic.List<object>() { "satis_fatura_id", "emanet_satis_adet", "emanet_satis", "majistral_kalem_id" }, true);
                sql += $"mevcut_kalem_id = (SELECT fun_satis_fatura_kalem_insert({insParams}));\n";
                sql += $"INSERT INTO tmp_id_info (id, id_type, id_urun, id_urun_adet) VALUES (mevcut_kalem_id,1,{item.SatisKalemBilgi.urun_id},{item.SatisKalemBilgi.verilen_adet});\n";
                if (item.SatisKalemBilgi.id < 0)
                {
                    sql += $"INSERT INTO tmp_majistral_kalem_bilgi VALUES({item.SatisKalemBilgi.id},mevcut_kalem_id);\n";
                }

                if (item.QrCodeIdList != null && item.QrCodeIdList.Count > 0)
                {
                    foreach (int qrId in item.QrCodeIdList)
                    {
                        sql += "PERFORM fun_satilan_qr_code_insert('{" + qrId + "}',0,mevcut_kalem_id);\n";
                    }
                }

                //Kampanya ekleme kontrol
                if (item.SatisKalemBilgi.kampanya)
                {
                    sql += $"PERFORM fun_kampanya_mevcut_ekle({item.SatisKalemBilgi.kampanya_id},{item.SatisKalemBilgi.kampanya_uygulama_adet},{item.SatisKalemBilgi.kampanya_uygulama_tutar.ToString().Replace(',', '.')});\n";
                }

                if (satisRequest.SatisFaturaBilgi.receteli && satisRequest.SatisFaturaBilgi.medulali)
                {
                    sql += $"orj_ilac = {item.SatisKalemBilgi.urun_id};\n";
                    sql += $"orj_adet = (SELECT yazilan_adet FROM ralsarel_tbl_medula_recete_bilgi WHERE recete_no = '{satisRequest.SatisRecete.erecete_no?.Replace("'", "''")}' AND urun_id = {item.SatisKalemBilgi.urun_id} LIMIT 1);\n";
                    sql += "IF orj_adet IS NULL OR orj_adet <= 0 THEN\n\t";
                    sql += $"orj_ilac = (SELECT urun_id FROM ralsarel_tbl_medula_recete_bilgi WHERE urun_id IN (SELECT urun_id FROM ralsarel_tbl_mustahzar_esgrup WHERE esgrup = (SELECT esgrup FROM ralsarel_tbl_mustahzar_esgrup  WHERE urun_id = {item.SatisKalemBilgi.urun_id} AND tarih <= to_date('{satisRequest.SatisRecete.recete_tarihi.ToString("dd/MM/yyy")}','DD/MM/YYYY') ORDER BY tarih DESC LIMIT 1)) AND recete_no = '{satisRequest.SatisRecete.erecete_no?.Replace("'", "''")}' ORDER BY id LIMIT 1);\n\t";
                    sql += $"orj_adet = (SELECT yazilan_adet FROM ralsarel_tbl_medula_recete_bilgi WHERE recete_no = '{satisRequest.SatisRecete.erecete_no?.Replace("'", "''")}' AND urun_id = orj_ilac LIMIT 1);\n";
                    sql += "END IF;";
                    sql += "IF orj_adet IS NOT NULL AND orj_adet > 0 THEN\n\t";
                    sql += "UPDATE ralsarel_tbl_satis_fatura_kalem SET yazilan_adet = orj_adet, yazili_ilac = orj_ilac WHERE id = mevcut_kalem_id;\n";
                    sql += "END IF;\n";
                }

                //Medula da ilacin veya barkodun olup olmadigi kontrolu
                var gonderilenIlac = satisRequest.TeshisList.FirstOrDefault(t => t.IlacAdi.Equals(item.MedulaAdi));
                //Medula da olan ilac için teşhis kodunu kaydetme:
                if (gonderilenIlac != null && satisRequest.SatisFaturaBilgi.medulali)
                {
                    System.Collections.Generic.List<ralsarel_tbl_medula_recete_uyari_kodu> medulaUyariList = new System.Collections.Generic.List<ralsarel_tbl_medula_recete_uyari_kodu>();

                    //Uyari kodlarini list icine aktar
                    if (gonderilenIlac.TeshisDetayListesi.Count > 0)
                    {
                        foreach (MdlTeshisDetay detayItem in gonderilenIlac.TeshisDetayListesi)
                        {
                            ralsarel_tbl_medula_recete_uyari_kodu uyariItem = new ralsarel_tbl_medula_recete_uyari_kodu
                            {
                                uyari_kodu = detayItem.Kod,
                            };
                            medulaUyariList.Add(uyariItem);
                        }
                        //Parametre strgini generate et
                        string insParamsStr = CommonCodeBuilderMethods.InsertArrayItemParamaterGenerate(medulaUyariList.Cast<DataBaseTypes>().ToList(), new System.Collections.Generic.List<string>()
                        { "satis_id", "satis_fatura_kalem_id" }, new System.Collections.Generic.List<object>() { "satis_fatura_id", "mevcut_kalem_id" });
                        sql += $"PERFORM fun_medula_recete_uyari_kodu_insert({insParamsStr});\n";
                    }
                    else
                    {
                        sql += $"delete from ralsarel_tbl_medula_recete_uyari_kodu uyariKodu where uyariKodu.satis_id = satis_fatura_id and uyariKodu.satis_fatura_kalem_id = mevcut_kalem_id;";
                    }
                }
            }
            sql += "satis_kontrol_id = satis_fatura_id;\n";
            sql += $"IF (SELECT COUNT(*) FROM ralsarel_tbl_satis_fatura_kalem sKalem WHERE sKalem.satis_fatura_id = satis_kontrol_id) <> {satisRequest.SatisKalemler.Count} THEN\n\tRAISE EXCEPTION '#SKAH0001#Satis Fatura Kalem Hatasi' USING HINT = 'SaveExceptionLog';\nEND IF;\n";
            if (satisRequest.MajistralList != null && satisRequest.MajistralList.Count > 0)
            {
                foreach (MajistralObject majistralItem in satisRequest.MajistralList)
                {
                    sql += $"majistral_icerik_kalem_id = (SELECT kalem_insert_id FROM tmp_majistral_kalem_bilgi WHERE kalem_mevcut_id = {majistralItem.MajistralBilgi.satis_kalem_id});\n";
                    string insParams = CommonCodeBuilderMethods.InsertItemParamaterGenerate(majistralItem.MajistralBilgi, "satis_kalem_id", "majistral_icerik_kalem_id");
                    sql += $"majistral_bilgi_id = (SELECT fun_majistral_bilgi_insert({insParams}));\n";

                    foreach (ralsarel_tbl_majistral_hammadde hammaddeItem in majistralItem.MajistralHammaddeList)
                    {
                        string insParams2 = CommonCodeBuilderMethods.InsertItemParamaterGenerate(hammaddeItem, "majistral_bilgi_id", "majistral_bilgi_id");
                        sql += $"PERFORM fun_majistral_hammadde_insert({insParams2});\n";
                    }
                }
            }

            //Eski ilac islemleri
            if (satisRequest.EskiIlacList != null && satisRequest.EskiIlacList.Count > 0)
            {
                var receteNoGroup = satisRequest.EskiIlacList.GroupBy(t => t.recete_no);
                foreach (var item in receteNoGroup)
                {
                    string insParams = string.Empty;
                    if (satisRequest.SatisRecete != null && satisRequest.SatisRecete.hasta_id > 0) insParams = CommonCodeBuilderMethods.InsertArrayItemParamaterGenerate(item.Cast<DataBaseTypes>().ToList(), new System.Collections.Generic.List<string>() { "hasta_id" }, new System.Collections.Generic.List<object>() { satisRequest.SatisRecete.hasta_id });
                    else insParams = CommonCodeBuilderMethods.InsertArrayItemParamaterGenerate(item.Cast<DataBaseTypes>().ToList());
                    sql += $"PERFORM fun_eski_ilaclar_insert({insParams});\n";
                }
            }

            //Muayene Bilgileri
            if (satisRequest.MuayeneList != null && satisRequest.MuayeneList.Count > 0)
            {
                foreach (ralsarel_tbl_muayene item in satisRequest.MuayeneList)
                {
                    string insParams = CommonCodeBuilderMethods.InsertItemParamaterGenerate(item, "satis_id", "satis_fatura_id");
                    sql += $"PERFORM fun_muayene_insert({insParams});\n";
                }
            }

            if (satisRequest.SatisFaturaBilgi.receteli)
            {
                string insParams = CommonCodeBuilderMethods.InsertItemParamaterGenerate(satisRequest.SatisRecete, "fatura_id", "satis_fatura_id");
                sql += $"recete_id = (SELECT fun_satis_recete_insert({insParams}));\n";
                sql += $"IF (select count(*) from ralsarel_tbl_satis_recete where fatura_id = satis_fatura_id) = 0 THEN\nRAISE EXCEPTION '#DRH0001#Duplicate Recete Hatasi';\nEND IF;\n";
                sql += $"INSERT INTO tmp_id_info (id, id_type, id_urun, id_urun_adet) VALUES (recete_id,2,0,0);\n";
                //Recete Icddetaylar
                if (satisRequest.ReceteIcdList != null)
                {
                    foreach (ralsarel_tbl_recete_icd item in satisRequest.ReceteIcdList)
                    {
                        string insParams2 = CommonCodeBuilderMethods.InsertItemParamaterGenerate(item, "recete_id", "recete_id");
                        sql += $"PERFORM fun_recete_icd_insert({insParams2});\n";
                    }
                }
            }

            if (satisRequest.HastaCariHareketKaydet)
            {
                satisRequest.CariHareket.ForEach(x => { if (x.islem_tipi != 3) { x.borc = 0; x.alacak = 0; } });
                var defaultVadeRequestObject = satisRequest.CariHareket.FirstOrDefault(x => x.odeme_tipi == 0);
                satisRequest.CariHareket.RemoveAll(x => x.odeme_tipi == 0);

                ralsarel_tbl_cari_hareket_v2 toplam = new ralsarel_tbl_cari_hareket_v2
                {
                    tarih = satisRequest.CariHareket.Count > 0 ? satisRequest.CariHareket.First().tarih : System.DateTime.Now,
                    islem_tipi = (int)CariDefines.eCariIslemTipi.Satis,
                };
                if (satisRequest.CariHareket.Count > 0 && satisRequest.SatisFaturaBilgi.toplam_brut_fiyat == satisRequest.CariHareket.Sum(x => x.tutar))
                    toplam.vade_tarihi = satisRequest.CariHareket.First().vade_tarihi;
                else if (satisRequest.DefaultVade.HasValue)
                    toplam.vade_tarihi = System.DateTime.Today.AddDays(satisRequest.DefaultVade.Value);
                decimal toplamBorc = 0;

                if (satisRequest.SatisFaturaBilgi.receteli)
                {
                    toplamBorc = satisRequest.SatisRecete.mua_kat_payi_elden + satisRequest.SatisRecete.rec_kat_payi_elden;

                    if (satisRequest.SatisRecete.ilac_katilim_payi_elden)
                        toplamBorc += satisRequest.SatisRecete.hasta_katilim_payi;

                    //Fiyat farki kuruma yansiyacak ise hastanin borcuna eklenmemeli
                    if (!satisRequest.SatisRecete.fiyat_farki_kuruma_yansit) toplamBorc += satisRequest.SatisRecete.fiyat_farki;

                    if (satisRequest.hastaIndirimTutar < 0)
                    {
                        ralsarel_tbl_cari_hareket_v2 hastaIndirimAlacaklari = new ralsarel_tbl_cari_hareket_v2()
                        {
                            tarih = System.DateTime.Now,
                            islem_tarihi = System.DateTime.Now,
                            islem_tipi = (int)CariDefines.eCariIslemTipi.Satis,
                            odeme_tipi = (int)CariDefines.eCariOdemeTipi.HastaIndirimi,
                            aciklama = "Yuvarlama Farkı",
                            tutar = satisRequest.hastaIndirimTutar,
                            borc = 0,
                            alacak = 0,
                            cari_id = satisRequest.SatisFaturaBilgi.hasta_id
                        };
                        satisRequest.CariHareket.Add(hastaIndirimAlacaklari);
                    }
                }
                else
                {
                    toplamBorc = satisRequest.SatisFaturaBilgi.hasta_payi;
                    ralsarel_tbl_cari_hareket_v2 hastaIndirimAlacaklari = satisRequest.CariHareket.FirstOrDefault(x => x.odeme_tipi == (int)CariDefines.eCariOdemeTipi.HastaIndirimi);

                    if (hastaIndirimAlacaklari != null)
                    {
                        toplamBorc += hastaIndirimAlacaklari.tutar;
                    }
                }

                toplam.borc = toplamBorc;
                string hastaAdi = satisRequest.SatisFaturaBilgi.cari_id != satisRequest.SatisFaturaBilgi.hasta_id ? CariHelper.CariAdSoyadById(satisRequest.SatisFaturaBilgi.hasta_id) : "";
                toplam.aciklama = "SATIŞ > " + (satisRequest.SatisFaturaBilgi.receteli ? CariHelper.CariAdSoyadById(satisRequest.SatisFaturaBilgi.hasta_id) : "") + " " + hastaAdi + defaultVadeRequestObject?.aciklama;

                //Override default vade
                if (defaultVadeRequestObject != null && defaultVadeRequestObject.vade_tarihi != System.DateTime.MaxValue)
                {
                    toplam.vade_tarihi = defaultVadeRequestObject.vade_tarihi;
                }

                //Medulasi olmayan receteli icin hasta pay fiyat kurum alacagina yazilir
                if (satisRequest.SatisFaturaBilgi.receteli && !satisRequest.SatisFaturaBilgi.medulali)
                {
                    toplam.borc = satisRequest.SatisFaturaBilgi.hasta_payi;
                    //Fiyat farki kuruma yansiyacak ise hastanin borcuna eklenmemeli
                    if (!satisRequest.SatisRecete.fiyat_farki_kuruma_yansit) toplam.borc += satisRequest.SatisRecete.fiyat_farki;
                }

                if (satisRequest.CariHareket == null) satisRequest.CariHareket = new System.Collections.Generic.List<ralsarel_tbl_cari_hareket_v2>();
                toplam.cari_id = defaultVadeRequestObject == null || defaultVadeRequestObject?.cari_id == 0 ? satisRequest.SatisFaturaBilgi.cari_id : defaultVadeRequestObject.cari_id;
                satisRequest.CariHareket.Add(toplam);

                foreach (var item in satisRequest.CariHareket.OrderBy(x => x.odeme_tipi))
                {
                    item.user_id = satisRequest.Header != null && satisRequest.Header.User != null && satisRequest.Header.User.UserId != 0 ? satisRequest.Header.User.UserId : 0;
                    string insParams = CommonCodeBuilderMethods.InsertItemParamaterGenerate(item, "islem_id", "satis_fatura_id");
                    sql += $"PERFORM fun_cari_hareket_insert({insParams});\n";
                }

                if (satisRequest.TerminalVeresiyeKaydi)
                {
                    sql += "mevcut_satis_fatura_id = satis_fatura_id;\n";
                    sql += "UPDATE ralsarel_tbl_kasa_tahsilat SET aktif = false WHERE aktif = true AND  id IN (SELECT kTahsilat.id FROM ralsarel_tbl_kasa_tahsilat kTahsilat WHERE kTahsilat.satis_fatura_id = mevcut_satis_fatura_id);\n";
                }
            }

            //Kurum cari işlemleri
            if (kurumCariHareket != null && kurumCariHareket.cari_id > 0)
            {
                string insParams = CommonCodeBuilderMethods.InsertItemParamaterGenerate(kurumCariHareket, "islem_id", "satis_fatura_id");
                sql += $"PERFORM fun_cari_hareket_insert({insParams});\n";
            }

            if (satisRequest.OdemeYapilanBorcSatisHareketleri != null && satisRequest.OdemeYapilanBorcSatisHareketleri.Count > 0)
            {
                sql += "\n\n------------ESKI BORC ODEME--------------\n\n";
                foreach (ralsarel_tbl_cari_hareket_v2 item in satisRequest.OdemeYapilanBorcSatisHareketleri)
                {
                    string insParams = CommonCodeBuilderMethods.InsertItemParamaterGenerate(item, new System.Collections.Generic.List<string>(), new System.Collections.Generic.List<object>());
                    sql += $"PERFORM fun_cari_hareket_insert({insParams});\n";
                }               
                sql += "\n\n------------ESKI BORC ODEME--------------\n\n";
            }

            //Kesilen fatura kaydi varsa ekle
            if (satisRequest.SatisKesilenFaturaBilgi != null)
            {
                string insParams = CommonCodeBuilderMethods.InsertItemParamaterGenerate(satisRequest.SatisKesilenFaturaBilgi, "islem_id", "satis_fatura_id");
                sql += $"PERFORM fun_kesilen_fatura_insert_update({insParams});\n";
            }

            //Fatura ozet bilgilerini bilgi logu tablosuna ekleme
            sql += $"PERFORM fun_satis_insert_log_insert(satis_fatura_id,{satisRequest.SatisFaturaBilgi.islem_tipi},{satisRequest.CariHareket?.Where(x => x.odeme_tipi == (int)CariDefines.eCariOdemeTipi.Nakit).Sum(x => x.tutar).ToString().Replace(",", ".") ?? "0"},{satisRequest.CariHareket?.Where(x => x.odeme_tipi == (int)CariDefines.eCariOdemeTipi.KrediKarti).Sum(x => x.tutar).ToString().Replace(",", ".") ?? "0"},{satisRequest.CariHareket?.Where(x => x.odeme_tipi == (int)CariDefines.eCariOdemeTipi.Havale).Sum(x => x.tutar).ToString().Replace(",", ".") ?? "0"},{satisRequest.CariHareket?.Where(x => x.odeme_tipi == (int)CariDefines.eCariOdemeTipi.Acik).Sum(x => x.tutar).ToString().Replace(",", ".") ?? "0"},{satisRequest.CariHareket?.Where(x => x.odeme_tipi == (int)CariDefines.eCariOdemeTipi.Nakit && x.doviz_miktari != 0).Sum(x => x.tutar).ToString().Replace(",", ".") ?? "0"},{satisRequest.SatisFaturaBilgi.medulali},{satisRequest.SatisFaturaBilgi.toplam_brut_fiyat.ToString().Replace(",", ".")},'{System.DateTime.Now.ToShortTimeString()}',{(satisRequest.Header?.User == null ? new RALSAREL.Common.Objects.SystemTypes.RALSARELUser().UserId : satisRequest.Header.User.UserId)});\n";
            //Fatura user id bilgi insert tablosuna ekle
            sql += $"PERFORM fun_satis_fatura_user_info_insert(satis_fatura_id,{(satisRequest.Header == null || (satisRequest.Header != null && satisRequest.Header.User == null) || (satisRequest.Header != null && satisRequest.Header.User.UserId == 0) ? -1 : satisRequest.Header.User.UserId)});\n";

            if (satisRequest.SatisFaturaBilgi.medulali)
            {
                sql += "_sFaturaId = satis_fatura_id;\n";
                sql += $"UPDATE ralsarel_tbl_its_bildirim SET ignore = true WHERE qr_code_id IN (SELECT qr_code_id FROM ralsarel_tbl_qr_kod WHERE satis_fatura_kalem_id IN (SELECT id FROM ralsarel_tbl_satis_fatura_kalem sKalem WHERE sKalem.satis_fatura_id = _sFaturaId));\n";
            }

            sql += "END " + doTag + ";SELECT * FROM tmp_id_info;";
            #endregion
            return sql;
        }
    }
}
