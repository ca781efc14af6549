using RALSAREL.Common.BusinessMessages.Common;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.BusinessMessages.Ticari;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Commercial;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Entegration.RXWSEntegration;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Common.Helpers.CodeBuilders
{
    public static partial class CommandBuilderHelper
    {
        private static string EscapeSqlLiteral(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        private static string NewDollarQuoteTag()
        {
            var bytes = new byte[16];
            using (var rng = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }
            return "$q" + BitConverter.ToString(bytes).Replace("-", "") + "$";
        }

        public static string GenerateMedulaQrFaturaTipiDuzenlemeSql(MedulaReceteFaturaTuruQrUpdateRequest mRequest)
        {
            string sqlconnection = string.Empty;
            string bodyTag = NewDollarQuoteTag();

            sqlconnection += "DO " + bodyTag + "\n";
            sqlconnection += "DECLARE _satis_fatura_id integer;_qr_item ralsarel_tbl_qr_kod;_satis_kalem_id integer;_qr_code_id integer;_urun_id integer;\n";
            sqlconnection += "BEGIN\n";


            sqlconnection += "DROP TABLE IF EXISTS recete_karekod_list;\n";
            sqlconnection += "CREATE TEMP TABLE recete_karekod_list\n";
            sqlconnection += "(\n\tLIKE ralsarel_tbl_qr_kod\n)\n";
            sqlconnection += "ON COMMIT DROP;\n";


            sqlconnection += string.Format("_satis_fatura_id = (SELECT fatura_id FROM ralsarel_tbl_satis_recete WHERE islem_no like '%{0}%');\n", EscapeSqlLiteral(mRequest.SatisItem.SatisRecete.islem_no));

            sqlconnection += "IF _satis_fatura_id IS NOT NULL AND _satis_fatura_id > 0 THEN\n";
            sqlconnection += string.Format("\tUPDATE ralsarel_tbl_satis_recete SET medula_fatura_tipi = '{0}' WHERE fatura_id = _satis_fatura_id;\n", EscapeSqlLiteral(mRequest.SatisItem.SatisRecete.medula_fatura_tipi));

            if (mRequest.SatisItem.SatisKalemler != null)
            {
                var _qr_list = mRequest.SatisItem.SatisKalemler.SelectMany(x => x.QrCodeList).Select(ex => ex).ToList();

                if (_qr_list != null && _qr_list.Count > 0)
                {
                    foreach (var item in _qr_list)
                    {
                        sqlconnection += string.Format("\tINSERT INTO recete_karekod_list (global_ticaret_numarasi,seri_numarasi,qr_code_id,miad,parti_numarasi) VALUES ('{0}','{1}',1,now()::date,'');\n", EscapeSqlLiteral(item.global_ticaret_numarasi), EscapeSqlLiteral(item.seri_numarasi));

                    }
                }
            }

            sqlconnection += "\tIF (SELECT COUNT(*) FROM recete_karekod_list) > 0 THEN \n";

            sqlconnection += "\t\tFOR _qr_item IN (SELECT * FROM recete_karekod_list WHERE seri_numarasi NOT IN (SELECT seri_numarasi FROM ralsarel_tbl_qr_kod WHERE satis_fatura_kalem_id IN (SELECT id FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = _satis_fatura_id))) LOOP\n";

            sqlconnection += "\t\t\t_urun_id = (SELECT fun_urunid_from_barcod(_qr_item.global_ticaret_numarasi));\n";
            sqlconnection += "\t\t\t_satis_kalem_id = (SELECT id FROM ralsarel_tbl_satis_fatura_kalem WHERE urun_id = _urun_id AND satis_fatura_id = _satis_fatura_id);\n";
            sqlconnection += "\t\t\t_qr_code_id = (SELECT qr_code_id FROM ralsarel_tbl_qr_kod WHERE seri_numarasi = _qr_item.seri_numarasi AND global_ticaret_numarasi = _qr_item.global_ticaret_numarasi limit 1);\n";

            sqlconnection += "\t\t\tUPDATE ralsarel_tbl_qr_kod SET bulundugu_yer = 2, stokta_mi = false, satis_fatura_kalem_id = _satis_kalem_id WHERE qr_code_id = _qr_code_id;\n";
            sqlconnection += "\t\t\tUPDATE ralsarel_tbl_emanet SET kapandi = true WHERE qr_code_id = _qr_code_id;\n";



            sqlconnection += "\t\tEND LOOP;\n\tEND IF;";

            sqlconnection += "\tIF (SELECT COUNT(*) FROM recete_karekod_list) > 0 AND  (SELECT COUNT(*) FROM ralsarel_tbl_qr_kod WHERE satis_fatura_kalem_id IN (SELECT id FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = _satis_fatura_id))> 0 THEN \n";
            sqlconnection += "\t\tFOR _qr_item IN (SELECT * FROM ralsarel_tbl_qr_kod WHERE satis_fatura_kalem_id IN (SELECT id FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = _satis_fatura_id) AND seri_numarasi NOT IN (SELECT seri_numarasi FROM recete_karekod_list)) LOOP\n";

            sqlconnection += "\t\t\t_qr_code_id = (SELECT qr_code_id FROM ralsarel_tbl_qr_kod WHERE seri_numarasi = _qr_item.seri_numarasi AND global_ticaret_numarasi = _qr_item.global_ticaret_numarasi limit 1);\n";


            sqlconnection += "\t\t\tUPDATE ralsarel_tbl_qr_kod SET bulundugu_yer = 1, stokta_mi = true, satis_fatura_kalem_id = 0 WHERE qr_code_id = _qr_code_id;\n";
            sqlconnection += "\t\t\tUPDATE ralsarel_tbl_emanet SET kapandi = false WHERE qr_code_id = _qr_code_id;\n";


            sqlconnection += "\t\tEND LOOP;\n";

            sqlconnection += "\tEND IF;\n";



            string sqlconnectionBottom = "\nEND IF;\n";
            sqlconnectionBottom += "END " + bodyTag + ";";

            sqlconnection = sqlconnection + sqlconnectionBottom;

            return sqlconnection;
        }

        public static string GenerateMedulaDuzenlemeSql(List<ralsarel_tbl_qr_kod> qKodList, ralsarel_tbl_satis_recete guncellemeRecete)
        {
            string sqlconnection = string.Empty;
            if (guncellemeRecete.kurum_id != 0)
            {
                sqlconnection += string.Format(
                    "UPDATE ralsarel_tbl_satis_recete SET islem_tarihi = to_date('{0}','yyyy-MM-dd'), recete_tarihi = to_date('{1}','yyyy-MM-dd'), medula_fatura_tipi = '{2}',kurum_id = '{4}' WHERE id = {3};\n",
                    guncellemeRecete.islem_tarihi.ToString("yyyy-MM-dd"), guncellemeRecete.recete_tarihi.ToString("yyyy-MM-dd"), EscapeSqlLiteral(guncellemeRecete.medula_fatura_tipi), guncellemeRecete.id, EscapeSqlLiteral(guncellemeRecete.kurum_id));

            }
            else
            {
                sqlconnection += string.Format(
                    "UPDATE ralsarel_tbl_satis_recete SET islem_tarihi = to_date('{0}','yyyy-MM-dd'), recete_tarihi = to_date('{1}','yyyy-MM-dd'), medula_fatura_tipi = '{2}' WHERE id = {3};\n",
                    guncellemeRecete.islem_tarihi.ToString("yyyy-MM-dd"), guncellemeRecete.recete_tarihi.ToString("yyyy-MM-dd"), EscapeSqlLiteral(guncellemeRecete.medula_fatura_tipi), guncellemeRecete.id);
            }
            sqlconnection += string.Format(
                "UPDATE ralsarel_tbl_emanet SET kapandi = false WHERE qr_code_id IN \n\t(SELECT qr_code_id FROM ralsarel_tbl_qr_kod  WHERE satis_fatura_kalem_id IN \n\t(SELECT id FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = {0}));\n",
                guncellemeRecete.fatura_id);

            sqlconnection += string.Format(
                "UPDATE ralsarel_tbl_qr_kod SET karekod_durum = 1, satis_fatura_kalem_id = 0, stokta_mi = false, bulundugu_yer = 3 WHERE qr_code_id IN\n\t(SELECT qr_code_id FROM ralsarel_tbl_qr_kod  WHERE satis_fatura_kalem_id IN\n\t(SELECT id FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = {0} AND emanet_id > 0));\n",
                guncellemeRecete.fatura_id);
            sqlconnection += string.Format(
               "UPDATE ralsarel_tbl_qr_kod SET satis_fatura_kalem_id = 0, bulundugu_yer = 1, stokta_mi = true WHERE qr_code_id IN\n\t(SELECT qr_code_id FROM ralsarel_tbl_qr_kod  WHERE satis_fatura_kalem_id IN\n\t(SELECT id FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = {0} AND emanet_id = 0));\n",
               guncellemeRecete.fatura_id);

            var _distinct_urunid_list = qKodList.Select(ex => ex.urun_id).Distinct().ToList();

            foreach (var urunId in _distinct_urunid_list)
            {
                var _select_qr_list = qKodList.Where(ex => ex.urun_id == urunId).ToList();

                if (_select_qr_list != null && _select_qr_list.Count >= 0)
                {
                    foreach (var qr_item in _select_qr_list)
                    {
                        sqlconnection += string.Format("SELECT fun_satilan_qr_code_insert(\n(SELECT array_agg(qr_code_id) FROM ralsarel_tbl_qr_kod WHERE seri_numarasi like '%{0}%' AND global_ticaret_numarasi like '%{1}%'),0,(SELECT id FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = {2} AND urun_id ={3}));\n\n", EscapeSqlLiteral(qr_item.seri_numarasi), EscapeSqlLiteral(qr_item.global_ticaret_numarasi), guncellemeRecete.fatura_id, urunId);
                    }
                }

            }

            return sqlconnection;
        }

        public static string GenerateFaturaInsertSql(FaturaInsertRequest cRequest)
        {
            string s_p_qr_kod_insert = string.Empty;
            string s_item_touch = string.Empty;
            string bodyTag = NewDollarQuoteTag();
            s_item_touch += "DO " + bodyTag + "\n";

            s_item_touch += "DECLARE faturaId integer;faturaKalemId integer;ekleme_musait boolean;";
            s_item_touch += "s_kontrol sayim_kontrol;_sayim_bilgi_id int;qr_id int;BEGIN\n";
            string s_query_procedure_bottom = "END IF;\nEND " + bodyTag + ";";
            string exucateItemSqlPattern = "faturaKalemId :=  (SELECT fun_fatura_kalem_insert({0}));\n";
            string executeQrItemSqlPattern;
            int bulunduguYer = 0;
            bool stokta_mi = true;
            s_item_touch += "ekleme_musait:=true;\n";
            if (cRequest.FaturaBilgi.islem_tipi == 4)
            {
                stokta_mi = false;
                executeQrItemSqlPattern = "PERFORM fun_qr_kod_alim_iade({0});\n";
                if (!cRequest.EFaturaAktarimi)
                {
                    bulunduguYer = 5;
                    var list = cRequest.Kalemler.SelectMany(x => x.QRCodes).ToList();
                    var _eksikKontrolDesen = "IF (SELECT COUNT(*) FROM ralsarel_tbl_qr_kod WHERE global_ticaret_numarasi = '{0}' AND  seri_numarasi = '{1}' AND stokta_mi = true) = 0 THEN\n\t ekleme_musait := false; \nEND IF;\n";
                    foreach (var item in list)
                    {
                        item.aktif = true;
                        s_item_touch += string.Format(_eksikKontrolDesen, EscapeSqlLiteral(item.global_ticaret_numarasi), EscapeSqlLiteral(item.seri_numarasi.ToUpper()));
                    }
                }

            }
            else
            {
                executeQrItemSqlPattern = "qr_id = (SELECT fun_qr_kod_insert({0}));\n";
                bulunduguYer = 1;
            }
            s_item_touch += "IF ekleme_musait = true THEN\n";

            string executeBillSqlPattern = "faturaId := (SELECT fun_fatura_insert({0}));\n";
            var cParamaters = CommonCodeBuilderMethods.InsertItemParamaterGenerate(cRequest.FaturaBilgi, (List<string>)null, (List<object>)null, false);
            var itemTouch = string.Format(executeBillSqlPattern, cParamaters);
            s_item_touch += itemTouch;
            s_item_touch += "INSERT INTO fatura_kalem_id_list (kalem_id,fatura_no,kalem_order,id_tipi) VALUES (faturaId, '" + EscapeSqlLiteral(cRequest.FaturaBilgi.fatura_no) + "', 0,0);\n";
            s_item_touch += string.Format("s_kontrol = (SELECT fun_sayim_durum_getir((SELECT fatura_tarih FROM ralsarel_tbl_fatura WHERE fatura_id = faturaId)));\n");

            int kalem_order = 0;
            foreach (var fKalem in cRequest.Kalemler)
            {
                kalem_order = fKalem.KalemBilgi.fatura_kalem_id;
                cParamaters = CommonCodeBuilderMethods.InsertItemParamaterGenerate(fKalem.KalemBilgi, "fatura_id", "faturaId", false);
                var itemTouchq = string.Format(exucateItemSqlPattern, cParamaters);
                s_item_touch += itemTouchq;
                s_item_touch += string.Format("s_kontrol = (SELECT fun_sayim_durum_getir((SELECT fatura_tarih FROM ralsarel_tbl_fatura WHERE fatura_id = faturaId),{0}));\n", fKalem.KalemBilgi.urun_id);
                s_item_touch += string.Format("INSERT INTO fatura_kalem_id_list (kalem_id,fatura_no,kalem_order,id_tipi) VALUES (faturaKalemId, '{0}', {1},1);\n", EscapeSqlLiteral(cRequest.FaturaBilgi.fatura_no), kalem_order);
                if (fKalem.QRCodes != null && fKalem.QRCodes.Count > 0)
                {
                    foreach (var itemQrCode in fKalem.QRCodes)
                    {
                        itemQrCode.aktif = true;
                        itemQrCode.stokta_mi = stokta_mi;
                        itemQrCode.bulundugu_yer = bulunduguYer;
                        if (cRequest.FaturaBilgi.islem_tipi == 4)
                        {
                            cParamaters = CommonCodeBuilderMethods.QrCodeIadeInsertItemParameterGenerate(itemQrCode);
                            cParamaters += string.Format(",to_date('{0}','yyyy-MM-dd')", cRequest.FaturaBilgi.fatura_tarih.ToString("yyyy-MM-dd"));
                        }
                        else
                        {
                            cParamaters = CommonCodeBuilderMethods.QrCodeInsertItemParameterGenerate(itemQrCode);
                        }

                        s_item_touch += "IF s_kontrol.stok_duzenleme_yap THEN\n";
                        var itemTouch2 = string.Format(executeQrItemSqlPattern, cParamaters);
                        s_item_touch += itemTouch2;

                        s_item_touch += "ELSE\n";
                        itemQrCode.bulundugu_yer = -1;
                        itemQrCode.stokta_mi = false;
                        if (cRequest.FaturaBilgi.islem_tipi == 4)
                        {
                            cParamaters = CommonCodeBuilderMethods.QrCodeIadeInsertItemParameterGenerate(itemQrCode);
                            cParamaters += string.Format(",to_date('{0}','yyyy-MM-dd')", cRequest.FaturaBilgi.fatura_tarih.ToString("yyyy-MM-dd"));
                        }
                        else
                        {
                            cParamaters = CommonCodeBuilderMethods.QrCodeInsertItemParameterGenerate(itemQrCode);
                        }
                        itemTouch2 = string.Format(executeQrItemSqlPattern, cParamaters);
                        s_item_touch += itemTouch2;



                        s_item_touch += "END IF;\n";

                        s_item_touch += "IF s_kontrol.sayim_duzenleme_yap THEN\n";

                        if (cRequest.FaturaBilgi.islem_tipi == 4)
                        {
                            s_item_touch += string.Format("DELETE FROM ralsarel_tbl_sayim_karekod_bilgi WHERE global_ticaret_numarasi = '{0}' AND seri_numarasi = '{1}';\n", EscapeSqlLiteral(itemQrCode.global_ticaret_numarasi), EscapeSqlLiteral(itemQrCode.seri_numarasi.ToUpper()));
                        }
                        else
                        {
                            s_item_touch += string.Format("_sayim_bilgi_id = (SELECT id FROM ralsarel_tbl_sayim_urun_bilgi  WHERE urun_id  = {0} LIMIT 1);\n", fKalem.KalemBilgi.urun_id);
                            s_item_touch += "IF _sayim_bilgi_id IS NOT NULL AND _sayim_bilgi_id > 0 THEN\n";
                            s_item_touch += string.Format("PERFORM fun_sayim_sayim_karekod_bilgi_insert(0,{0},_sayim_bilgi_id, qr_id, '{1}', to_date('{2}','yyyy-MM-dd'), '{3}' , '{4}',1, 0, 0);\n", fKalem.KalemBilgi.urun_id, EscapeSqlLiteral(itemQrCode.global_ticaret_numarasi), itemQrCode.miad.ToString("yyyy-MM-dd"), EscapeSqlLiteral(itemQrCode.parti_numarasi), EscapeSqlLiteral(itemQrCode.seri_numarasi.ToUpper()));
                            s_item_touch += "UPDATE ralsarel_tbl_sayim_urun_bilgi SET  stok_adet=(SELECT COUNT(*) FROM ralsarel_tbl_sayim_karekod_bilgi bilgi WHERE bilgi.sayim_bilgi_id=_sayim_bilgi_id) WHERE id=_sayim_bilgi_id;";
                            s_item_touch += "END IF;\n";
                        }
                        s_item_touch += "END IF;\n";


                    }
                }

                if (cRequest.UrunMiadQrList != null)
                {
                    var urunMiadNode = cRequest.UrunMiadQrList.Where(x => x.Urun == fKalem.KalemBilgi.urun_id && x.Miad == fKalem.KalemBilgi.miad)
                        .FirstOrDefault();
                    var fQrFazlaCount = 0;
                    var fQrToplam = 0;
                    if (urunMiadNode != null)
                        fQrToplam = cRequest.UrunMiadQrList.IndexOf(urunMiadNode);
                    while (urunMiadNode != null && fQrToplam < fKalem.KalemBilgi.mal_adet + fKalem.KalemBilgi.mal_fazlasi_adet)
                    {
                        if (urunMiadNode.QrList.Count == 0)
                        {
                            cRequest.UrunMiadQrList.RemoveAt(fQrFazlaCount);
                        }
                        else
                        {
                            var item = urunMiadNode.QrList.First();
                            item.aktif = true;
                            s_item_touch += string.Format(executeQrItemSqlPattern, CommonCodeBuilderMethods.InsertItemParamaterGenerate(item, "alis_fatura_kalem_id", "faturaKalemId", false));
                            urunMiadNode.QrList.Remove(item);
                            fQrToplam++;
                        }
                        urunMiadNode = cRequest.UrunMiadQrList.Where(x => x.Urun == fKalem.KalemBilgi.urun_id && x.Miad == fKalem.KalemBilgi.miad)
                        .FirstOrDefault();

                    }
                }
                if (cRequest.FaturaBilgi.islem_tipi != 4)
                {
                    s_item_touch += "PERFORM fun_qr_satis_kontrol_et(faturaKalemId);\n";
                }
            }
            foreach (var vadeItem in cRequest.VadeList)
            {
                vadeItem.kasaya_dahil = 0;
                vadeItem.cari_id = cRequest.FaturaBilgi.cari_id;
                var exucateCariHareketSqlPattern = "PERFORM fun_cari_hareket_insert({0});\n";
                cParamaters = CommonCodeBuilderMethods.InsertItemParamaterGenerate(vadeItem, "islem_id", "faturaId", false);
                var itemTouchh = string.Format(exucateCariHareketSqlPattern, cParamaters);
                s_item_touch += itemTouchh;
            }
            s_item_touch += GetInsertFaturaLog(cRequest);
            s_item_touch = s_item_touch + s_query_procedure_bottom;
            return s_item_touch;
        }
    }
}
