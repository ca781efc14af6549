using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Globalization;
using System.Linq;

namespace RALSAREL.Common.Helpers.CodeBuilders
{
    public static partial class CommandBuilderHelper
    {
        public static string GenerateFaturaUpdateSql(FaturaUpdateRequest cRequest)
        {
            string commandText = string.Empty;

            commandText += "DO $$\nDECLARE\n";
            String DdoEnd = "END $$;";

            commandText += "mevcut_fatura_id integer;\n";
            commandText += "mevcut_fatura_tutar numeric;\n";
            commandText += "mevcut_urun_id integer;\n";
            commandText += "mevcut_kalem_id integer;\n";
            commandText += "mevcut_qr_id integer;\n";
            commandText += "mevcut_manuel_qr_id integer;\n";
            commandText += "eklenen_miad_qr_id integer;\n";
            commandText += "silinecek_fatura_kalem_id integer;\n";
          


            commandText += "cari_hareket_islem_tipi integer;\n";
            commandText += "cari_hareket_id integer;\n";
            commandText += "BEGIN\n";

            commandText += "DROP TABLE IF EXISTS fatura_kalem_id_list;\nCREATE TEMP TABLE fatura_kalem_id_list\n(\n\tkalem_id integer\n)\nON COMMIT DROP;\n";
            commandText += "DROP TABLE IF EXISTS eklenen_qr_kodlar;\nCREATE TEMP TABLE eklenen_qr_kodlar\n(\n\tqr_id integer\n)\nON COMMIT DROP;\n";
            commandText += "DROP TABLE IF EXISTS silinmis_kalemler;\nCREATE TEMP TABLE silinmis_kalemler\n(\n\tkalem_id integer\n)\nON COMMIT DROP;\n";
            commandText += "DROP TABLE IF EXISTS mevcut_miad_seri_no;\nCREATE TEMP TABLE mevcut_miad_seri_no\n(\n\tseri_no character varying\n)\nON COMMIT DROP;\n";
            commandText += "DROP TABLE IF EXISTS stokta_bulunmayan_qr_kodlar;\nCREATE TEMP TABLE stokta_bulunmayan_qr_kodlar (LIKE ralsarel_tbl_qr_kod);\n";
            commandText += "DROP TABLE IF EXISTS vade_hareketler_eklenen;\nCREATE TEMP TABLE vade_hareketler_eklenen (hareket_id integer);\n";

            commandText += String.Format("cari_hareket_islem_tipi := {0};\n", 1);


            string mevcutKalemIdInsertString = "mevcut_kalem_id := (SELECT fun_fatura_kalem_insert({0}));\n";
            string mevcutQRCodesInsertOrUpdateString = "mevcut_qr_id := (SELECT fun_qr_kod_update_or_insert({0},'{1}',to_date('{2}','DD/MM/YYYY'),'{3}','{4}',{5},mevcut_kalem_id));\n";

            if (cRequest.FaturaBilgi.fatura_id != 0 && cRequest.FaturaBilgi.fatura_id > 0)
            {
                commandText += string.Format("mevcut_fatura_id := {0};\n", cRequest.FaturaBilgi.fatura_id);
            }
            else
            {
                commandText += string.Format("mevcut_fatura_id := (SELECT fatura_id FROM ralsarel_tbl_fatura WHERE (fatura_no = '{0}' OR irsaliye_no = '{1}') AND cari_id = {2} AND islem_tipi = {3} AND DATE_PART('year', fatura_tarih) = {4} LIMIT 1);\n", EscapeSqlText(cRequest.FaturaBilgi.fatura_no), EscapeSqlText(cRequest.FaturaBilgi.irsaliye_no), cRequest.FaturaBilgi.cari_id, cRequest.FaturaBilgi.islem_tipi, cRequest.FaturaBilgi.fatura_tarih.Year.ToString());
            }

            commandText += "IF NOT EXISTS (select fatura_id from ralsarel_tbl_fatura where fatura_id=mevcut_fatura_id for update ) THEN \n\t";
            commandText += "RAISE EXCEPTION 'FIDNF';\n";
            commandText += "END IF; \n\t";
            commandText += "IF NOT EXISTS (select fatura_id from ralsarel_tbl_fatura_kalem where fatura_id=mevcut_fatura_id for update ) THEN \n\t";
            commandText += "RAISE EXCEPTION 'FIDNF';\n";
            commandText += "END IF; \n\t";



            commandText += "INSERT INTO stokta_bulunmayan_qr_kodlar (SELECT * FROM fun_kaldirilamayacak_qr_kodlari_getir(mevcut_fatura_id));\n";

            string deleteFromStokta = "DELETE FROM stokta_bulunmayan_qr_kodlar WHERE global_ticaret_numarasi = '{0}' AND seri_numarasi = '{1}';\n";
            foreach (var item in cRequest.FaturaKalemler.SelectMany(x => x.QRCodes).ToList())
            {
                commandText += string.Format(deleteFromStokta, EscapeSqlText(item.global_ticaret_numarasi), EscapeSqlText(item.seri_numarasi));
            }

            commandText += "INSERT INTO kaldirilamayan_qr_kodlar (SELECT qr_code_id, 0 as hata_durum, 0 as qr_kod_tipi, karekod_durum as qr_kod_ek_bilgi, satis_fatura_kalem_id as qr_kod_son_yer_id, mevcut_fatura_id as fatura_id FROM stokta_bulunmayan_qr_kodlar);\n";


            string Q1 = CommonCodeBuilderMethods.InsertItemParamaterGenerate(cRequest.FaturaBilgi, "fatura_id", "mevcut_fatura_id");
            commandText += string.Format("PERFORM fun_fatura_update({0});\n", Q1);
            commandText += "mevcut_fatura_tutar := (SELECT toplam_brut_fiyat FROM ralsarel_tbl_fatura WHERE fatura_id = mevcut_fatura_id);\n";
            commandText += "IF (SELECT COUNT(*) FROM kaldirilamayan_qr_kodlar WHERE fatura_id = mevcut_fatura_id) <= 0 THEN\n";
            foreach (FaturaKalemler kalem in cRequest.FaturaKalemler)
            {
                commandText += string.Format("mevcut_urun_id := {0};\n", kalem.KalemBilgi.urun_id);

                commandText += "silinecek_fatura_kalem_id := (SELECT fatura_kalem_id FROM ralsarel_tbl_fatura_kalem WHERE fatura_id = mevcut_fatura_id AND urun_id = mevcut_urun_id AND fatura_kalem_id NOT IN (SELECT kalem_id FROM fatura_kalem_id_list) LIMIT 1);\n";
                commandText += "IF silinecek_fatura_kalem_id IS NOT NULL THEN INSERT INTO silinmis_kalemler (kalem_id) VALUES (silinecek_fatura_kalem_id); END IF;\n";
                commandText += "PERFORM fun_fatura_kalem_delete(silinecek_fatura_kalem_id);\n";


                string Q2 = CommonCodeBuilderMethods.InsertItemParamaterGenerate(kalem.KalemBilgi, "fatura_id", "mevcut_fatura_id");
                string mevcutKalemIdInsertStringFinal = string.Format(mevcutKalemIdInsertString, Q2);
                commandText += mevcutKalemIdInsertStringFinal;

                commandText += "INSERT INTO fatura_kalem_id_list (kalem_id) VALUES (mevcut_kalem_id);\n";

                commandText += string.Format("PERFORM fun_mustahzar_depocu_fiyat_ayarla({0});\n", kalem.KalemBilgi.urun_id);

                if (kalem.QRCodes != null && kalem.QRCodes.Count > 0)
                {
                    foreach (ralsarel_tbl_qr_kod qrItem in kalem.QRCodes)
                    {
                        commandText += string.Format(
                            mevcutQRCodesInsertOrUpdateString,
                            qrItem.qr_code_id,
                            EscapeSqlText(qrItem.global_ticaret_numarasi),
                            qrItem.miad.ToString("dd/MM/yyy"),
                            EscapeSqlText(qrItem.parti_numarasi),
                            EscapeSqlText(qrItem.seri_numarasi),
                            qrItem.karekod_durum);


                        commandText += "INSERT INTO eklenen_qr_kodlar (qr_id) VALUES (mevcut_qr_id);\n";

                    }
                }
            }
            commandText += GetUpdateFaturaLog(cRequest);

            commandText += "PERFORM fun_fatura_kalem_delete(array(SELECT fatura_kalem_id FROM ralsarel_tbl_fatura_kalem WHERE fatura_id = mevcut_fatura_id AND fatura_kalem_id NOT IN (SELECT kalem_id FROM fatura_kalem_id_list)));\n";
            commandText += "INSERT INTO kaldirilamayan_qr_kodlar (SELECT qr_code_id as qr_code_id,1 as qr_hata_durum, 0 as  qr_kod_tipi, 0 as qr_kod_ek_bilgi, alis_fatura_kalem_id as qr_kod_son_yer_id, mevcut_fatura_id as fatura_id FROM ralsarel_tbl_qr_kod WHERE alis_fatura_kalem_id IN (SELECT kalem_id FROM silinmis_kalemler));\n";

            commandText += "PERFORM fun_qr_satis_kontrol_et(mevcut_kalem_id);\n";
            commandText += "DELETE FROM ralsarel_tbl_cari_hareket_v2 WHERE islem_id = mevcut_fatura_id AND islem_tipi = cari_hareket_islem_tipi AND cari_hareket_islem_tipi <> 3 AND cari_hareket_islem_tipi <> -2;\n";
            foreach (var vItem in cRequest.VadeList)
            {
                string setInsertString = "cari_hareket_id := (SELECT fun_cari_hareket_insert({0}));\n";
                string Q3 = CommonCodeBuilderMethods.InsertItemParamaterGenerate(vItem, "islem_id", "mevcut_fatura_id");
                string mevcutCariHareketInsert = string.Format(setInsertString, Q3);
                commandText += mevcutCariHareketInsert;
            }
            commandText += "END IF;\n";
            commandText += DdoEnd;
            return commandText;
        }
        public static string GenerateAlimIadeFaturaUpdateSql(FaturaUpdateRequest cRequest)
        {
            string commandText = string.Empty;
            commandText += "DO $$\nDECLARE\n";
            String DdoEnd = "END $$;";

            commandText += "mevcut_fatura_id integer;\n";
            commandText += "mevcut_fatura_tutar numeric;\n";
            commandText += "mevcut_urun_id integer;\n";
            commandText += "mevcut_kalem_id integer;\n";
            commandText += "mevcut_qr_id integer;\n";
            commandText += "eklenen_miad_qr_id integer;\n";
            commandText += "silinecek_fatura_kalem_id integer;\n";

     

            commandText += "cari_hareket_islem_tipi integer;\n";
            commandText += "cari_hareket_id integer;\n";
            commandText += "s_kontrol sayim_kontrol;\n";
            commandText +=  "sayim_bilgi_id integer;\n";
            commandText += "silinecek_karekod_id integer;\n";

            commandText += "BEGIN\n";

            commandText += "DROP TABLE IF EXISTS fatura_kalem_id_list;\nCREATE TEMP TABLE fatura_kalem_id_list\n(\n\tkalem_id integer\n)\nON COMMIT DROP;\n";
           
            commandText += "DROP TABLE IF EXISTS silinmis_kalemler;\nCREATE TEMP TABLE silinmis_kalemler\n(\n\tkalem_id integer\n)\nON COMMIT DROP;\n";
            commandText += "DROP TABLE IF EXISTS mevcut_miad_seri_no;\nCREATE TEMP TABLE mevcut_miad_seri_no\n(\n\tseri_no character varying\n)\nON COMMIT DROP;\n";
            commandText += "DROP TABLE IF EXISTS mevcut_fatura_qr_kodlar;\nCREATE TEMP TABLE mevcut_fatura_qr_kodlar (LIKE ralsarel_tbl_qr_kod)\nON COMMIT DROP;\n";
            commandText += "DROP TABLE IF EXISTS eklenen_qr_kodlar;\nCREATE TEMP TABLE eklenen_qr_kodlar(LIKE ralsarel_tbl_qr_kod)\nON COMMIT DROP;\n";
            commandText += "DROP TABLE IF EXISTS qr_code_bilgi;\nCREATE TEMP TABLE qr_code_bilgi(LIKE ralsarel_tbl_qr_kod)\nON COMMIT DROP;\n";
            commandText += "DROP TABLE IF EXISTS vade_hareketler_eklenen;\nCREATE TEMP TABLE vade_hareketler_eklenen (hareket_id integer);\n";

            commandText += String.Format("cari_hareket_islem_tipi := {0};\n", 1);


            string mevcutKalemIdInsertString = "mevcut_kalem_id := (SELECT fun_fatura_kalem_insert({0}));\n";
            string mevcutQRCodesInsertOrUpdateString = "mevcut_qr_id := (SELECT fun_qr_kod_iade_update_or_insert({0},'{1}',to_date('{2}','yyyy-MM-dd'),'{3}','{4}',{5},mevcut_kalem_id));\n";

            if (cRequest.FaturaBilgi.fatura_id > 0)
            {
                commandText += string.Format("mevcut_fatura_id := {0};\n", cRequest.FaturaBilgi.fatura_id);
            }
            else
            {
                commandText += string.Format("mevcut_fatura_id := (SELECT fatura_id FROM ralsarel_tbl_fatura WHERE (fatura_no = '{0}' OR irsaliye_no = '{1}') AND cari_id = {2} AND islem_tipi = {3} AND DATE_PART('year', fatura_tarih) = {4} LIMIT 1);\n", EscapeSqlText(cRequest.FaturaBilgi.fatura_no), EscapeSqlText(cRequest.FaturaBilgi.irsaliye_no), cRequest.FaturaBilgi.cari_id, cRequest.FaturaBilgi.islem_tipi, cRequest.FaturaBilgi.fatura_tarih.Year.ToString());
            }

            commandText += "IF NOT EXISTS (select fatura_id from ralsarel_tbl_fatura where fatura_id=mevcut_fatura_id for update ) THEN \n\t";
            commandText += "RAISE EXCEPTION 'FIDNF';\n";
            commandText += "END IF; \n\t";
            commandText += "IF NOT EXISTS (select fatura_id from ralsarel_tbl_fatura_kalem where fatura_id=mevcut_fatura_id for update ) THEN \n\t";
            commandText += "RAISE EXCEPTION 'FIDNF';\n";
            commandText += "END IF; \n\t";
            commandText += "INSERT INTO mevcut_fatura_qr_kodlar (SELECT * FROM ralsarel_tbl_qr_kod WHERE alim_iade_kalem_id IN \n" +
                "(SELECT fatura_kalem_id FROM ralsarel_tbl_fatura_kalem WHERE fatura_id = mevcut_fatura_id));\n";
            string Q1 = CommonCodeBuilderMethods.InsertItemParamaterGenerate(cRequest.FaturaBilgi, "fatura_id", "mevcut_fatura_id");
            commandText += string.Format("PERFORM fun_fatura_update({0});\n", Q1);
            commandText += "mevcut_fatura_tutar := (SELECT toplam_brut_fiyat FROM ralsarel_tbl_fatura WHERE fatura_id = mevcut_fatura_id);\n";

            foreach (FaturaKalemler kalem in cRequest.FaturaKalemler)
            {
                kalem.KalemBilgi.iade_kalem = true;
                commandText += string.Format("mevcut_urun_id := {0};\n", kalem.KalemBilgi.urun_id);

                commandText += "silinecek_fatura_kalem_id := (SELECT fatura_kalem_id FROM ralsarel_tbl_fatura_kalem WHERE fatura_id = mevcut_fatura_id AND urun_id = mevcut_urun_id AND fatura_kalem_id NOT IN (SELECT kalem_id FROM fatura_kalem_id_list) LIMIT 1);\n";
                commandText += "IF silinecek_fatura_kalem_id IS NOT NULL THEN INSERT INTO silinmis_kalemler (kalem_id) VALUES (silinecek_fatura_kalem_id); END IF;\n";

                string Q2 = CommonCodeBuilderMethods.InsertItemParamaterGenerate(kalem.KalemBilgi, "fatura_id", "mevcut_fatura_id");
                string mevcutKalemIdInsertStringFinal = string.Format(mevcutKalemIdInsertString, Q2);
                commandText += mevcutKalemIdInsertStringFinal;

                commandText += "INSERT INTO fatura_kalem_id_list (kalem_id) VALUES (mevcut_kalem_id);\n";

                commandText += string.Format("PERFORM fun_mustahzar_depocu_fiyat_ayarla({0});\n", kalem.KalemBilgi.urun_id);

                if (kalem.QRCodes != null && kalem.QRCodes.Count > 0)
                {
                    foreach (ralsarel_tbl_qr_kod qrItem in kalem.QRCodes)
                    {

                        commandText += string.Format(
                            mevcutQRCodesInsertOrUpdateString,
                            qrItem.qr_code_id,
                            EscapeSqlText(qrItem.global_ticaret_numarasi),
                            qrItem.miad.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                            EscapeSqlText(qrItem.parti_numarasi),
                            EscapeSqlText(qrItem.seri_numarasi),
                            qrItem.karekod_durum);
                        commandText += "IF (SELECT COUNT(*) FROM mevcut_fatura_qr_kodlar WHERE qr_code_id =mevcut_qr_id) > 0 THEN \n";
                        commandText += "DELETE FROM mevcut_fatura_qr_kodlar WHERE qr_code_id = mevcut_qr_id;\n";
                        commandText += "ELSE\nINSERT INTO eklenen_qr_kodlar (SELECT * FROM ralsarel_tbl_qr_kod WHERE qr_code_id = mevcut_qr_id);\nEND IF;\n";

                    }
                }
                commandText += "PERFORM fun_fatura_kalem_delete(silinecek_fatura_kalem_id);\n";
            }
            commandText += GetUpdateFaturaLog(cRequest);

            commandText += "PERFORM fun_fatura_kalem_delete(array(SELECT fatura_kalem_id FROM ralsarel_tbl_fatura_kalem WHERE fatura_id = mevcut_fatura_id AND fatura_kalem_id NOT IN (SELECT kalem_id FROM fatura_kalem_id_list)));\n";
            commandText += "UPDATE mevcut_fatura_qr_kodlar SET karekod_durum = -1;\n";
            commandText += "UPDATE eklenen_qr_kodlar SET karekod_durum = 1;\n";
            commandText += "INSERT INTO qr_code_bilgi (SELECT * FROM mevcut_fatura_qr_kodlar);\n";
            commandText += "INSERT INTO qr_code_bilgi (SELECT * FROM eklenen_qr_kodlar);\n";
            commandText += "UPDATE ralsarel_tbl_qr_kod SET alis_bildirimi = false, alim_iade_kalem_id = 0, alim_iade_bildirimi = false, stokta_mi = true, bulundugu_yer = 1 WHERE qr_code_id IN (SELECT qr_code_id FROM mevcut_fatura_qr_kodlar);\n";
            //Alış iade faturası kapatıldığında yada düzenlendiğinde alıştan iadesi yapılan kareokdlar stoğa çıkıyor bu qr kodlar için eğer sayım oturumu varsa ve secilen urun sayimda varsa sayim içerisine ekleme yapılıyor
            commandText += "s_kontrol = (SELECT fun_sayim_durum_getir((SELECT fatura_tarih FROM ralsarel_tbl_fatura WHERE fatura_id = mevcut_fatura_id)));\n";
            commandText += "IF s_kontrol.sayim_duzenleme_yap AND (SELECT COUNT(*) FROM mevcut_fatura_qr_kodlar) > 0 THEN\n";
            commandText += "\tFOREACH silinecek_karekod_id IN ARRAY (SELECT array_agg(qr_code_id)  FROM mevcut_fatura_qr_kodlar) LOOP\n";
            commandText += "\t\tmevcut_urun_id := (SELECT urun_id FROM ralsarel_tbl_qr_kod WHERE qr_code_id = silinecek_karekod_id);\n";
            commandText += "\t\tsayim_bilgi_id := (SELECT id FROM ralsarel_tbl_sayim_urun_bilgi WHERE urun_id = mevcut_urun_id LIMIT 1);\n";
            commandText += "\t\tIF sayim_bilgi_id IS NOT NULL AND sayim_bilgi_id > 0 THEN\n";
            commandText += "\t\t\tPERFORM fun_sayim_sayim_karekod_bilgi_insert_qr_id(mevcut_urun_id,sayim_bilgi_id,silinecek_karekod_id,0,0);\n";
            commandText += "\t\tEND IF;";
            commandText += "\tEND LOOP;\n";
            commandText += "END IF;\n";
            //Alış iade faturası kapatıldığında yada düzenlendiğinde alıştan iadesi yapılan kareokdlar stoğa çıkıyor bu qr kodlar için eğer sayım oturumu varsa ve secilen urun sayimda varsa sayim içerisine ekleme yapılıyor

            commandText += "DELETE FROM ralsarel_tbl_cari_hareket_v2 WHERE islem_id = mevcut_fatura_id AND islem_tipi = cari_hareket_islem_tipi AND cari_hareket_islem_tipi <> 3 AND cari_hareket_islem_tipi <> -2;\n";
            foreach (var vItem in cRequest.VadeList)
            {
                string setInsertString = "cari_hareket_id := (SELECT fun_cari_hareket_insert({0}));\n";
                string Q3 = CommonCodeBuilderMethods.InsertItemParamaterGenerate(vItem, "islem_id", "mevcut_fatura_id");
                string mevcutCariHareketInsert = string.Format(setInsertString, Q3);
                commandText += mevcutCariHareketInsert;
                commandText += "INSERT INTO vade_hareketler_eklenen VALUES (cari_hareket_id);\n";
            }
            commandText += "DELETE FROM ralsarel_tbl_cari_hareket_v2 WHERE islem_id = mevcut_fatura_id AND cari_hareket_islem_tipi<> 3 AND cari_hareket_islem_tipi<> -2 AND islem_tipi = cari_hareket_islem_tipi AND id NOT IN (SELECT hareket_id FROM vade_hareketler_eklenen);\n";
            commandText += ( DdoEnd + "\nSELECT * FROM qr_code_bilgi;");
            return commandText;
        }

