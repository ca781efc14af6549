using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RALSAREL.Common.Helpers.CodeBuilders
{
    public static partial class CommandBuilderHelper
    {
        public static string GenerateSatisFaturaUpdateSql(BusinessMessages.Ticari.Fatura.SatisFaturaInsertRequest guncelFatura, ralsarel_tbl_cari_hareket_v2 kurumCariHareket)
        {
            log.Debug(guncelFatura.ToString());

            if (!guncelFatura.isMedulaUpdate)
                guncelFatura.isKarekodSecildiMi = true;

            #region Parameter Defines

            //Cari Bilgileri
            bool hastaCariHareketKaydet = (guncelFatura.IsBrowserOperation || !guncelFatura.isMedulaUpdate) && guncelFatura.HastaCariHareketKaydet;

            #endregion


            String query = string.Empty;

            #region Query Defines and Initalizations
            query += @"DO $DOUPDATE$
DECLARE yeni_iskonto_tutar numeric;
DECLARE satis_gecmis_iskonto_tutar numeric;
DECLARE satis_toplam_iskonto_tutar numeric;
DECLARE cari_adi character varying;
DECLARE mevcut_fatura_id integer;
DECLARE mevcut_fatura_kalem_id integer;
DECLARE mevcut_kurum_id integer;
DECLARE mevcut_qr_kod_id integer;
DECLARE mevcut_majistral_id integer;
DECLARE mevcut_majistral_kalem_id integer;
DECLARE cari_hareket_id integer;
DECLARE silinecek_karekod_id integer;
DECLARE orj_adet integer;
DECLARE orj_ilac integer;
DECLARE duplicate_hareket_sayisi integer;
s_kontrol sayim_kontrol;
sayim_bilgi_id integer;
mevcut_urun_id integer;
DECLARE recete_id integer;
DECLARE mevcut_satis_tipi integer;
DECLARE eklenen_kurum_cari_id integer;
DECLARE recete_kurum_id integer;
DECLARE medula_hasta_rapor_id integer;
BEGIN
DROP TABLE IF EXISTS mevcut_fatura_kalemler;
CREATE TEMP TABLE mevcut_fatura_kalemler(LIKE ralsarel_tbl_satis_fatura_kalem)ON COMMIT DROP;
DROP TABLE IF EXISTS mevcut_majistral_bilgiler;
CREATE TEMP TABLE mevcut_majistral_bilgiler(bilgi_id integer)ON COMMIT DROP;
DROP TABLE IF EXISTS mevcut_qr_kodlar;
CREATE TEMP TABLE mevcut_qr_kodlar(LIKE ralsarel_tbl_qr_kod)ON COMMIT DROP;
DROP TABLE IF EXISTS mevcut_majistral_kodlar;
CREATE TEMP TABLE mevcut_majistral_kodlar(LIKE ralsarel_tbl_qr_kod)ON COMMIT DROP;
DROP TABLE IF EXISTS eklenen_satis_kalemler;
CREATE TEMP TABLE eklenen_satis_kalemler(kalem_id integer)ON COMMIT DROP;
DROP TABLE IF EXISTS karekod_degisiklik_bilgileri;
CREATE TEMP TABLE karekod_degisiklik_bilgileri(qr_code_id integer , islem_tip integer)ON COMMIT DROP;
";
            #endregion

            #region Where defines
            query += $"mevcut_fatura_id := {guncelFatura.SatisFaturaBilgi.id};\n";
            query += @"IF NOT EXISTS (select id from ralsarel_tbl_satis_fatura where id=mevcut_fatura_id for update ) THEN 
	RAISE EXCEPTION 'SFIDNF';
END IF; 
	IF NOT EXISTS (select id from ralsarel_tbl_satis_fatura_kalem where satis_fatura_id=mevcut_fatura_id for update ) THEN 
	RAISE EXCEPTION 'SFIDNF';
END IF; 
	";

            #endregion

            if (guncelFatura.SatisFaturaBilgi.cari_id != 0)
                query += $"cari_adi = (SELECT carikisaadi FROM ralsarel_view_cari WHERE id = {guncelFatura.SatisFaturaBilgi.cari_id});";
            else
                query += $"cari_adi = '';\n";

            #region Log Insert
            var urun_idleri = "array[" + string.Join(",", guncelFatura.SatisKalemler.Select(x => x.SatisKalemBilgi.urun_id).Distinct()) + "]";
            query += $"PERFORM fun_satis_duzenleme_log_insert({guncelFatura.SatisFaturaBilgi.id},{guncelFatura.CariHareket?.Where(x => x.odeme_tipi == 1).Sum(x => x.tutar).ToString()?.Replace(",", ".") ?? "0"},{guncelFatura.CariHareket?.Where(x => x.odeme_tipi == 2).Sum(x => x.tutar).ToString().Replace(",", ".") ?? "0"},{guncelFatura.CariHareket?.Where(x => x.odeme_tipi == 4).Sum(x => x.tutar).ToString().Replace(",", ".") ?? "0"},{guncelFatura.CariHareket?.Where(x => x.odeme_tipi == 3).Sum(x => x.tutar).ToString().Replace(",", ".") ?? "0"},{guncelFatura.CariHareket?.Where(x => x.odeme_tipi == 1 && x.doviz_miktari != 0).Sum(x => x.tutar).ToString().Replace(",", ".") ?? "0"},{guncelFatura.SatisFaturaBilgi.toplam_brut_fiyat.ToString().Replace(",", ".")},{((BusinessMessages.BaseBusinessRequest)guncelFatura).Header.User.UserId},cari_adi,'{DateTime.Now.TimeOfDay.ToString()}',{hastaCariHareketKaydet},{guncelFatura.MedulaOtomatikAktarim},{guncelFatura.SatisRecete?.kurum_id}, {urun_idleri});\n";
            #endregion

            #region Backups
            query += "INSERT INTO mevcut_fatura_kalemler (SELECT * FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = mevcut_fatura_id);\n";
            query += "INSERT INTO mevcut_qr_kodlar (SELECT * FROM ralsarel_tbl_qr_kod WHERE satis_fatura_kalem_id IN (SELECT id FROM mevcut_fatura_kalemler  where majistral_kalem_id =0 ));\n";
            query += "INSERT INTO mevcut_majistral_kodlar (SELECT * FROM ralsarel_tbl_qr_kod WHERE satis_fatura_kalem_id  in (select id from ralsarel_tbl_satis_fatura_kalem  where satis_fatura_id = mevcut_fatura_id AND majistral_kalem_id <>0));\n";//Majistral Qr kodlar
            query += "INSERT INTO mevcut_majistral_bilgiler (SELECT id FROM ralsarel_tbl_majistral_bilgi WHERE satis_kalem_id IN (SELECT id FROM mevcut_fatura_kalemler));\n";
            query += "DELETE FROM ralsarel_tbl_majistral_hammadde WHERE majistral_bilgi_id IN (SELECT * FROM mevcut_majistral_bilgiler);\n";

            #endregion

            query += "s_kontrol := (SELECT fun_sayim_durum_getir((SELECT satis_tarih FROM ralsarel_tbl_satis_fatura WHERE id = mevcut_fatura_id)));\n";

            #region Medulali
            if (guncelFatura.SatisFaturaBilgi.medulali)
            {
                if (guncelFatura.TeshisList?.Count > 0)
                {
                    foreach (MdlTeshisDetay teshisDetay in guncelFatura.TeshisList.SelectMany(t => t.TeshisDetayListesi).Distinct().ToList())
                    {
                        String eTeshisDetay = CommonCodeBuilderMethods.InsertItemParamaterGenerate(new ralsarel_tbl_medula_uyari_kodu_tanim() { uyari_kodu = teshisDetay.Kod, uyari_kodu_tanim = teshisDetay.Tanim });
                        query += $"PERFORM fun_medula_uyari_kodu_tanim_insert_or_update({eTeshisDetay});\n";
                    }
                }
                query += $"delete from ralsarel_tbl_medula_recete_uyari_kodu uyariKodu where uyariKodu.satis_id = mevcut_fatura_id;";
            }
            #endregion

            #region Medula yok ise genel iskonto sıfırlanmalıdır.
            if (guncelFatura.isMedulaUpdate && !guncelFatura.IsBrowserOperation)
                query += "satis_toplam_iskonto_tutar = (SELECT satis_tutar_iskonto FROM ralsarel_tbl_satis_fatura WHERE id = mevcut_fatura_id);\n";
                #endregion

                #region Satis Fatura Update
            if (guncelFatura.SatisFaturaBilgi.receteli)
            {
                if (guncelFatura.MedulaOtomatikAktarim)
                {
                    query += $"PERFORM fun_satis_fatura_update_otomatik_aktarim({CommonCodeBuilderMethods.InsertItemParamaterGenerate(guncelFatura.SatisFaturaBilgi, "satis_tutar_iskonto", "0")});\n";
                }
                else
                {
                    query += $"mevcut_satis_tipi = (SELECT islem_tipi FROM ralsarel_tbl_satis_fatura WHERE id = {guncelFatura.SatisFaturaBilgi.id});\n";
                    query += "IF mevcut_satis_tipi  = 1 THEN \n";
                    var eReceteParameters = CommonCodeBuilderMethods.InsertItemParamaterGenerate(guncelFatura.SatisRecete, "fatura_id", guncelFatura.SatisFaturaBilgi.id);
                    query += $"	recete_id = (SELECT fun_satis_recete_insert({eReceteParameters}));\n";
                    query += @"END IF;";
                    query += $"PERFORM fun_satis_fatura_update({CommonCodeBuilderMethods.InsertItemParamaterGenerate(guncelFatura.SatisFaturaBilgi, "satis_tutar_iskonto", "0")});\n";
                }
            }
            else if (guncelFatura.MedulaOtomatikAktarim)
            {
                query += $"PERFORM fun_satis_fatura_update_otomatik_aktarim({CommonCodeBuilderMethods.InsertItemParamaterGenerate(guncelFatura.SatisFaturaBilgi)});\n";
            }
            else
            {
                if (guncelFatura.KasaAktifMi)
                {
                    if (guncelFatura.KasaOdeme)
                    {
                        query += @"update ralsarel_tbl_kasa_tahsilat set status=1 where id = (select id from ralsarel_tbl_kasa_tahsilat where satis_fatura_id = mevcut_fatura_id and aktif=false order by id desc limit 1);";
                    }
                    else
                    {
                        query += @"update ralsarel_tbl_kasa_tahsilat set status=0 where id = (select id from ralsarel_tbl_kasa_tahsilat where satis_fatura_id = mevcut_fatura_id and aktif=false order by id desc limit 1);";
                    }
                }

                query += $"PERFORM fun_satis_fatura_update({CommonCodeBuilderMethods.InsertItemParamaterGenerate(guncelFatura.SatisFaturaBilgi)});\n";
            }

            #endregion

            #region Medula yok ise genel iskonto sıfırlanmalıdır.
            if (guncelFatura.isMedulaUpdate && !guncelFatura.IsBrowserOperation)
                query += "UPDATE ralsarel_tbl_satis_fatura SET satis_tutar_iskonto = satis_toplam_iskonto_tutar WHERE id = mevcut_fatura_id;\n";
            #endregion

            #region fatura kalemleri okunur
            foreach (SatisFaturaKalemler sKalem in guncelFatura.SatisKalemler.Where(x => x.SatisKalemBilgi.majistral_kalem_id == 0).ToList())
            {
                #region SatisKalem Insert / Update Exist control
                query += $"mevcut_fatura_kalem_id := (SELECT id FROM mevcut_fatura_kalemler WHERE urun_id = {sKalem.SatisKalemBilgi.urun_id} AND id NOT IN (SELECT * FROM eklenen_satis_kalemler) LIMIT 1);\n";
                query += $"IF mevcut_fatura_kalem_id IS NOT NULL AND mevcut_fatura_kalem_id > 0 THEN\n";
                query += $"DELETE FROM mevcut_fatura_kalemler WHERE id = mevcut_fatura_kalem_id;\n";
                query += $"PERFORM fun_satis_fatura_kalem_update({CommonCodeBuilderMethods.InsertItemParamaterGenerate(sKalem.SatisKalemBilgi, new List<string>() { "id", "satis_fatura_id" }, new List<object>() { "mevcut_fatura_kalem_id", "mevcut_fatura_id" }, replacePrimaryKeyColumn: true)});\n";
                query += "INSERT INTO eklenen_satis_kalemler VALUES(mevcut_fatura_kalem_id);\n";
                query += "ELSE\n";
                query += $"mevcut_fatura_kalem_id := (SELECT fun_satis_fatura_kalem_insert({CommonCodeBuilderMethods.InsertItemParamaterGenerate(sKalem.SatisKalemBilgi, "satis_fatura_id", "mevcut_fatura_id", replacePrimaryKeyColumn: true)}));\n";

                query += "INSERT INTO eklenen_satis_kalemler VALUES(mevcut_fatura_kalem_id);\n";

                if (guncelFatura.SatisFaturaBilgi.receteli && guncelFatura.SatisFaturaBilgi.medulali)
                {
                    query += $"orj_ilac = {sKalem.SatisKalemBilgi.urun_id};\n";
                    query += $"orj_adet = (SELECT yazilan_adet FROM ralsarel_tbl_medula_recete_bilgi WHERE recete_no = '{EscapeSqlText(guncelFatura.SatisRecete.erecete_no)}' AND urun_id = {sKalem.SatisKalemBilgi.urun_id} LIMIT 1);\n";
                    query += $"IF orj_adet IS NULL OR orj_adet <= 0 THEN\n\t";
                    query += $"orj_ilac = (SELECT urun_id FROM ralsarel_tbl_medula_recete_bilgi WHERE urun_id IN (SELECT urun_id FROM ralsarel_tbl_mustahzar_esgrup WHERE esgrup = (SELECT esgrup FROM ralsarel_tbl_mustahzar_esgrup  WHERE urun_id = {sKalem.SatisKalemBilgi.urun_id} AND tarih <= to_date('{guncelFatura.SatisRecete.recete_tarihi.ToString("dd/MM/yyy")}','DD/MM/YYYY') ORDER BY tarih DESC LIMIT 1)) AND recete_no = '{EscapeSqlText(guncelFatura.SatisRecete.erecete_no)}' ORDER BY id LIMIT 1) ;\n\t";
                    query += $"orj_adet = (SELECT yazilan_adet FROM ralsarel_tbl_medula_recete_bilgi WHERE recete_no = '{EscapeSqlText(guncelFatura.SatisRecete.erecete_no)}' AND urun_id = orj_ilac LIMIT 1);\n";
                    query += "END IF;";
                    query += "IF orj_adet IS NOT NULL AND orj_adet > 0 THEN\n\t";
                    query += "UPDATE ralsarel_tbl_satis_fatura_kalem SET yazilan_adet = orj_adet, yazili_ilac = orj_ilac WHERE id = mevcut_fatura_kalem_id;\n";
                    query += "END IF;\n";
                }

                query += "END IF;\n";
                #endregion

                #region Majistral Kalem Insert Update
                if (guncelFatura.MajistralList != null && guncelFatura.MajistralList.Count > 0)
                {

                    MajistralObject Majistral = guncelFatura.MajistralList.Where(ex => ex.MajistralBilgi.satis_kalem_id == sKalem.SatisKalemBilgi.id).FirstOrDefault();

                    if (Majistral != null)
                    {
                        query += "mevcut_majistral_id = (SELECT id FROM ralsarel_tbl_majistral_bilgi WHERE satis_kalem_id = mevcut_fatura_kalem_id);\n";
                        query += "IF mevcut_majistral_id IS NOT NULL AND mevcut_majistral_id >0 THEN\n";
                        query += $"PERFORM fun_majistral_bilgi_update({CommonCodeBuilderMethods.InsertItemParamaterGenerate(Majistral.MajistralBilgi, new List<string>() { "id", "satis_kalem_id" }, new List<object>() { "mevcut_majistral_id", "mevcut_fatura_kalem_id" })});\n";
                        query += "ELSE\n";
                        query += $"mevcut_majistral_id := (SELECT fun_majistral_bilgi_insert({CommonCodeBuilderMethods.InsertItemParamaterGenerate(Majistral.MajistralBilgi, "satis_kalem_id", "mevcut_fatura_kalem_id")}));\n";
                        query += "END IF;\n";
                        query += "DELETE FROM mevcut_majistral_bilgiler WHERE bilgi_id = mevcut_majistral_id;\n";
                        if (Majistral.MajistralHammaddeList != null)
                        {
                            foreach (ralsarel_tbl_majistral_hammadde hammadde in Majistral.MajistralHammaddeList)
                            {
                                query += $"PERFORM fun_majistral_hammadde_insert({CommonCodeBuilderMethods.InsertItemParamaterGenerate(hammadde, "majistral_bilgi_id", "mevcut_majistral_id")});\n";
                            }
                        }
                    }
                }
                #endregion

                #region Qr Code Satış Block
                if (guncelFatura.isKarekodSecildiMi)
                {
                    #region

                    if (sKalem.QrCodeList != null && sKalem.QrCodeList.Count > 0)
                    {
                        foreach (ralsarel_tbl_qr_kod qr in sKalem.QrCodeList)
                        {
                            query += $"mevcut_qr_kod_id := (SELECT qr_code_id FROM ralsarel_tbl_qr_kod WHERE global_ticaret_numarasi = '{EscapeSqlText(qr.global_ticaret_numarasi)}' AND seri_numarasi = '{EscapeSqlText(qr.seri_numarasi)}' AND satis_fatura_kalem_id = mevcut_fatura_kalem_id order by qr_code_id desc limit 1);\n";
                            query += "IF mevcut_qr_kod_id IS NOT NULL AND mevcut_qr_kod_id > 0 THEN\n";
                            #region Eğer Update edilmek istenen ürüne ait karekod var ise. 

                            query += "DELETE FROM mevcut_qr_kodlar WHERE qr_code_id = mevcut_qr_kod_id;\n";
                            query += "UPDATE ralsarel_tbl_qr_kod SET satis_fatura_kalem_id = mevcut_fatura_kalem_id, bulundugu_yer = 2, stokta_mi = false WHERE qr_code_id = mevcut_qr_kod_id;\n";

                            query += "IF s_kontrol.sayim_duzenleme_yap THEN\n";
                            query += $"	IF (SELECT COUNT(*) FROM ralsarel_tbl_emanet WHERE qr_code_id IN (SELECT qr_code_id FROM ralsarel_tbl_qr_kod WHERE global_ticaret_numarasi LIKE '{EscapeSqlText(qr.global_ticaret_numarasi)}' AND seri_numarasi LIKE '{EscapeSqlText(qr.seri_numarasi.ToUpper())}')) > 0 THEN\n";
                            query += $"		sayim_bilgi_id := (SELECT id FROM ralsarel_tbl_sayim_urun_bilgi WHERE urun_id = {sKalem.SatisKalemBilgi.urun_id} LIMIT 1);\n";
                            query += "	END IF;\n";
                            query += "END IF;\n";
                            #endregion
                            query += "ELSE\n";
                            #region Eğer girilmiş ise var olan karekodu olmayan  ürüne update et.   

                            query += $"UPDATE ralsarel_tbl_qr_kod SET satis_fatura_kalem_id = mevcut_fatura_kalem_id, satis_bildirimi = false, bulundugu_yer = 2, stokta_mi = false \nWHERE  global_ticaret_numarasi = '{EscapeSqlText(qr.global_ticaret_numarasi.ToUpper())}' AND seri_numarasi = '{EscapeSqlText(qr.seri_numarasi.ToUpper())}';\n";

                            query += $"SELECT qr_code_id INTO mevcut_qr_kod_id FROM ralsarel_tbl_qr_kod WHERE global_ticaret_numarasi = '{EscapeSqlText(qr.global_ticaret_numarasi.ToUpper())}' AND seri_numarasi = '{EscapeSqlText(qr.seri_numarasi.ToUpper())}' ORDER BY qr_code_id DESC LIMIT 1;\n";

                            query += "IF s_kontrol.sayim_duzenleme_yap THEN\n";
                            query += $"	IF (SELECT COUNT(*) FROM ralsarel_tbl_emanet WHERE qr_code_id IN (SELECT qr_code_id FROM ralsarel_tbl_qr_kod WHERE global_ticaret_numarasi = '{EscapeSqlText(qr.global_ticaret_numarasi)}' AND parti_numarasi LIKE '{EscapeSqlText(qr.parti_numarasi.ToUpper())}' AND seri_numarasi LIKE '{EscapeSqlText(qr.seri_numarasi.ToUpper())}')) > 0 THEN\n";
                            query += $"		sayim_bilgi_id := (SELECT id FROM ralsarel_tbl_sayim_urun_bilgi WHERE urun_id = {sKalem.SatisKalemBilgi.urun_id} LIMIT 1);\n";
                            query += "	END IF;\n";
                            query += "END IF;\n";

                            query += $"UPDATE ralsarel_tbl_emanet SET kapandi = 'true' WHERE qr_code_id IN (SELECT qr_code_id FROM ralsarel_tbl_qr_kod WHERE global_ticaret_numarasi = '{EscapeSqlText(qr.global_ticaret_numarasi)}' AND seri_numarasi = '{EscapeSqlText(qr.seri_numarasi)}');\n";
                            query += $"update ralsarel_tbl_emanet_satis set satis_kalem_id =  mevcut_fatura_kalem_id where emanet_id= (select id from ralsarel_tbl_emanet WHERE qr_code_id IN (SELECT qr_code_id FROM ralsarel_tbl_qr_kod WHERE global_ticaret_numarasi = '{EscapeSqlText(qr.global_ticaret_numarasi)}' AND seri_numarasi = '{EscapeSqlText(qr.seri_numarasi)}'));\n";

                            if (!guncelFatura.SatisFaturaBilgi.medulali)
                                query += $"INSERT INTO karekod_degisiklik_bilgileri VALUES (mevcut_qr_kod_id,0);\n";
                            #endregion
                            query += "END IF;\n";

                        }
                    }
                    #endregion
                }
                #endregion

                #region Majistral Kalem Insert/Update Qr Code pass Block
                var majistral_Data = guncelFatura.SatisKalemler.Where(ex => ex.SatisKalemBilgi.majistral_kalem_id == sKalem.SatisKalemBilgi.id && sKalem.SatisKalemBilgi.id < 0).ToList();
                if (majistral_Data != null && majistral_Data.Count > 0)
                {
                    foreach (SatisFaturaKalemler Majistral_kalem in majistral_Data)
                    {
                        query += $"mevcut_majistral_kalem_id := (SELECT id FROM mevcut_fatura_kalemler WHERE urun_id = {Majistral_kalem.SatisKalemBilgi.urun_id} AND id NOT IN (SELECT * FROM eklenen_satis_kalemler) LIMIT 1);\n";
                        query += $"IF mevcut_majistral_kalem_id IS NOT NULL AND mevcut_majistral_kalem_id > 0 THEN\n";
                        query += $"DELETE FROM mevcut_fatura_kalemler WHERE id = mevcut_majistral_kalem_id;\n";
                        query += $"PERFORM fun_satis_fatura_kalem_update({CommonCodeBuilderMethods.InsertItemParamaterGenerate(Majistral_kalem.SatisKalemBilgi, new List<string>() { "id", "majistral_kalem_id", "satis_fatura_id" }, new List<object>() { "mevcut_majistral_kalem_id", "mevcut_fatura_kalem_id", "mevcut_fatura_id" }, replacePrimaryKeyColumn: true)});\n";
                        query += "INSERT INTO eklenen_satis_kalemler VALUES(mevcut_majistral_kalem_id);\n";
                        query += "ELSE\n";
                        query += $"mevcut_majistral_kalem_id := (SELECT fun_satis_fatura_kalem_insert({CommonCodeBuilderMethods.InsertItemParamaterGenerate(Majistral_kalem.SatisKalemBilgi, new List<string>() { "satis_fatura_id", "majistral_kalem_id" }, new List<object>() { "mevcut_fatura_id", "mevcut_fatura_kalem_id" }, replacePrimaryKeyColumn: true)}));\n";

                        query += "INSERT INTO eklenen_satis_kalemler VALUES(mevcut_majistral_kalem_id);\n";
                        query += "END IF;\n";
                        #region qr Code Browser Operation ise 
                        if (guncelFatura.IsBrowserOperation)
                        {
                            if (Majistral_kalem.QrCodeList != null && Majistral_kalem.QrCodeList.Count > 0)
                            {
                                foreach (ralsarel_tbl_qr_kod qr in Majistral_kalem.QrCodeList)
                                {
                                    query += $"mevcut_qr_kod_id := (SELECT qr_code_id FROM ralsarel_tbl_qr_kod WHERE global_ticaret_numarasi = '{EscapeSqlText(qr.global_ticaret_numarasi)}' AND seri_numarasi = '{EscapeSqlText(qr.seri_numarasi)}' AND satis_fatura_kalem_id = mevcut_majistral_kalem_id order by qr_code_id desc limit 1);\n";
                                    query += "IF mevcut_qr_kod_id IS NOT NULL AND mevcut_qr_kod_id > 0 THEN\n";
                                    #region Eğer Update edilmek istenen ürüne ait karekod var ise. 
                                    query += "DELETE FROM mevcut_majistral_kodlar WHERE qr_code_id = mevcut_qr_kod_id;\n";
                                    query += "UPDATE ralsarel_tbl_qr_kod SET satis_fatura_kalem_id = mevcut_majistral_kalem_id WHERE qr_code_id = mevcut_qr_kod_id;\n";
                                    #endregion
                                    query += "ELSE\n";
                                    #region Eğer girilmiş ise var olan karekodu olmayan  ürüne update et.
                                    query += $"UPDATE ralsarel_tbl_qr_kod SET satis_fatura_kalem_id = mevcut_majistral_kalem_id, satis_bildirimi = false, bulundugu_yer = 2, stokta_mi = false \nWHERE  global_ticaret_numarasi = '{EscapeSqlText(qr.global_ticaret_numarasi)}' AND seri_numarasi = '{EscapeSqlText(qr.seri_numarasi)}';\n";

                                    query += $"SELECT qr_code_id INTO mevcut_qr_kod_id FROM ralsarel_tbl_qr_kod WHERE global_ticaret_numarasi = '{EscapeSqlText(qr.global_ticaret_numarasi)}' AND seri_numarasi = '{EscapeSqlText(qr.seri_numarasi)}' ORDER BY qr_code_id DESC LIMIT 1;\n";

                                    query += "INSERT INTO karekod_degisiklik_bilgileri VALUES (mevcut_qr_kod_id,0);\n";
                                    #endregion
                                    query += "END IF;\n";

                                }


                            }
                        }
                        #endregion
                    }
                }
                #endregion

                #region Medula Recete Uyari Kodu Insert Update
                MdlTeshis teshis = guncelFatura.TeshisList.FirstOrDefault(t => t.IlacAdi.Equals(sKalem.MedulaAdi));
                if (teshis != null && guncelFatura.SatisFaturaBilgi.medulali)
                {
                    List<ralsarel_tbl_medula_recete_uyari_kodu> uyariKodlari = new List<ralsarel_tbl_medula_recete_uyari_kodu>();
                    if (teshis.TeshisDetayListesi.Count > 0)
                    {
                        foreach (MdlTeshisDetay tData in teshis.TeshisDetayListesi)
                        {
                            ralsarel_tbl_medula_recete_uyari_kodu uyari = new ralsarel_tbl_medula_recete_uyari_kodu() { uyari_kodu = tData.Kod };
                            uyariKodlari.Add(uyari);
                        }

                        String eUyariData = CommonCodeBuilderMethods.InsertArrayItemParamaterGenerate(uyariKodlari.Cast<Objects.DataBaseTypes.DataBaseTypes>().ToList(), new List<string>() { "satis_id", "satis_fatura_kalem_id" }, new List<object>() { "mevcut_fatura_id", "mevcut_fatura_kalem_id" });
                        query += $"PERFORM fun_medula_recete_uyari_kodu_insert({eUyariData});\n";
                    }
                    else
                    {
                        query += $"delete from ralsarel_tbl_medula_recete_uyari_kodu uyariKodu where uyariKodu.satis_id = mevcut_fatura_id and uyariKodu.satis_fatura_kalem_id = mevcut_fatura_kalem_id;";
                    }

                }
                #endregion
            }
            #endregion
            #region Eski Ilaç Insert
            if (guncelFatura.EskiIlacList != null && guncelFatura.EskiIlacList.Count > 0)
            {
                foreach (IGrouping<String, ralsarel_tbl_eski_ilaclar> eski in guncelFatura.EskiIlacList.GroupBy(t => t.recete_no))
                {
                    string eEskiIlac = string.Empty;
                    if (guncelFatura.SatisRecete != null && guncelFatura.SatisRecete.hasta_id > 0)
                    {
                        eEskiIlac = CommonCodeBuilderMethods.InsertArrayItemParamaterGenerate(eski.Cast<Objects.DataBaseTypes.DataBaseTypes>().ToList(), new List<string>() { "hasta_id" }, new List<object>() { guncelFatura.SatisRecete.hasta_id });
                    }
                    else
                    {
                        eEskiIlac = CommonCodeBuilderMethods.InsertArrayItemParamaterGenerate(eski.Cast<Objects.DataBaseTypes.DataBaseTypes>().ToList());
                    }

                    query += $"PERFORM fun_eski_ilaclar_insert({eEskiIlac});\n";

                }
            }
            #endregion
            #region Muayene Insert/Update
            if (guncelFatura.MuayeneList != null && guncelFatura.MuayeneList.Count > 0)
            {
                foreach (ralsarel_tbl_muayene muayene in guncelFatura.MuayeneList)
                {
                    query += $"PERFORM fun_muayene_insert({CommonCodeBuilderMethods.InsertItemParamaterGenerate(muayene, "satis_id", "mevcut_fatura_id")});\n";
                }
            }
            #endregion

            bool kesilen_hareket = false;
            #region Qr Genel Kontrol
            if (guncelFatura.SatisFaturaBilgi.medulali && guncelFatura.IsBrowserOperation)
            {
                query += "INSERT INTO karekod_degisiklik_bilgileri (SELECT qr_code_id,1 FROM mevcut_majistral_kodlar);\n";
                kesilen_hareket = true;
            }

            if (guncelFatura.isKarekodSecildiMi)//kullanıcı şü anda Qr kod girişi var yada yok işlem yapıyor ise. 
            {
                query += "INSERT INTO karekod_degisiklik_bilgileri (SELECT qr_code_id,1 FROM mevcut_qr_kodlar);\n";
                query += "INSERT INTO karekod_degisiklik_bilgileri (SELECT qr_code_id, 1 FROM ralsarel_tbl_qr_kod WHERE \nsatis_fatura_kalem_id IN (SELECT id FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = mevcut_fatura_id) AND \nsatis_fatura_kalem_id NOT IN (SELECT * FROM eklenen_satis_kalemler));\n";
                kesilen_hareket = true;
            }
            if (kesilen_hareket)
            {
                query += @"IF (SELECT COUNT(*) FROM karekod_degisiklik_bilgileri WHERE islem_tip = 1) > 0 THEN
	FOREACH silinecek_karekod_id IN ARRAY (SELECT array_agg(qr_code_id)  FROM karekod_degisiklik_bilgileri WHERE islem_tip = 1) LOOP
	s_kontrol := (SELECT fun_sayim_durum_getir((SELECT satis_tarih FROM ralsarel_tbl_satis_fatura WHERE id = mevcut_fatura_id), (SELECT urun_id FROM ralsarel_tbl_qr_kod WHERE qr_code_id = silinecek_karekod_id)));
		IF (SELECT COUNT(*) FROM ralsarel_tbl_emanet WHERE qr_code_id = silinecek_karekod_id) > 0 THEN 
			UPDATE ralsarel_tbl_emanet SET kapandi = false WHERE qr_code_id = silinecek_karekod_id;
			UPDATE ralsarel_tbl_qr_kod SET satis_fatura_kalem_id = -1, stokta_mi = false, bulundugu_yer = 3 WHERE qr_code_id = silinecek_karekod_id;
		ELSE
			IF s_kontrol.stok_duzenleme_yap THEN
				UPDATE ralsarel_tbl_qr_kod SET satis_fatura_kalem_id = -1, stokta_mi = true, bulundugu_yer = 1 WHERE qr_code_id = silinecek_karekod_id;
			ELSE
				UPDATE ralsarel_tbl_qr_kod SET satis_fatura_kalem_id = -1, bulundugu_yer = 10 WHERE qr_code_id = silinecek_karekod_id;
			END IF;
		END IF;
			mevcut_urun_id := (SELECT urun_id FROM ralsarel_tbl_qr_kod WHERE qr_code_id = silinecek_karekod_id);
			sayim_bilgi_id := (SELECT id FROM ralsarel_tbl_sayim_urun_bilgi WHERE urun_id = mevcut_urun_id LIMIT 1);
		IF s_kontrol.sayim_duzenleme_yap  THEN
			IF sayim_bilgi_id IS NOT NULL AND (SELECT COUNT(*) FROM ralsarel_tbl_emanet WHERE qr_code_id = silinecek_karekod_id) = 0 THEN
					PERFORM fun_sayim_sayim_karekod_bilgi_insert_qr_id(mevcut_urun_id,sayim_bilgi_id,silinecek_karekod_id,0,0);
			ELSE
					UPDATE ralsarel_tbl_sayim_urun_bilgi SET stok_adet = stok_adet -1 WHERE id = sayim_bilgi_id;
			END IF;
		END IF;
	END LOOP;
END IF;
";
            }
            #endregion




            query += "PERFORM fun_satis_fatura_kalem_delete(array(SELECT id FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = mevcut_fatura_id AND id NOT IN (SELECT * FROM eklenen_satis_kalemler)));\n";

            if (guncelFatura.HastaRaporlar != null && guncelFatura.HastaRaporlar.Count > 0)
            {
                foreach (var rapor in guncelFatura.HastaRaporlar)
                {
                    String eRapor = CommonCodeBuilderMethods.InsertItemParamaterGenerate(rapor);
                    query += $"PERFORM fun_hasta_rapor_insert({eRapor});\n";
                }
            }
            #region Hasta Raporlarını Ekle
            if (guncelFatura.HastaRaporList != null && guncelFatura.HastaRaporList.Count > 0)
            {
                query += CommandBuilderHelper.RaporBilgisiEkle(guncelFatura.HastaRaporList);
            }
            #endregion


            if (guncelFatura.SatisFaturaBilgi.medulali)
            {
                query += "UPDATE ralsarel_tbl_its_bildirim SET ignore = true WHERE qr_code_id IN (SELECT qr_code_id FROM ralsarel_tbl_qr_kod WHERE satis_fatura_kalem_id IN (SELECT id FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = mevcut_fatura_id));\n";
            }


            #region Cari Hareket Insert/Update

            #region Normal Satış Duzeltme gibi satis tipleri icin kullanilan tekil cari hareket for eder(yani kendi satölarında)
            if (guncelFatura.CariHareket != null && guncelFatura.CariHareket.Count == 1)
            {
                if (guncelFatura.CariHareket.Where(x => x.odeme_tipi == 0 && x.tutar == 0).Count() == 1 && guncelFatura.CariHareket[0].vade_tarihi != DateTime.MinValue)
                {
                    var date = guncelFatura.CariHareket[0].vade_tarihi;
                    query += $"UPDATE ralsarel_tbl_cari_hareket_v2 SET vade_tarihi = to_date('{date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)}','DD/MM/YYYY') WHERE islem_id = {guncelFatura.SatisFaturaBilgi.id} AND islem_tipi = 2;\n";
                }
            }
            #endregion

            #region cari hareketleri  tipine göre islenmesi icin ayarlanmaktadir
            guncelFatura.CariHareket?.ForEach(x =>
            {
                if (x.islem_tipi != 3)
                {
                    x.borc = 0;
                    x.alacak = 0;
                }
            });

            var desValue = guncelFatura.CariHareket?.FirstOrDefault(x => x.odeme_tipi == 0);
            guncelFatura.CariHareket?.RemoveAll(x => x.odeme_tipi == 0);


            ralsarel_tbl_cari_hareket_v2 destahakkuk = new ralsarel_tbl_cari_hareket_v2();
            destahakkuk.tarih = DateTime.Now;
            destahakkuk.islem_tarihi = DateTime.Now;

            destahakkuk.islem_tipi = 2;
            decimal borcTutar = 0;
            if (guncelFatura.SatisFaturaBilgi.receteli)
            {
                borcTutar = (guncelFatura.SatisRecete.mua_kat_payi_elden + guncelFatura.SatisRecete.rec_kat_payi_elden);
                if (guncelFatura.SatisRecete.ilac_katilim_payi_elden != false)
                    borcTutar += guncelFatura.SatisRecete.hasta_katilim_payi;

                if (guncelFatura.SatisRecete.fiyat_farki_kuruma_yansit != true)
                    borcTutar += guncelFatura.SatisRecete.fiyat_farki;

                if (guncelFatura.hastaIndirimTutar < 0)
                {
                    ralsarel_tbl_cari_hareket_v2 destahakkuk2 = new ralsarel_tbl_cari_hareket_v2()
                    {
                        tarih = DateTime.Now,
                        islem_tarihi = DateTime.Now,
                        islem_tipi = 2,
                        odeme_tipi = 5,
                        aciklama = "Yuvarlama Farkı",
                        tutar = guncelFatura.hastaIndirimTutar,
                        borc = 0,
                        alacak = 0,
                        islem_id = guncelFatura.SatisFaturaBilgi.id,
                        cari_id = guncelFatura.SatisFaturaBilgi.cari_id
                    };
                    guncelFatura.CariHareket.Add(destahakkuk2);
                }
            }
            else
            {

                borcTutar = guncelFatura.SatisFaturaBilgi.hasta_payi;

                if (guncelFatura.SatisFaturaBilgi.receteli == false)
                {
                    ralsarel_tbl_cari_hareket_v2 checkSatisIndirim = guncelFatura.CariHareket.FirstOrDefault(x => x.odeme_tipi == 5);
                    if (checkSatisIndirim != null)
                    {
                        borcTutar += checkSatisIndirim.tutar;
                    }
                }
            }

            destahakkuk.borc = borcTutar;

            string hasta_cari_adi = guncelFatura.SatisFaturaBilgi.cari_id != guncelFatura.SatisFaturaBilgi.hasta_id ? CariHelper.CariAdSoyadById(guncelFatura.SatisFaturaBilgi.hasta_id) : "";
            destahakkuk.aciklama = "SATIŞ > " + (guncelFatura.SatisFaturaBilgi.receteli ? CariHelper.CariAdSoyadById(guncelFatura.SatisFaturaBilgi.hasta_id) : "") + " " + hasta_cari_adi + desValue?.aciklama;

            if (desValue != null && desValue.vade_tarihi != DateTime.MaxValue)
            {
                if (desValue.vade_tarihi != null)
                    destahakkuk.vade_tarihi = desValue.vade_tarihi;
            }

            if (guncelFatura.SatisFaturaBilgi.receteli && guncelFatura.SatisFaturaBilgi.medulali != true)
            {
                destahakkuk.borc = guncelFatura.SatisFaturaBilgi.hasta_payi;

                if (guncelFatura.SatisRecete.fiyat_farki_kuruma_yansit != true)
                    destahakkuk.borc += guncelFatura.SatisRecete.fiyat_farki;
            }
            destahakkuk.user_id = ((BusinessMessages.BaseBusinessRequest)guncelFatura).Header == null || ((BusinessMessages.BaseBusinessRequest)guncelFatura).Header.User == null || ((BusinessMessages.BaseBusinessRequest)guncelFatura).Header.User.UserId == 0 ? 0 : ((BusinessMessages.BaseBusinessRequest)guncelFatura).Header.User.UserId;
            if (guncelFatura.CariHareket == null)
                guncelFatura.CariHareket = new List<ralsarel_tbl_cari_hareket_v2>();
            destahakkuk.cari_id = desValue == null || desValue.cari_id == 0 ? guncelFatura.SatisFaturaBilgi.cari_id : desValue.cari_id;
            guncelFatura.CariHareket.Add(destahakkuk);

            if (guncelFatura.KasaAktifMi && RegHelper.KasaEkran == false)
            {
                    if (guncelFatura.SatisFaturaBilgi.receteli && guncelFatura.SatisRecete != null)
                    {
                            query = query + @"recete_kurum_id:=(SELECT kurum_id FROM ralsarel_tbl_satis_recete WHERE fatura_id= mevcut_fatura_id ORDER BY id LIMIT 1);" + "\n";
                            query = query + @"	IF recete_kurum_id !=(" + guncelFatura.SatisRecete.kurum_id.ToString() + @")  THEN" + "\n";
                            query = query + string.Format(@"		 UPDATE ralsarel_tbl_cari_hareket_v2 SET cari_id = {0}  where  islem_id=mevcut_fatura_id  AND islem_tipi = 2 and cari_id=recete_kurum_id ;" + "\n", guncelFatura.SatisRecete.kurum_id);
                            query = query + @"END IF;" + "\n";
                            query = query + @"UPDATE ralsarel_tbl_cari_hareket_v2 SET cari_id = (select cari_id from ralsarel_tbl_satis_fatura where id = mevcut_fatura_id) where cari_id in (select id from ralsarel_tbl_cari_hasta) and islem_id=mevcut_fatura_id  AND islem_tipi = 2;"+ "\n";
                    }
                    else
                    {
                        query = query + @"UPDATE ralsarel_tbl_cari_hareket_v2 SET cari_id = (select cari_id from ralsarel_tbl_satis_fatura where id = mevcut_fatura_id) where islem_id=mevcut_fatura_id  AND islem_tipi = 2;"+ "\n";
                    }


            }

            #endregion

            #region Kurum Cari Hareket Insert/Update
            if (guncelFatura.isMedulaUpdate || (guncelFatura.SatisFaturaBilgi.receteli && guncelFatura.SatisRecete != null && guncelFatura.SatisRecete.kurum_id > 0))
            {
                query += $"cari_hareket_id := (SELECT id FROM ralsarel_tbl_cari_hareket_v2 WHERE islem_id = mevcut_fatura_id AND islem_tipi = 2 AND cari_id = {guncelFatura.SatisRecete.kurum_id} ORDER BY id LIMIT 1);\n";
                query += "IF cari_hareket_id IS NULL OR cari_hareket_id <= 0 THEN\n";
                if (kurumCariHareket != null)
                {
                    kurumCariHareket.cari_id = guncelFatura.SatisRecete.kurum_id;
                    var eCariData = CommonCodeBuilderMethods.InsertItemParamaterGenerate(kurumCariHareket, "islem_id", "mevcut_fatura_id");
                    query += $"eklenen_kurum_cari_id = (SELECT fun_cari_hareket_insert({eCariData}));\n";
                }
                query += "ELSE\n";
                decimal kurumBorc = kurumCariHareket.borc + (guncelFatura.SatisRecete.fiyat_farki_kuruma_yansit ? guncelFatura.SatisRecete.fiyat_farki : 0);
                query += $"UPDATE ralsarel_tbl_cari_hareket_v2 SET borc = {kurumBorc.ToString().Replace(",", ".")} WHERE id = cari_hareket_id;\n";
                query += "END IF;\n";
            }
            #endregion

            #region Eski Hareketleri güncellenir HAsta
            if (guncelFatura.HastaCariHareketKaydet)
            {
                if (guncelFatura.isMedulaUpdate || guncelFatura.IsBrowserOperation != true)
                {

                    guncelFatura.CariHareket.ForEach(x => x.user_id = ((BusinessMessages.BaseBusinessRequest)guncelFatura).Header == null || ((BusinessMessages.BaseBusinessRequest)guncelFatura).Header.User == null || ((BusinessMessages.BaseBusinessRequest)guncelFatura).Header.User.UserId == 0 ? 0 : ((BusinessMessages.BaseBusinessRequest)guncelFatura).Header.User.UserId);

                    string odemeTipileri = $"{{{string.Join(",", guncelFatura.CariHareket.Select(x => x.odeme_tipi).Distinct())}}}";

                    #region Eski Cari Hareketlerini Sil

                    //FIX: Hangi hareketler db de silinecek ise temp altinda toplanmaktadir ve yeniden hareketler FOR EACH sekilden eklenmektedir.
                    query += "create temporary table tmp_cari_eski (cari_hareket_id integer, cari_id integer) on commit drop; " + Environment.NewLine;

                    if (guncelFatura.SatisFaturaBilgi.receteli)
                    {
                        // Recete+Medula ise veya sadece Receteli ise eski cari hareketler alınır
                        if (guncelFatura.SatisRecete.kurum_id > 0)
                        {
                            query = query + String.Format("insert into tmp_cari_eski(Select id,cari_id from ralsarel_tbl_cari_hareket_v2 where cari_id <> {0} and islem_id = {1} and odeme_tipi <> ALL ('{2}'::integer[]));", guncelFatura.SatisRecete.kurum_id, "mevcut_fatura_id", odemeTipileri) + Environment.NewLine;
                        }
                        else
                        {
                            query = query + String.Format("insert into tmp_cari_eski(Select id,cari_id from ralsarel_tbl_cari_hareket_v2 where islem_id = {0} and odeme_tipi <> ALL ('{1}'::integer[]));", "mevcut_fatura_id", odemeTipileri) + Environment.NewLine;
                        }
                    }
                    else
                    {
                        // Recete yok ve MEDULA yok ise eski cari hareketler alınır
                        query = query + String.Format("insert into tmp_cari_eski(Select id,cari_id from ralsarel_tbl_cari_hareket_v2 where islem_tipi = 2 and islem_id = {0} and odeme_tipi <> ALL ('{1}'::integer[]));", "mevcut_fatura_id", odemeTipileri) + Environment.NewLine;
                    }

                    #endregion

                    #region Yeni Cari Hareketleri Data Aktarılıyor Tek trip ile
                    foreach (var cRecord in guncelFatura.CariHareket.OrderBy(x => x.odeme_tipi))
                    {
                        string eCariHareket = CommonCodeBuilderMethods.InsertItemParamaterGenerate(cRecord, "islem_id", "mevcut_fatura_id");
                        eCariHareket += $",{guncelFatura.SatisRecete.kurum_id}";
                        query = query + $"PERFORM fun_cari_hasta_hareket_duzenle({eCariHareket});\n" + Environment.NewLine;
                    }
                    #endregion

                    #region Eski Hareketleri Otomatik Sil
                    //FIX: Performansı artirmak icin cari sonradan eklendi.
                    foreach (var gcsRecord in guncelFatura.CariHareket.GroupBy(hareket => new { hareket.odeme_tipi }).Select(gcs => new
                    {
                        OdemeTipi = gcs.Key.odeme_tipi,
                        VadeTarihleri = gcs.Select(x => x.vade_tarihi),
                        CekBanka = gcs.Select(x => x.cek_banka_id),
                        KrediKartiBanka = gcs.Select(x => x.kredi_karti_banka_id),
                        BankaPos = gcs.Select(x => x.banka_pos_id),
                        KrediKarti = gcs.Select(x => x.kredi_karti_id)
                    }))
                    {
                        String vTarihleri = $"ANY('{{{string.Join(",", gcsRecord.VadeTarihleri.Distinct())}}}'::date[])";
                        vTarihleri = vTarihleri.Replace("01-Jan-01 12:00:00 AM", "null");

                        String cekBankalari = $"ANY('{{{string.Join(",", gcsRecord.CekBanka.Distinct())}}}'::integer[])";
                        String kbBankalari = $"ANY('{{{string.Join(",", gcsRecord.KrediKartiBanka.Distinct())}}}'::integer[])";
                        String bPosIds = $"ANY('{{{string.Join(",", gcsRecord.BankaPos.Distinct())}}}'::integer[])";
                        String krKartiIds = $"ANY('{{{string.Join(",", gcsRecord.KrediKarti.Distinct())}}}'::integer[])";

                        if (gcsRecord.OdemeTipi == 1 // nakit icin -> mevcutların arasinda banka, kart bilgisi fark etmez
                            || gcsRecord.OdemeTipi == 2 // kk icin -> mevcutların arasinda banka pod, kart bilgisi fark etmez
                            || gcsRecord.OdemeTipi == 5) // İndirim icin -> mevcutların arasinda banka pod, kart bilgisi fark etmez
                        {
                            query = query + String.Format("insert into tmp_cari_eski(Select id,cari_id from ralsarel_tbl_cari_hareket_v2 where islem_id = {0} and islem_tipi = 2 and odeme_tipi  = {1} and (kredi_karti_banka_id <> {2} or banka_pos_id <> {3} or kredi_karti_id <> {4}) );", "mevcut_fatura_id", gcsRecord.OdemeTipi, kbBankalari, bPosIds, krKartiIds) + Environment.NewLine;
                        }
                        else
                        {
                            query = query + String.Format("insert into tmp_cari_eski(Select id,cari_id from ralsarel_tbl_cari_hareket_v2 where  islem_id = {0} and islem_tipi = 2  and odeme_tipi  = {1} and (vade_tarihi <> {2} or cek_banka_id <> {3} or kredi_karti_banka_id <> {4} or banka_pos_id <> {5} or kredi_karti_id <> {6}) ); ", "mevcut_fatura_id", gcsRecord.OdemeTipi, vTarihleri, cekBankalari, kbBankalari, bPosIds, krKartiIds) + Environment.NewLine;
                        }
                    }

                    query = query + String.Format("insert into tmp_cari_eski(Select id,cari_id from ralsarel_tbl_cari_hareket_v2 where  islem_id = {0} and islem_tipi = 2 and cari_id<>{1});\n", "mevcut_fatura_id", guncelFatura.SatisFaturaBilgi.cari_id);
                    #endregion

                    #region Temp Eski cari hareketleri cari silme icin ayra1lýyor
                    query += $"DELETE FROM tmp_cari_eski WHERE tmp_cari_eski.cari_hareket_id = eklenen_kurum_cari_id;\n";

                    if (guncelFatura.SatisFaturaBilgi.receteli)
                    {
                        query += $"DELETE FROM tmp_cari_eski WHERE tmp_cari_eski.cari_id = {guncelFatura.SatisRecete.kurum_id};\n";
                    }
                    #endregion

                    query = query + string.Format("Perform fun_cari_hasta_hareket_harici_hareketleri_sifirla({0}, {1});", "ARRAY(select eski.cari_hareket_id from tmp_cari_eski eski)", ((BusinessMessages.BaseBusinessRequest)guncelFatura).Header.User.UserId) + Environment.NewLine;
                }
            }
            #endregion

            if (guncelFatura.SatisFaturaBilgi.receteli && guncelFatura.SatisRecete != null)
            {
                string eReceteData = CommonCodeBuilderMethods.InsertItemParamaterGenerate(guncelFatura.SatisRecete, new List<string>() { "fatura_id" }, new List<object>() { "mevcut_fatura_id" });
                query += $"PERFORM fun_satis_recete_update({eReceteData});\n";
            }

            //Bayiden terminale veresiye tahsilati geliyor ise aktif false cekilmelidir.
            if (guncelFatura.IsBrowserOperation && guncelFatura.TerminalVeresiyeKaydi)
            {
                //Eğer kasa aktif ise aktif false çekilmelidir.
                if (guncelFatura.isMedulaUpdate)
                {
                    query += @"IF (SELECT COALESCE(value,'false') = 'true' FROM ralsarel_sys_settings_keyvalue WHERE key = 'kasa_aktif') THEN 
	" + $"UPDATE ralsarel_tbl_kasa_tahsilat SET aktif = false WHERE satis_fatura_id = {guncelFatura.SatisFaturaBilgi.id};\n";
                    query += @"END IF;";
                }
            }

            #region Kesilen Hareketlerin Eklenmesi
            if (guncelFatura.SatisKesilenFaturaBilgi != null)
            {
                var eKesilenFatura = CommonCodeBuilderMethods.InsertItemParamaterGenerate(guncelFatura.SatisKesilenFaturaBilgi, "islem_id", "mevcut_fatura_id");
                query += $"PERFORM fun_kesilen_fatura_insert_update({eKesilenFatura});\n";
            }
            #endregion

            query += $"PERFORM fun_satis_fatura_user_info_update(mevcut_fatura_id,{((((BusinessMessages.BaseBusinessRequest)guncelFatura).Header == null || ((BusinessMessages.BaseBusinessRequest)guncelFatura).Header.User == null || ((BusinessMessages.BaseBusinessRequest)guncelFatura).Header.User.UserId == 0) ? -1 : ((BusinessMessages.BaseBusinessRequest)guncelFatura).Header.User.UserId)});\n";
            query += $"UPDATE ralsarel_tbl_satis_fatura SET toplam_net_fiyat = (SELECT SUM(genel_iskonto_sonrasi_toplam_net_tutar) FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = {guncelFatura.SatisFaturaBilgi.id})" +
                $"WHERE id = {guncelFatura.SatisFaturaBilgi.id};" +
                $"UPDATE ralsarel_tbl_satis_fatura SET kdv_tutar = (toplam_brut_fiyat - toplam_net_fiyat) WHERE id = {guncelFatura.SatisFaturaBilgi.id};";
            #endregion

            query += "END $DOUPDATE$;\nSELECT * FROM karekod_degisiklik_bilgileri;";

            return query;
        }

        private static string EscapeSqlText(string value)
        {
            return value?.Replace("'", "''").Replace("\\", "'||chr(92)||'").Replace("$", "'||chr(36)||'");
        }

    }
}