        public static string GetInsertFaturaLog(FaturaInsertRequest cRequest)
        {
            string command = "INSERT INTO ralsarel_tbl_user_log (user_id,log_date,operation_type,target_id,transaction_name,aciklama,log_time,computer_name) VALUES ({0},to_date('{1}','yyyy-MM-dd'),{2},{3},'{4}',{5},'{6}','{7}');\n";
            string Middle = String.Empty;
            string computerName = string.Empty;
            try
            {
                computerName = Environment.MachineName;
                Middle += string.Format("'{0} |", computerName);
            }
            catch (Exception)
            {

            }

            if (string.IsNullOrEmpty(Middle))
            {
                Middle = "'";
            }


            switch (cRequest.FaturaBilgi.islem_tipi)
            {
                case 1:
                    Middle += "Alış ";
                    break;
                case 4:
                    Middle += "Alış İade ";
                    break;
            }

            if (cRequest.FaturaBilgi.fatura_tipi == 0)
                Middle += "Faturası Ekleme";
            else if (cRequest.FaturaBilgi.fatura_tipi == 2)
                Middle += "İrsaliyesi Ekleme";
            else if (cRequest.FaturaBilgi.fatura_tipi == 1)
                Middle += "İrsaliyeli Faturası Ekleme";

            if (cRequest.ManuelFaturaTarihi)
                Middle += ".Bu Faturanın tarihi kullanıcı tarafından manuel olarak girilmiştir.";
            Middle += $" No: {EscapeSqlText(cRequest.FaturaBilgi.fatura_no)}";
            Middle += $" Tutar: {cRequest.FaturaBilgi.toplam_brut_fiyat.ToString()}{(cRequest.EFaturaAktarimi ? "  E-Fatura aktarımı, Cari: '" : " Cari: '")}";
            Middle += $" || (SELECT carikisaadi FROM ralsarel_view_cari WHERE id = {cRequest.FaturaBilgi.cari_id})";

            if (cRequest.Header == null)
                cRequest.Header = new BusinessRequestHeader(){User = new Common.Objects.SystemTypes.RALSARELUser(){UserId = 1}};


            return string.Format(command, cRequest.Header.User.UserId, DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), 1, "faturaId", "FaturaInsertTransaction", Middle, DateTime.Now.ToShortTimeString(), computerName);
        }

        public static string GetUpdateFaturaLog(FaturaUpdateRequest cRequest)
        {
            string command = "INSERT INTO ralsarel_tbl_user_log (user_id,log_date,operation_type,target_id,transaction_name,aciklama,log_time,computer_name) VALUES ({0},to_date('{1}','yyyy-MM-dd'),{2},{3},'{4}',{5},'{6}','{7}');\n";
            string Middle = string.Empty;
            string computerName = Environment.MachineName;

            switch (cRequest.FaturaBilgi.islem_tipi)
            {
                case 1:
                    Middle += "'Alış ";
                    break;
                case 4:
                    Middle += "'Alış İade ";
                    break;
            }

            if (cRequest.FaturaBilgi.fatura_tipi == 0)
                Middle += "Faturası Güncelleme";
            else if (cRequest.FaturaBilgi.fatura_tipi == 2)
                Middle += "İrsaliyesi Güncelleme";
            else if (cRequest.FaturaBilgi.fatura_tipi == 1)
                Middle += "İrsaliyeli Faturası Güncelleme";


            Middle += $" No: {EscapeSqlText(cRequest.FaturaBilgi.fatura_no)}";
            Middle += $" Eski Tutar: '|| mevcut_fatura_tutar ||'";
            Middle += $" Yeni Tutar: {cRequest.FaturaBilgi.toplam_brut_fiyat.ToString()}{(cRequest.EFaturaAktarimi ? "  E-Fatura aktarımı, Cari: '" : " Cari: '")}";
            Middle += $" || (SELECT carikisaadi FROM ralsarel_view_cari WHERE id = {cRequest.FaturaBilgi.cari_id})";

            if (cRequest.Header == null)
                cRequest.Header = new BusinessRequestHeader() { User = new Common.Objects.SystemTypes.RALSARELUser() { UserId = 1 } };

            return string.Format(command, cRequest.Header.User.UserId, DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), 2, "mevcut_fatura_id", "FaturaUpdateTransaction", Middle, DateTime.Now.ToShortTimeString(), computerName);
        }

        public static string GetKarekodZorunlulukUpdateCommand(FaturaInsertRequest fRequest)
        {
            return KarekodZorunlulukKomutOlustur(fRequest.Kalemler.Where(z => z.QRCodes != null && z.QRCodes.Count > 0).Select(x => x.KalemBilgi).Select(ex => ex.urun_id).Distinct().ToList());
        }

        public static string GetKarekodZorunlulukUpdateCommand(TopluFaturaInsertRequest fRequest)
        {
            return KarekodZorunlulukKomutOlustur(fRequest.FaturaListesi.SelectMany(x => x.Kalemler).Where(y => y.QRCodes != null && y.QRCodes.Count > 0).Select(x => x.KalemBilgi).Select(ex => ex.urun_id).Distinct().ToList());
        }

        private static string EscapeSqlText(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''").Replace("$", "'||chr(36)||'");
        }


    }


}
