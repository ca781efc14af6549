/*
 * Builds PostgreSQL command text for purchase and sale invoices, returns, swaps, stock processing,
 * prescriptions and bonus reports; the callers run the returned string. Most builders emit one
 * anonymous DO block, and its PL/pgSQL variables (faturaId, mevcut_fatura_id, satis_fatura_id,
 * _kalem_id and others) carry ids from one generated statement to the next, so the order of the
 * appended text is part of the logic. Values are spliced in as literals: text goes through
 * EscapeSqlLiteral or EscapeSqlText, and column lists come from CommonCodeBuilderMethods. Several
 * builders return rows through a temp table created ON COMMIT DROP and read by a SELECT placed
 * after the block, so that SELECT must run in the same transaction. RowInsertSql and
 * TakasKalemleriSql are pieces shared by the swap, cancel, return and inventory builders.
 */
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
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes.CustomTypes;
using Newtonsoft.Json;
using Newtonsoft.Json.Schema;
using RALSAREL.Common.Helpers;
using log4net.Repository.Hierarchy;
using log4net;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.Objects.BusinessMessages.Prim;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Reflection;

namespace RALSAREL.Common.Helpers.CodeBuilders
{
    public static partial class CommandBuilderHelper
    {
        /// <summary>
        /// Doubles every single quote so the value can sit between quotes in a SQL literal, e.g.
        /// O'Neil becomes O''Neil. Any object is turned to text with ToString first, so numbers
        /// pass through unchanged. A null value returns null, and string.Format writes a null
        /// argument as empty text, so a null field ends up as '' in the generated statement.
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Makes a dollar-quote delimiter for a DO block from 16 random bytes: "$q" followed by 32
        /// hex digits and "$". The block body is ended only by the exact same tag, so a fresh
        /// random tag per call makes it very unlikely that text spliced into the body closes the
        /// block early, as a fixed "$$" could. The caller must use the returned string both after
        /// DO and after the final END.
        /// </summary>
        private static string NewDollarQuoteTag()
        {
            var bytes = new byte[16];
            using (var rng = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }
            // BitConverter writes the bytes as hyphen-separated pairs such as "0A-FF-3C"; removing
            // the hyphens leaves letters and digits only, which are allowed inside a dollar-quote
            // tag that starts with a letter.
            return "$q" + BitConverter.ToString(bytes).Replace("-", "") + "$";
        }

        /// <summary>
        /// Builds a DO block that sets medula_fatura_tipi on the prescription sale found by
        /// islem_no and then makes the sale's QR codes match the request. Codes listed in the
        /// request but not yet on the sale are attached to the sale line of their product and their
        /// consignment is closed; codes on the sale that the request no longer lists go back to
        /// stock and their consignment is reopened. When no sale is found for islem_no, nothing
        /// after the lookup runs.
        /// </summary>
        public static string GenerateMedulaQrFaturaTipiDuzenlemeSql(MedulaReceteFaturaTuruQrUpdateRequest mRequest)
        {
            string sqlconnection = string.Empty;
            string bodyTag = NewDollarQuoteTag();

            sqlconnection += "DO " + bodyTag + "\n";
            // _qr_item is declared with the row type of ralsarel_tbl_qr_kod so the FOR loops below
            // can take whole rows from either the temp table, which copies those columns, or from
            // ralsarel_tbl_qr_kod itself.
            sqlconnection += "DECLARE _satis_fatura_id integer;_qr_item ralsarel_tbl_qr_kod;_satis_kalem_id integer;_qr_code_id integer;_urun_id integer;\n";
            sqlconnection += "BEGIN\n";


            // The table is dropped before it is created, so running the block twice in one session
            // does not fail on an existing table; ON COMMIT DROP removes it when the transaction
            // ends.
            sqlconnection += "DROP TABLE IF EXISTS recete_karekod_list;\n";
            sqlconnection += "CREATE TEMP TABLE recete_karekod_list\n";
            sqlconnection += "(\n\tLIKE ralsarel_tbl_qr_kod\n)\n";
            sqlconnection += "ON COMMIT DROP;\n";


            // The sale is found through its prescription row by islem_no. A scalar subquery with
            // no row gives NULL, which the IF below treats as no sale; more than one matching row
            // makes the statement fail and aborts the block.
            sqlconnection += string.Format("_satis_fatura_id = (SELECT fatura_id FROM ralsarel_tbl_satis_recete WHERE islem_no = '{0}');\n", EscapeSqlLiteral(mRequest.SatisItem.SatisRecete.islem_no));

            // Everything generated from here up to the END IF in sqlconnectionBottom sits inside
            // this branch, so an unknown islem_no changes no row at all.
            sqlconnection += "IF _satis_fatura_id IS NOT NULL AND _satis_fatura_id > 0 THEN\n";
            sqlconnection += string.Format("\tUPDATE ralsarel_tbl_satis_recete SET medula_fatura_tipi = '{0}' WHERE fatura_id = _satis_fatura_id;\n", EscapeSqlLiteral(mRequest.SatisItem.SatisRecete.medula_fatura_tipi));

            // A null SatisKalemler, or lines whose QrCodeList is null, add no rows; the temp table
            // then stays empty and both loops below are skipped by their count checks.
            if (mRequest.SatisItem.SatisKalemler != null)
            {
                var _qr_list = mRequest.SatisItem.SatisKalemler.Where(x => x.QrCodeList != null).SelectMany(x => x.QrCodeList).Select(ex => ex).ToList();

                if (_qr_list != null && _qr_list.Count > 0)
                {
                    foreach (var item in _qr_list)
                    {
                        // Only the GTIN and serial number come from the request. qr_code_id 1,
                        // today's date as miad and an empty batch just fill the copied row; the
                        // loops below read back only seri_numarasi and global_ticaret_numarasi
                        // from these rows.
                        sqlconnection += string.Format("\tINSERT INTO recete_karekod_list (global_ticaret_numarasi,seri_numarasi,qr_code_id,miad,parti_numarasi) VALUES ('{0}','{1}',1,now()::date,'');\n", EscapeSqlLiteral(item.global_ticaret_numarasi), EscapeSqlLiteral(item.seri_numarasi));

                    }
                }
            }

            sqlconnection += "\tIF (SELECT COUNT(*) FROM recete_karekod_list) > 0 THEN \n";

            // First pass: requested codes whose serial number is not already on any line of this
            // sale. Codes already attached are skipped, so running the block again with the same
            // list changes nothing in this loop. The match is by serial number only, not by GTIN.
            sqlconnection += "\t\tFOR _qr_item IN (SELECT * FROM recete_karekod_list WHERE seri_numarasi NOT IN (SELECT seri_numarasi FROM ralsarel_tbl_qr_kod WHERE satis_fatura_kalem_id IN (SELECT id FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = _satis_fatura_id))) LOOP\n";

            // The product comes from the code's GTIN, and the sale line is the line of that
            // product on this sale; a code whose product has no line on the sale gets NULL as its
            // line. Two lines of one product make the scalar subquery fail.
            sqlconnection += "\t\t\t_urun_id = (SELECT fun_urunid_from_barcod(_qr_item.global_ticaret_numarasi));\n";
            sqlconnection += "\t\t\t_satis_kalem_id = (SELECT id FROM ralsarel_tbl_satis_fatura_kalem WHERE urun_id = _urun_id AND satis_fatura_id = _satis_fatura_id);\n";
            // limit 1 picks one stored code when several rows share the same GTIN and serial;
            // without it the assignment would fail on more than one row.
            sqlconnection += "\t\t\t_qr_code_id = (SELECT qr_code_id FROM ralsarel_tbl_qr_kod WHERE seri_numarasi = _qr_item.seri_numarasi AND global_ticaret_numarasi = _qr_item.global_ticaret_numarasi limit 1);\n";

            // bulundugu_yer 2 with stokta_mi false marks the code as sold on this line; the
            // consignment row of the same code, if there is one, is closed with it.
            sqlconnection += "\t\t\tUPDATE ralsarel_tbl_qr_kod SET bulundugu_yer = 2, stokta_mi = false, satis_fatura_kalem_id = _satis_kalem_id WHERE qr_code_id = _qr_code_id;\n";
            sqlconnection += "\t\t\tUPDATE ralsarel_tbl_emanet SET kapandi = true WHERE qr_code_id = _qr_code_id;\n";



            sqlconnection += "\t\tEND LOOP;\n\tEND IF;";

            // Second pass, run only when the request listed at least one code and the sale already
            // has codes: codes on the sale whose serial is not in the request are released. An
            // empty request list therefore leaves the codes already on the sale untouched rather
            // than releasing them all.
            sqlconnection += "\tIF (SELECT COUNT(*) FROM recete_karekod_list) > 0 AND  (SELECT COUNT(*) FROM ralsarel_tbl_qr_kod WHERE satis_fatura_kalem_id IN (SELECT id FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = _satis_fatura_id))> 0 THEN \n";
            sqlconnection += "\t\tFOR _qr_item IN (SELECT * FROM ralsarel_tbl_qr_kod WHERE satis_fatura_kalem_id IN (SELECT id FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = _satis_fatura_id) AND seri_numarasi NOT IN (SELECT seri_numarasi FROM recete_karekod_list)) LOOP\n";

            // Here _qr_item is a row of ralsarel_tbl_qr_kod itself, so the lookup by serial and
            // GTIN returns that row's id or the first stored row with the same pair.
            sqlconnection += "\t\t\t_qr_code_id = (SELECT qr_code_id FROM ralsarel_tbl_qr_kod WHERE seri_numarasi = _qr_item.seri_numarasi AND global_ticaret_numarasi = _qr_item.global_ticaret_numarasi limit 1);\n";


            // bulundugu_yer 1, stokta_mi true and satis_fatura_kalem_id 0 put the code back in
            // stock, detached from every sale line, and its consignment row is opened again.
            sqlconnection += "\t\t\tUPDATE ralsarel_tbl_qr_kod SET bulundugu_yer = 1, stokta_mi = true, satis_fatura_kalem_id = 0 WHERE qr_code_id = _qr_code_id;\n";
            sqlconnection += "\t\t\tUPDATE ralsarel_tbl_emanet SET kapandi = false WHERE qr_code_id = _qr_code_id;\n";


            sqlconnection += "\t\tEND LOOP;\n";

            sqlconnection += "\tEND IF;\n";



            // Closes the IF on _satis_fatura_id opened at the top, then ends the block with the
            // same random tag that opened it.
            string sqlconnectionBottom = "\nEND IF;\n";
            sqlconnectionBottom += "END " + bodyTag + ";";

            sqlconnection = sqlconnection + sqlconnectionBottom;

            return sqlconnection;
        }

        /// <summary>
        /// Builds plain statements, not a DO block, that rewrite a prescription sale's dates and
        /// invoice type (and institution when given), release every QR code from the sale's lines,
        /// then attach the codes of qKodList again. The release statements select codes by the line
        /// they are on, so they must run before the attach calls; swapping the order would release
        /// the codes just attached.
        /// </summary>
        public static string GenerateMedulaDuzenlemeSql(List<ralsarel_tbl_qr_kod> qKodList, ralsarel_tbl_satis_recete guncellemeRecete)
        {
            string sqlconnection = string.Empty;
            // kurum_id 0 leaves the stored institution unchanged; any other value is written with
            // the dates and the invoice type.
            if (guncellemeRecete.kurum_id != 0)
            {
                // Dates are written as yyyy-MM-dd text and read back with the same to_date
                // pattern, so the statement does not depend on the server's date style. kurum_id
                // goes into {4} as a quoted literal, and PostgreSQL converts that literal to the
                // column's type.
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
            // Consignments of every code on this sale's lines are reopened first; this subquery
            // reads satis_fatura_kalem_id before the next two statements set it to 0, so it must
            // come before them.
            sqlconnection += string.Format(
                "UPDATE ralsarel_tbl_emanet SET kapandi = false WHERE qr_code_id IN \n\t(SELECT qr_code_id FROM ralsarel_tbl_qr_kod  WHERE satis_fatura_kalem_id IN \n\t(SELECT id FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = {0}));\n",
                guncellemeRecete.fatura_id);

            // Codes on lines that came from a consignment (emanet_id > 0) get karekod_durum 1,
            // stay out of stock and go to bulundugu_yer 3. Because this statement sets their
            // satis_fatura_kalem_id to 0, the next statement no longer sees them.
            sqlconnection += string.Format(
                "UPDATE ralsarel_tbl_qr_kod SET karekod_durum = 1, satis_fatura_kalem_id = 0, stokta_mi = false, bulundugu_yer = 3 WHERE qr_code_id IN\n\t(SELECT qr_code_id FROM ralsarel_tbl_qr_kod  WHERE satis_fatura_kalem_id IN\n\t(SELECT id FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = {0} AND emanet_id > 0));\n",
                guncellemeRecete.fatura_id);
            // Codes on ordinary lines (emanet_id = 0) go back to stock at bulundugu_yer 1 and are
            // detached from the sale. After the two statements no code points at a line of this
            // sale any more.
            sqlconnection += string.Format(
               "UPDATE ralsarel_tbl_qr_kod SET satis_fatura_kalem_id = 0, bulundugu_yer = 1, stokta_mi = true WHERE qr_code_id IN\n\t(SELECT qr_code_id FROM ralsarel_tbl_qr_kod  WHERE satis_fatura_kalem_id IN\n\t(SELECT id FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = {0} AND emanet_id = 0));\n",
               guncellemeRecete.fatura_id);

            // Codes are grouped by product because each call finds its sale line by product: a
            // product needs a line on this sale, or its codes get a NULL line.
            var _distinct_urunid_list = qKodList.Select(ex => ex.urun_id).Distinct().ToList();

            foreach (var urunId in _distinct_urunid_list)
            {
                var _select_qr_list = qKodList.Where(ex => ex.urun_id == urunId).ToList();

                if (_select_qr_list != null && _select_qr_list.Count >= 0)
                {
                    foreach (var qr_item in _select_qr_list)
                    {
                        // array_agg collects every stored qr_code_id with this serial and GTIN
                        // into one array, so all rows of one physical code are passed together; 0
                        // is always the second argument. Serial and GTIN pass through
                        // EscapeSqlLiteral because they go between quotes.
                        sqlconnection += string.Format("SELECT fun_satilan_qr_code_insert(\n(SELECT array_agg(qr_code_id) FROM ralsarel_tbl_qr_kod WHERE seri_numarasi = '{0}' AND global_ticaret_numarasi = '{1}'),0,(SELECT id FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = {2} AND urun_id ={3}));\n\n", EscapeSqlLiteral(qr_item.seri_numarasi), EscapeSqlLiteral(qr_item.global_ticaret_numarasi), guncellemeRecete.fatura_id, urunId);
                    }
                }

            }

            return sqlconnection;
        }

        /// <summary>
        /// Builds one DO block that inserts a purchase invoice, or a purchase return when
        /// islem_tipi is 4, with its lines, their QR codes, codes drawn from UrunMiadQrList, the
        /// due-date account movements and a user log row. For a return that is not an e-invoice
        /// import, every code is first checked to be in stock, and the whole insert is skipped when
        /// any one is missing. Each code is written in two variants, and the count status of the
        /// invoice date and product (fun_sayim_durum_getir) picks one at run time.
        /// </summary>
        public static string GenerateFaturaInsertSql(FaturaInsertRequest cRequest)
        {
            string s_p_qr_kod_insert = string.Empty;
            string s_item_touch = string.Empty;
            string bodyTag = NewDollarQuoteTag();
            s_item_touch += "DO " + bodyTag + "\n";

            // s_kontrol holds the count status with the flags stok_duzenleme_yap and
            // sayim_duzenleme_yap; qr_id receives ids of newly inserted codes for the count rows.
            s_item_touch += "DECLARE faturaId integer;faturaKalemId integer;ekleme_musait boolean;";
            s_item_touch += "s_kontrol sayim_kontrol;_sayim_bilgi_id int;qr_id int;BEGIN\n";
            // The bottom closes the IF ekleme_musait gate and then the block, so everything
            // appended between the gate and this text runs only when the gate holds.
            string s_query_procedure_bottom = "END IF;\nEND " + bodyTag + ";";
            // faturaKalemId carries the new line id to that line's QR code calls, its
            // fatura_kalem_id_list row and its fun_qr_satis_kontrol_et call.
            string executeItemSqlPattern = "faturaKalemId :=  (SELECT fun_fatura_kalem_insert({0}));\n";
            string executeQrItemSqlPattern;
            int bulunduguYer = 0;
            bool stokta_mi = true;
            // ekleme_musait starts true; only the stock checks of a return can set it to false.
            s_item_touch += "ekleme_musait:=true;\n";
            // islem_tipi 4 is the return path: codes leave stock (stokta_mi false) through
            // fun_qr_kod_alim_iade. Every other type inserts new codes with fun_qr_kod_insert at
            // bulundugu_yer 1.
            if (cRequest.FaturaBilgi.islem_tipi == 4)
            {
                stokta_mi = false;
                executeQrItemSqlPattern = "PERFORM fun_qr_kod_alim_iade({0});\n";
                // An e-invoice import (EFaturaAktarimi) skips the stock check and keeps
                // bulundugu_yer 0 for the returned codes.
                if (!cRequest.EFaturaAktarimi)
                {
                    bulunduguYer = 5;
                    var list = cRequest.Kalemler.Where(x => x.QRCodes != null).SelectMany(x => x.QRCodes).ToList();
                    // One IF is emitted per code of the request: a GTIN and upper-cased serial
                    // with no in-stock row sets ekleme_musait to false. Example: three codes where
                    // one was already sold make the block insert no invoice, no line and no
                    // movement.
                    var _eksikKontrolDesen = "IF (SELECT COUNT(*) FROM ralsarel_tbl_qr_kod WHERE global_ticaret_numarasi = '{0}' AND  seri_numarasi = '{1}' AND stokta_mi = true) = 0 THEN\n\t ekleme_musait := false; \nEND IF;\n";
                    foreach (var item in list)
                    {
                        // aktif is set on the request's own code objects; the line loop below
                        // reads the same objects again and sets more fields on them.
                        item.aktif = true;
                        s_item_touch += string.Format(_eksikKontrolDesen, EscapeSqlLiteral(item.global_ticaret_numarasi), EscapeSqlLiteral(item.seri_numarasi.ToUpper()));
                    }
                }

            }
            else
            {
                // qr_id takes the id returned by fun_qr_kod_insert, so the count row written for
                // that code can refer to it; the return path uses PERFORM and never sets qr_id.
                executeQrItemSqlPattern = "qr_id = (SELECT fun_qr_kod_insert({0}));\n";
                bulunduguYer = 1;
            }
            s_item_touch += "IF ekleme_musait = true THEN\n";

            string executeBillSqlPattern = "faturaId := (SELECT fun_fatura_insert({0}));\n";
            // fun_fatura_insert returns the new invoice id into faturaId, which every later
            // statement of the block uses.
            var cParameters = CommonCodeBuilderMethods.InsertItemParamaterGenerate(cRequest.FaturaBilgi, (List<string>)null, (List<object>)null, false);
            var itemTouch = string.Format(executeBillSqlPattern, cParameters);
            s_item_touch += itemTouch;
            // Row kind 0 records the invoice itself; each line adds a kind 1 row below with its
            // kalem_order. fatura_kalem_id_list is not created in this block, so the session that
            // runs it must already have that table.
            s_item_touch += "INSERT INTO fatura_kalem_id_list (kalem_id,fatura_no,kalem_order,id_tipi) VALUES (faturaId, '" + EscapeSqlLiteral(cRequest.FaturaBilgi.fatura_no) + "', 0,0);\n";
            // s_kontrol is read once for the invoice date alone; each line reads it again with its
            // product id, so the code steps of a line use the status for that product.
            s_item_touch += string.Format("s_kontrol = (SELECT fun_sayim_durum_getir((SELECT fatura_tarih FROM ralsarel_tbl_fatura WHERE fatura_id = faturaId)));\n");

            int kalem_order = 0;
            foreach (var fKalem in cRequest.Kalemler)
            {
                // kalem_order is the fatura_kalem_id the request carries for the line; it is
                // stored in the list table next to the id the database assigns.
                kalem_order = fKalem.KalemBilgi.fatura_kalem_id;
                // The line's fatura_id is replaced by the block variable faturaId, so each line
                // points at the invoice inserted above.
                cParameters = CommonCodeBuilderMethods.InsertItemParamaterGenerate(fKalem.KalemBilgi, "fatura_id", "faturaId", false);
                var itemTouchq = string.Format(executeItemSqlPattern, cParameters);
                s_item_touch += itemTouchq;
                s_item_touch += string.Format("s_kontrol = (SELECT fun_sayim_durum_getir((SELECT fatura_tarih FROM ralsarel_tbl_fatura WHERE fatura_id = faturaId),{0}));\n", fKalem.KalemBilgi.urun_id);
                s_item_touch += string.Format("INSERT INTO fatura_kalem_id_list (kalem_id,fatura_no,kalem_order,id_tipi) VALUES (faturaKalemId, '{0}', {1},1);\n", EscapeSqlLiteral(cRequest.FaturaBilgi.fatura_no), kalem_order);
                if (fKalem.QRCodes != null && fKalem.QRCodes.Count > 0)
                {
                    foreach (var itemQrCode in fKalem.QRCodes)
                    {
                        // The code objects get aktif, the stock flag and the place before their
                        // parameters are generated; the ELSE variant below sets them again, so
                        // after this method each object holds bulundugu_yer -1 and stokta_mi
                        // false.
                        itemQrCode.aktif = true;
                        itemQrCode.stokta_mi = stokta_mi;
                        itemQrCode.bulundugu_yer = bulunduguYer;
                        if (cRequest.FaturaBilgi.islem_tipi == 4)
                        {
                            cParameters = CommonCodeBuilderMethods.QrCodeIadeInsertItemParameterGenerate(itemQrCode);
                            // The return function takes the invoice date as an extra last
                            // argument, appended after the generated parameter list.
                            cParameters += string.Format(",to_date('{0}','yyyy-MM-dd')", cRequest.FaturaBilgi.fatura_tarih.ToString("yyyy-MM-dd"));
                        }
                        else
                        {
                            cParameters = CommonCodeBuilderMethods.QrCodeInsertItemParameterGenerate(itemQrCode);
                        }

                        // Both variants of the code call are generated: with stok_duzenleme_yap
                        // the code keeps its normal place and stock flag; otherwise it is written
                        // with bulundugu_yer -1 and out of stock. PL/pgSQL chooses the branch when
                        // the block runs.
                        s_item_touch += "IF s_kontrol.stok_duzenleme_yap THEN\n";
                        var itemTouch2 = string.Format(executeQrItemSqlPattern, cParameters);
                        s_item_touch += itemTouch2;

                        s_item_touch += "ELSE\n";
                        itemQrCode.bulundugu_yer = -1;
                        itemQrCode.stokta_mi = false;
                        if (cRequest.FaturaBilgi.islem_tipi == 4)
                        {
                            cParameters = CommonCodeBuilderMethods.QrCodeIadeInsertItemParameterGenerate(itemQrCode);
                            cParameters += string.Format(",to_date('{0}','yyyy-MM-dd')", cRequest.FaturaBilgi.fatura_tarih.ToString("yyyy-MM-dd"));
                        }
                        else
                        {
                            cParameters = CommonCodeBuilderMethods.QrCodeInsertItemParameterGenerate(itemQrCode);
                        }
                        itemTouch2 = string.Format(executeQrItemSqlPattern, cParameters);
                        s_item_touch += itemTouch2;



                        s_item_touch += "END IF;\n";

                        // Count rows change only when sayim_duzenleme_yap is set. A return deletes
                        // the code's count rows by GTIN and upper-cased serial; a purchase adds
                        // the new code to its product's count record when one exists.
                        s_item_touch += "IF s_kontrol.sayim_duzenleme_yap THEN\n";

                        if (cRequest.FaturaBilgi.islem_tipi == 4)
                        {
                            s_item_touch += string.Format("DELETE FROM ralsarel_tbl_sayim_karekod_bilgi WHERE global_ticaret_numarasi = '{0}' AND seri_numarasi = '{1}';\n", EscapeSqlLiteral(itemQrCode.global_ticaret_numarasi), EscapeSqlLiteral(itemQrCode.seri_numarasi.ToUpper()));
                        }
                        else
                        {
                            // LIMIT 1 takes one count record of the product; a product not being
                            // counted gives NULL and the insert below is skipped.
                            s_item_touch += string.Format("_sayim_bilgi_id = (SELECT id FROM ralsarel_tbl_sayim_urun_bilgi  WHERE urun_id  = {0} LIMIT 1);\n", fKalem.KalemBilgi.urun_id);
                            s_item_touch += "IF _sayim_bilgi_id IS NOT NULL AND _sayim_bilgi_id > 0 THEN\n";
                            // qr_id is the id returned by fun_qr_kod_insert in the same iteration;
                            // miad goes in as yyyy-MM-dd text read back by to_date, and the serial
                            // is upper-cased as in the other count statements.
                            s_item_touch += string.Format("PERFORM fun_sayim_sayim_karekod_bilgi_insert(0,{0},_sayim_bilgi_id, qr_id, '{1}', to_date('{2}','yyyy-MM-dd'), '{3}' , '{4}',1, 0, 0);\n", fKalem.KalemBilgi.urun_id, EscapeSqlLiteral(itemQrCode.global_ticaret_numarasi), itemQrCode.miad.ToString("yyyy-MM-dd"), EscapeSqlLiteral(itemQrCode.parti_numarasi), EscapeSqlLiteral(itemQrCode.seri_numarasi.ToUpper()));
                            // stok_adet is recounted from the count record's code rows rather than
                            // incremented, so it equals the number of rows after the insert.
                            s_item_touch += "UPDATE ralsarel_tbl_sayim_urun_bilgi SET  stok_adet=(SELECT COUNT(*) FROM ralsarel_tbl_sayim_karekod_bilgi bilgi WHERE bilgi.sayim_bilgi_id=_sayim_bilgi_id) WHERE id=_sayim_bilgi_id;";
                            s_item_touch += "END IF;\n";
                        }
                        s_item_touch += "END IF;\n";


                    }
                }

                // UrunMiadQrList holds spare codes per product and expiry. The line takes codes
                // from the first node with its product and expiry until it has mal_adet +
                // mal_fazlasi_adet of them; e.g. 10 bought and 2 free take up to 12 codes. An
                // empty node is removed from the request list and the search repeats, so another
                // node with the same product and expiry can supply the rest.
                if (cRequest.UrunMiadQrList != null)
                {
                    var urunMiadNode = cRequest.UrunMiadQrList.Where(x => x.Urun == fKalem.KalemBilgi.urun_id && x.Miad == fKalem.KalemBilgi.miad)
                        .FirstOrDefault();
                    var fQrToplam = 0;
                    while (urunMiadNode != null && fQrToplam < fKalem.KalemBilgi.mal_adet + fKalem.KalemBilgi.mal_fazlasi_adet)
                    {
                        if (urunMiadNode.QrList.Count == 0)
                        {
                            cRequest.UrunMiadQrList.Remove(urunMiadNode);
                        }
                        else
                        {
                            var item = urunMiadNode.QrList.First();
                            item.aktif = true;
                            // These codes get alis_fatura_kalem_id from faturaKalemId and use the
                            // same function as the line's own codes, without the count-status
                            // split.
                            s_item_touch += string.Format(executeQrItemSqlPattern, CommonCodeBuilderMethods.InsertItemParamaterGenerate(item, "alis_fatura_kalem_id", "faturaKalemId", false));
                            // Each taken code is removed from the node, so a later line with the
                            // same product and expiry cannot take it again.
                            urunMiadNode.QrList.Remove(item);
                            fQrToplam++;
                        }
                        urunMiadNode = cRequest.UrunMiadQrList.Where(x => x.Urun == fKalem.KalemBilgi.urun_id && x.Miad == fKalem.KalemBilgi.miad)
                        .FirstOrDefault();

                    }
                }
                // Purchases, not returns, end each line with fun_qr_satis_kontrol_et on the new
                // line id.
                if (cRequest.FaturaBilgi.islem_tipi != 4)
                {
                    s_item_touch += "PERFORM fun_qr_satis_kontrol_et(faturaKalemId);\n";
                }
            }
            // Each due-date entry becomes an account movement of the invoice's cari_id with
            // islem_id set to faturaId; kasaya_dahil and cari_id are written onto the request
            // objects themselves.
            foreach (var vadeItem in cRequest.VadeList)
            {
                vadeItem.kasaya_dahil = 0;
                vadeItem.cari_id = cRequest.FaturaBilgi.cari_id;
                var executeCariHareketSqlPattern = "PERFORM fun_cari_hareket_insert({0});\n";
                cParameters = CommonCodeBuilderMethods.InsertItemParamaterGenerate(vadeItem, "islem_id", "faturaId", false);
                var itemTouchh = string.Format(executeCariHareketSqlPattern, cParameters);
                s_item_touch += itemTouchh;
            }
            // The log row is appended before the gate closes, so a return blocked by the stock
            // check leaves no log row either.
            s_item_touch += GetInsertFaturaLog(cRequest);
            s_item_touch = s_item_touch + s_query_procedure_bottom;
            return s_item_touch;
        }

        /// <summary>
        /// Builds a DO block that edits a purchase invoice in place. It finds and locks the
        /// invoice, lists codes the edit would have to remove but cannot, and only when that list
        /// is empty rewrites every line and its QR codes, deletes lines the request dropped and
        /// writes the due-date movements again. The header update runs in either case.
        /// </summary>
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

            // Working tables of one run: fatura_kalem_id_list holds the line ids written in this
            // run, eklenen_qr_kodlar the code ids written, silinmis_kalemler the old lines
            // replaced, mevcut_miad_seri_no serial numbers, and stokta_bulunmayan_qr_kodlar the
            // codes the invoice cannot give up.
            commandText += "DROP TABLE IF EXISTS fatura_kalem_id_list;\nCREATE TEMP TABLE fatura_kalem_id_list\n(\n\tkalem_id integer\n)\nON COMMIT DROP;\n";
            commandText += "DROP TABLE IF EXISTS eklenen_qr_kodlar;\nCREATE TEMP TABLE eklenen_qr_kodlar\n(\n\tqr_id integer\n)\nON COMMIT DROP;\n";
            commandText += "DROP TABLE IF EXISTS silinmis_kalemler;\nCREATE TEMP TABLE silinmis_kalemler\n(\n\tkalem_id integer\n)\nON COMMIT DROP;\n";
            commandText += "DROP TABLE IF EXISTS mevcut_miad_seri_no;\nCREATE TEMP TABLE mevcut_miad_seri_no\n(\n\tseri_no character varying\n)\nON COMMIT DROP;\n";
            commandText += "DROP TABLE IF EXISTS stokta_bulunmayan_qr_kodlar;\nCREATE TEMP TABLE stokta_bulunmayan_qr_kodlar (LIKE ralsarel_tbl_qr_kod);\n";
            commandText += "DROP TABLE IF EXISTS vade_hareketler_eklenen;\nCREATE TEMP TABLE vade_hareketler_eklenen (hareket_id integer);\n";

            // cari_hareket_islem_tipi is set to 1; the movement DELETE near the end removes this
            // invoice's movements of that type.
            commandText += String.Format("cari_hareket_islem_tipi := {0};\n", 1);


            string mevcutKalemIdInsertString = "mevcut_kalem_id := (SELECT fun_fatura_kalem_insert({0}));\n";
            string mevcutQRCodesInsertOrUpdateString = "mevcut_qr_id := (SELECT fun_qr_kod_update_or_insert({0},'{1}',to_date('{2}','DD/MM/YYYY'),'{3}','{4}',{5},mevcut_kalem_id));\n";

            // A positive fatura_id is used as is; otherwise the invoice is found by invoice or
            // waybill number, account, type and invoice year, taking the first match.
            if (cRequest.FaturaBilgi.fatura_id != 0 && cRequest.FaturaBilgi.fatura_id > 0)
            {
                commandText += string.Format("mevcut_fatura_id := {0};\n", cRequest.FaturaBilgi.fatura_id);
            }
            else
            {
                commandText += string.Format("mevcut_fatura_id := (SELECT fatura_id FROM ralsarel_tbl_fatura WHERE (fatura_no = '{0}' OR irsaliye_no = '{1}') AND cari_id = {2} AND islem_tipi = {3} AND DATE_PART('year', fatura_tarih) = {4} LIMIT 1);\n", EscapeSqlText(cRequest.FaturaBilgi.fatura_no), EscapeSqlText(cRequest.FaturaBilgi.irsaliye_no), cRequest.FaturaBilgi.cari_id, cRequest.FaturaBilgi.islem_tipi, cRequest.FaturaBilgi.fatura_tarih.Year.ToString());
            }

            // FOR UPDATE locks the invoice row and its line rows until the transaction ends. An
            // unknown invoice, or one without lines, raises FIDNF and the whole block rolls back.
            commandText += "IF NOT EXISTS (select fatura_id from ralsarel_tbl_fatura where fatura_id=mevcut_fatura_id for update ) THEN \n\t";
            commandText += "RAISE EXCEPTION 'FIDNF';\n";
            commandText += "END IF; \n\t";
            commandText += "IF NOT EXISTS (select fatura_id from ralsarel_tbl_fatura_kalem where fatura_id=mevcut_fatura_id for update ) THEN \n\t";
            commandText += "RAISE EXCEPTION 'FIDNF';\n";
            commandText += "END IF; \n\t";



            // Starts from the codes fun_kaldirilamayacak_qr_kodlari_getir returns for the invoice,
            // then drops each code the request still carries, matched by GTIN and serial; what is
            // left are codes the edit would remove but cannot.
            commandText += "INSERT INTO stokta_bulunmayan_qr_kodlar (SELECT * FROM fun_kaldirilamayacak_qr_kodlari_getir(mevcut_fatura_id));\n";

            string deleteFromStokta = "DELETE FROM stokta_bulunmayan_qr_kodlar WHERE global_ticaret_numarasi = '{0}' AND seri_numarasi = '{1}';\n";
            foreach (var item in cRequest.FaturaKalemler.Where(x => x.QRCodes != null).SelectMany(x => x.QRCodes).ToList())
            {
                commandText += string.Format(deleteFromStokta, EscapeSqlText(item.global_ticaret_numarasi), EscapeSqlText(item.seri_numarasi));
            }

            // The remaining codes go to kaldirilamayan_qr_kodlar with hata_durum 0 and their
            // current sale line; that table is not created in this block, so the session must
            // already have it.
            commandText += "INSERT INTO kaldirilamayan_qr_kodlar (SELECT qr_code_id, 0 as hata_durum, 0 as qr_kod_tipi, karekod_durum as qr_kod_ek_bilgi, satis_fatura_kalem_id as qr_kod_son_yer_id, mevcut_fatura_id as fatura_id FROM stokta_bulunmayan_qr_kodlar);\n";


            // fatura_id in the header's parameter list is replaced by the resolved
            // mevcut_fatura_id.
            string Q1 = CommonCodeBuilderMethods.InsertItemParamaterGenerate(cRequest.FaturaBilgi, "fatura_id", "mevcut_fatura_id");
            commandText += string.Format("PERFORM fun_fatura_update({0});\n", Q1);
            // mevcut_fatura_tutar is read after fun_fatura_update and is what the log row shows as
            // Eski Tutar.
            commandText += "mevcut_fatura_tutar := (SELECT toplam_brut_fiyat FROM ralsarel_tbl_fatura WHERE fatura_id = mevcut_fatura_id);\n";
            // Gate: when any code of this invoice is listed in kaldirilamayan_qr_kodlar, no line,
            // code, log or movement is changed; only the header update above has run.
            commandText += "IF (SELECT COUNT(*) FROM kaldirilamayan_qr_kodlar WHERE fatura_id = mevcut_fatura_id) <= 0 THEN\n";
            foreach (FaturaKalemler kalem in cRequest.FaturaKalemler)
            {
                commandText += string.Format("mevcut_urun_id := {0};\n", kalem.KalemBilgi.urun_id);

                // For each requested line, one stored line of the same product that was not
                // written in this run is chosen for replacement: its id is noted in
                // silinmis_kalemler and fun_fatura_kalem_delete is called with it, then a new line
                // is inserted. When no stored line matches, the delete receives NULL.
                commandText += "silinecek_fatura_kalem_id := (SELECT fatura_kalem_id FROM ralsarel_tbl_fatura_kalem WHERE fatura_id = mevcut_fatura_id AND urun_id = mevcut_urun_id AND fatura_kalem_id NOT IN (SELECT kalem_id FROM fatura_kalem_id_list) LIMIT 1);\n";
                commandText += "IF silinecek_fatura_kalem_id IS NOT NULL THEN INSERT INTO silinmis_kalemler (kalem_id) VALUES (silinecek_fatura_kalem_id); END IF;\n";
                commandText += "PERFORM fun_fatura_kalem_delete(silinecek_fatura_kalem_id);\n";


                string Q2 = CommonCodeBuilderMethods.InsertItemParamaterGenerate(kalem.KalemBilgi, "fatura_id", "mevcut_fatura_id");
                string mevcutKalemIdInsertStringFinal = string.Format(mevcutKalemIdInsertString, Q2);
                commandText += mevcutKalemIdInsertStringFinal;

                // Each new line id goes into fatura_kalem_id_list; that keeps it out of the
                // replacement lookup for later lines and out of the final delete.
                commandText += "INSERT INTO fatura_kalem_id_list (kalem_id) VALUES (mevcut_kalem_id);\n";

                commandText += string.Format("PERFORM fun_mustahzar_depocu_fiyat_ayarla({0});\n", kalem.KalemBilgi.urun_id);

                if (kalem.QRCodes != null && kalem.QRCodes.Count > 0)
                {
                    foreach (ralsarel_tbl_qr_kod qrItem in kalem.QRCodes)
                    {
                        // Each code is updated or inserted against the new line with its id, GTIN,
                        // expiry, batch, serial and status; the returned id is noted in
                        // eklenen_qr_kodlar.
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
            // The log row is written inside the gate, with mevcut_fatura_id as target and
            // operation type 2.
            commandText += GetUpdateFaturaLog(cRequest);

            // Lines of the invoice not in fatura_kalem_id_list, that is lines of products the
            // request no longer holds, are deleted in one call with an array of their ids.
            commandText += "PERFORM fun_fatura_kalem_delete(array(SELECT fatura_kalem_id FROM ralsarel_tbl_fatura_kalem WHERE fatura_id = mevcut_fatura_id AND fatura_kalem_id NOT IN (SELECT kalem_id FROM fatura_kalem_id_list)));\n";
            // Codes still pointing at a replaced line through alis_fatura_kalem_id are listed in
            // kaldirilamayan_qr_kodlar with hata_durum 1.
            commandText += "INSERT INTO kaldirilamayan_qr_kodlar (SELECT qr_code_id as qr_code_id,1 as qr_hata_durum, 0 as  qr_kod_tipi, 0 as qr_kod_ek_bilgi, alis_fatura_kalem_id as qr_kod_son_yer_id, mevcut_fatura_id as fatura_id FROM ralsarel_tbl_qr_kod WHERE alis_fatura_kalem_id IN (SELECT kalem_id FROM silinmis_kalemler));\n";

            // mevcut_kalem_id still holds the id of the line inserted last when this call runs.
            commandText += "PERFORM fun_qr_satis_kontrol_et(mevcut_kalem_id);\n";
            // The invoice's movements of type cari_hareket_islem_tipi are removed before VadeList
            // is inserted again, so the due dates end up exactly as the request gives them.
            commandText += "DELETE FROM ralsarel_tbl_cari_hareket_v2 WHERE islem_id = mevcut_fatura_id AND islem_tipi = cari_hareket_islem_tipi AND cari_hareket_islem_tipi <> 3 AND cari_hareket_islem_tipi <> -2;\n";
            foreach (var vItem in cRequest.VadeList)
            {
                // Each due-date entry is inserted with islem_id replaced by mevcut_fatura_id, and
                // the returned id goes into cari_hareket_id.
                string setInsertString = "cari_hareket_id := (SELECT fun_cari_hareket_insert({0}));\n";
                string Q3 = CommonCodeBuilderMethods.InsertItemParamaterGenerate(vItem, "islem_id", "mevcut_fatura_id");
                string mevcutCariHareketInsert = string.Format(setInsertString, Q3);
                commandText += mevcutCariHareketInsert;
            }
            commandText += "END IF;\n";
            commandText += DdoEnd;
            return commandText;
        }
        /// <summary>
        /// Builds the DO block that edits a purchase return. Unlike the purchase edit there is no
        /// gate: the codes already on the return are collected first, each requested code is
        /// checked against that set, and at the end codes no longer on the return go back to stock.
        /// The SELECT after the block returns both groups, released codes with karekod_durum -1 and
        /// added ones with 1.
        /// </summary>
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
            // mevcut_fatura_qr_kodlar starts as every code on the return's lines and shrinks as
            // requested codes are found; eklenen_qr_kodlar collects codes new to the return;
            // qr_code_bilgi merges both for the result.
            commandText += "DROP TABLE IF EXISTS mevcut_fatura_qr_kodlar;\nCREATE TEMP TABLE mevcut_fatura_qr_kodlar (LIKE ralsarel_tbl_qr_kod)\nON COMMIT DROP;\n";
            commandText += "DROP TABLE IF EXISTS eklenen_qr_kodlar;\nCREATE TEMP TABLE eklenen_qr_kodlar(LIKE ralsarel_tbl_qr_kod)\nON COMMIT DROP;\n";
            commandText += "DROP TABLE IF EXISTS qr_code_bilgi;\nCREATE TEMP TABLE qr_code_bilgi(LIKE ralsarel_tbl_qr_kod)\nON COMMIT DROP;\n";
            // vade_hareketler_eklenen keeps the ids of movements inserted in this run, so the last
            // DELETE spares them.
            commandText += "DROP TABLE IF EXISTS vade_hareketler_eklenen;\nCREATE TEMP TABLE vade_hareketler_eklenen (hareket_id integer);\n";

            commandText += String.Format("cari_hareket_islem_tipi := {0};\n", 1);


            string mevcutKalemIdInsertString = "mevcut_kalem_id := (SELECT fun_fatura_kalem_insert({0}));\n";
            // The return uses its own update-or-insert function; expiry dates go in as yyyy-MM-dd
            // with invariant culture and the same to_date pattern.
            string mevcutQRCodesInsertOrUpdateString = "mevcut_qr_id := (SELECT fun_qr_kod_iade_update_or_insert({0},'{1}',to_date('{2}','yyyy-MM-dd'),'{3}','{4}',{5},mevcut_kalem_id));\n";

            // A positive fatura_id is used directly; otherwise the return is found by number,
            // account, type and year, first match.
            if (cRequest.FaturaBilgi.fatura_id > 0)
            {
                commandText += string.Format("mevcut_fatura_id := {0};\n", cRequest.FaturaBilgi.fatura_id);
            }
            else
            {
                commandText += string.Format("mevcut_fatura_id := (SELECT fatura_id FROM ralsarel_tbl_fatura WHERE (fatura_no = '{0}' OR irsaliye_no = '{1}') AND cari_id = {2} AND islem_tipi = {3} AND DATE_PART('year', fatura_tarih) = {4} LIMIT 1);\n", EscapeSqlText(cRequest.FaturaBilgi.fatura_no), EscapeSqlText(cRequest.FaturaBilgi.irsaliye_no), cRequest.FaturaBilgi.cari_id, cRequest.FaturaBilgi.islem_tipi, cRequest.FaturaBilgi.fatura_tarih.Year.ToString());
            }

            // FOR UPDATE locks the return and its lines; a missing return or one without lines
            // raises FIDNF and nothing changes.
            commandText += "IF NOT EXISTS (select fatura_id from ralsarel_tbl_fatura where fatura_id=mevcut_fatura_id for update ) THEN \n\t";
            commandText += "RAISE EXCEPTION 'FIDNF';\n";
            commandText += "END IF; \n\t";
            commandText += "IF NOT EXISTS (select fatura_id from ralsarel_tbl_fatura_kalem where fatura_id=mevcut_fatura_id for update ) THEN \n\t";
            commandText += "RAISE EXCEPTION 'FIDNF';\n";
            commandText += "END IF; \n\t";
            // Taken before any line is replaced, while alim_iade_kalem_id still points at the old
            // lines; afterwards these codes could no longer be found by line.
            commandText += "INSERT INTO mevcut_fatura_qr_kodlar (SELECT * FROM ralsarel_tbl_qr_kod WHERE alim_iade_kalem_id IN \n" +
                "(SELECT fatura_kalem_id FROM ralsarel_tbl_fatura_kalem WHERE fatura_id = mevcut_fatura_id));\n";
            string Q1 = CommonCodeBuilderMethods.InsertItemParamaterGenerate(cRequest.FaturaBilgi, "fatura_id", "mevcut_fatura_id");
            commandText += string.Format("PERFORM fun_fatura_update({0});\n", Q1);
            commandText += "mevcut_fatura_tutar := (SELECT toplam_brut_fiyat FROM ralsarel_tbl_fatura WHERE fatura_id = mevcut_fatura_id);\n";

            foreach (FaturaKalemler kalem in cRequest.FaturaKalemler)
            {
                // iade_kalem is set to true on each line object before its parameters are
                // generated, so every written line is marked as a return line.
                kalem.KalemBilgi.iade_kalem = true;
                commandText += string.Format("mevcut_urun_id := {0};\n", kalem.KalemBilgi.urun_id);

                // As in the purchase edit, one stored line of the same product not yet written in
                // this run is chosen for replacement and noted in silinmis_kalemler.
                commandText += "silinecek_fatura_kalem_id := (SELECT fatura_kalem_id FROM ralsarel_tbl_fatura_kalem WHERE fatura_id = mevcut_fatura_id AND urun_id = mevcut_urun_id AND fatura_kalem_id NOT IN (SELECT kalem_id FROM fatura_kalem_id_list) LIMIT 1);\n";
                commandText += "IF silinecek_fatura_kalem_id IS NOT NULL THEN INSERT INTO silinmis_kalemler (kalem_id) VALUES (silinecek_fatura_kalem_id); END IF;\n";

                string Q2 = CommonCodeBuilderMethods.InsertItemParamaterGenerate(kalem.KalemBilgi, "fatura_id", "mevcut_fatura_id");
                string mevcutKalemIdInsertStringFinal = string.Format(mevcutKalemIdInsertString, Q2);
                commandText += mevcutKalemIdInsertStringFinal;

                // The new line id is recorded so it is neither chosen for replacement again nor
                // deleted at the end.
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
                        // A requested code already on the return is removed from
                        // mevcut_fatura_qr_kodlar, so it is not released later; a code not there
                        // is copied into eklenen_qr_kodlar as newly added.
                        commandText += "IF (SELECT COUNT(*) FROM mevcut_fatura_qr_kodlar WHERE qr_code_id =mevcut_qr_id) > 0 THEN \n";
                        commandText += "DELETE FROM mevcut_fatura_qr_kodlar WHERE qr_code_id = mevcut_qr_id;\n";
                        commandText += "ELSE\nINSERT INTO eklenen_qr_kodlar (SELECT * FROM ralsarel_tbl_qr_kod WHERE qr_code_id = mevcut_qr_id);\nEND IF;\n";

                    }
                }
                // The replaced line is deleted only after the new line and its codes are written.
                commandText += "PERFORM fun_fatura_kalem_delete(silinecek_fatura_kalem_id);\n";
            }
            commandText += GetUpdateFaturaLog(cRequest);

            // Lines of the return not written in this run are deleted in one call.
            commandText += "PERFORM fun_fatura_kalem_delete(array(SELECT fatura_kalem_id FROM ralsarel_tbl_fatura_kalem WHERE fatura_id = mevcut_fatura_id AND fatura_kalem_id NOT IN (SELECT kalem_id FROM fatura_kalem_id_list)));\n";
            // The -1 and 1 marks are set only in the temp copies; they are the values the caller
            // reads back, not stored code states.
            commandText += "UPDATE mevcut_fatura_qr_kodlar SET karekod_durum = -1;\n";
            commandText += "UPDATE eklenen_qr_kodlar SET karekod_durum = 1;\n";
            commandText += "INSERT INTO qr_code_bilgi (SELECT * FROM mevcut_fatura_qr_kodlar);\n";
            commandText += "INSERT INTO qr_code_bilgi (SELECT * FROM eklenen_qr_kodlar);\n";
            // Codes no longer on the return go back to stock: purchase and return notifications
            // cleared, alim_iade_kalem_id 0, stokta_mi true, bulundugu_yer 1.
            commandText += "UPDATE ralsarel_tbl_qr_kod SET alis_bildirimi = false, alim_iade_kalem_id = 0, alim_iade_bildirimi = false, stokta_mi = true, bulundugu_yer = 1 WHERE qr_code_id IN (SELECT qr_code_id FROM mevcut_fatura_qr_kodlar);\n";
            //Alış iade faturası kapatıldığında yada düzenlendiğinde alıştan iadesi yapılan kareokdlar stoğa çıkıyor bu qr kodlar için eğer sayım oturumu varsa ve secilen urun sayimda varsa sayim içerisine ekleme yapılıyor
            commandText += "s_kontrol = (SELECT fun_sayim_durum_getir((SELECT fatura_tarih FROM ralsarel_tbl_fatura WHERE fatura_id = mevcut_fatura_id)));\n";
            // When count editing is on for the return's date and codes were released, each
            // released code is added to the count record of its product, if the product has one.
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
            // Second cleanup after the re-insert: movements of this type on the return that were
            // not inserted in this run are removed, so only the new ones remain.
            commandText += "DELETE FROM ralsarel_tbl_cari_hareket_v2 WHERE islem_id = mevcut_fatura_id AND cari_hareket_islem_tipi<> 3 AND cari_hareket_islem_tipi<> -2 AND islem_tipi = cari_hareket_islem_tipi AND id NOT IN (SELECT hareket_id FROM vade_hareketler_eklenen);\n";
            // The result SELECT follows END in the same command; qr_code_bilgi drops on commit, so
            // it must run in the same transaction as the block.
            commandText += ( DdoEnd + "\nSELECT * FROM qr_code_bilgi;");
            return commandText;
        }

        /// <summary>
        /// Builds the user-log INSERT for a new purchase invoice or return. target_id is the block
        /// variable faturaId and aciklama is an SQL expression, a quoted text joined with || to a
        /// subquery for the account's short name, so the statement only works inside the block of
        /// GenerateFaturaInsertSql.
        /// </summary>
        public static string GetInsertFaturaLog(FaturaInsertRequest cRequest)
        {
            string command = "INSERT INTO ralsarel_tbl_user_log (user_id,log_date,operation_type,target_id,transaction_name,aciklama,log_time,computer_name) VALUES ({0},to_date('{1}','yyyy-MM-dd'),{2},{3},'{4}',{5},'{6}','{7}');\n";
            string Middle = String.Empty;
            string computerName = string.Empty;
            // If reading the machine name throws, Middle stays empty and gets only the opening
            // quote, and computer_name is written as empty text.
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


            // islem_tipi 1 adds "Alış", 4 adds "Alış İade"; other types add no type word.
            switch (cRequest.FaturaBilgi.islem_tipi)
            {
                case 1:
                    Middle += "Alış ";
                    break;
                case 4:
                    Middle += "Alış İade ";
                    break;
            }

            // fatura_tipi 0 is an invoice, 2 a waybill and 1 a waybill-invoice; any other value
            // adds no kind text.
            if (cRequest.FaturaBilgi.fatura_tipi == 0)
                Middle += "Faturası Ekleme";
            else if (cRequest.FaturaBilgi.fatura_tipi == 2)
                Middle += "İrsaliyesi Ekleme";
            else if (cRequest.FaturaBilgi.fatura_tipi == 1)
                Middle += "İrsaliyeli Faturası Ekleme";

            // A date entered by hand adds a sentence saying so to the log text.
            if (cRequest.ManuelFaturaTarihi)
                Middle += ".Bu Faturanın tarihi kullanıcı tarafından manuel olarak girilmiştir.";
            // The invoice number is escaped with EscapeSqlText because it sits inside the quoted
            // log text.
            Middle += $" No: {EscapeSqlText(cRequest.FaturaBilgi.fatura_no)}";
            // The quoted text is closed after "Cari: " and the next piece joins the account's
            // short name with ||, e.g. 'PC | Alış Faturası Ekleme No: 12 Tutar: 100 Cari: ' ||
            // (SELECT carikisaadi ...). An e-invoice import adds a note before "Cari:".
            Middle += $" Tutar: {cRequest.FaturaBilgi.toplam_brut_fiyat.ToString()}{(cRequest.EFaturaAktarimi ? "  E-Fatura aktarımı, Cari: '" : " Cari: '")}";
            Middle += $" || (SELECT carikisaadi FROM ralsarel_view_cari WHERE id = {cRequest.FaturaBilgi.cari_id})";

            // A missing Header is replaced on the request object with user id 1, so the log row
            // always has a user.
            if (cRequest.Header == null)
                cRequest.Header = new BusinessRequestHeader(){User = new Common.Objects.SystemTypes.RALSARELUser(){UserId = 1}};


            // operation_type 1 marks an insert; log_date and log_time come from the server clock
            // in invariant formats.
            return string.Format(command, cRequest.Header.User.UserId, DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), 1, "faturaId", "FaturaInsertTransaction", Middle, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), computerName);
        }

        /// <summary>
        /// Builds the user-log INSERT for an invoice edit: operation_type 2, target
        /// mevcut_fatura_id, and the old amount read from the block variable mevcut_fatura_tutar.
        /// It therefore only works inside the blocks of GenerateFaturaUpdateSql and
        /// GenerateAlimIadeFaturaUpdateSql.
        /// </summary>
        public static string GetUpdateFaturaLog(FaturaUpdateRequest cRequest)
        {
            string command = "INSERT INTO ralsarel_tbl_user_log (user_id,log_date,operation_type,target_id,transaction_name,aciklama,log_time,computer_name) VALUES ({0},to_date('{1}','yyyy-MM-dd'),{2},{3},'{4}',{5},'{6}','{7}');\n";
            string Middle = string.Empty;
            string computerName = Environment.MachineName;

            // Here the opening quote of the log text is part of the type word for islem_tipi 1 and
            // 4.
            switch (cRequest.FaturaBilgi.islem_tipi)
            {
                case 1:
                    Middle += "'Alış ";
                    break;
                case 4:
                    Middle += "'Alış İade ";
                    break;
            }

            // The kind text follows the same fatura_tipi codes as the insert log, with
            // "Güncelleme" in place of "Ekleme".
            if (cRequest.FaturaBilgi.fatura_tipi == 0)
                Middle += "Faturası Güncelleme";
            else if (cRequest.FaturaBilgi.fatura_tipi == 2)
                Middle += "İrsaliyesi Güncelleme";
            else if (cRequest.FaturaBilgi.fatura_tipi == 1)
                Middle += "İrsaliyeli Faturası Güncelleme";


            Middle += $" No: {EscapeSqlText(cRequest.FaturaBilgi.fatura_no)}";
            // '|| mevcut_fatura_tutar ||' closes the literal, appends the block variable and opens
            // a new literal, e.g. the text becomes "... Eski Tutar: 150 Yeni Tutar: 175 Cari: "
            // followed by the account name.
            Middle += $" Eski Tutar: '|| mevcut_fatura_tutar ||'";
            Middle += $" Yeni Tutar: {cRequest.FaturaBilgi.toplam_brut_fiyat.ToString()}{(cRequest.EFaturaAktarimi ? "  E-Fatura aktarımı, Cari: '" : " Cari: '")}";
            Middle += $" || (SELECT carikisaadi FROM ralsarel_view_cari WHERE id = {cRequest.FaturaBilgi.cari_id})";

            // As in the insert log, a missing Header is replaced on the request with user id 1.
            if (cRequest.Header == null)
                cRequest.Header = new BusinessRequestHeader() { User = new Common.Objects.SystemTypes.RALSARELUser() { UserId = 1 } };

            return string.Format(command, cRequest.Header.User.UserId, DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), 2, "mevcut_fatura_id", "FaturaUpdateTransaction", Middle, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture), computerName);
        }

        /// <summary>
        /// Inserts the account movements with fun_cari_hareket_insert (as the invoice builders do)
        /// and returns one row per movement, in list order, holding the id it got.
        /// </summary>
        public static string GetCariHareketInsertCommand(List<ralsarel_tbl_cari_hareket_v2> hareketler)
        {
            // Each movement becomes one fun_cari_hareket_insert call inside an ARRAY constructor,
            // so all inserts run in list order within one SELECT.
            var inserts = hareketler.Select(h => $"fun_cari_hareket_insert({CommonCodeBuilderMethods.InsertItemParamaterGenerate(h)})");
            // unnest turns the array of returned ids into rows, e.g. two movements give two rows
            // of id. An empty list gives ARRAY[]::integer[] and no rows.
            return "SELECT unnest(ARRAY[" + string.Join(",\n", inserts) + "]::integer[]) AS id;";
        }

        public static string GetKarekodZorunlulukUpdateCommand(FaturaInsertRequest fRequest)
        {
            // Product ids of the invoice's lines that carry at least one QR code, each id once.
            return KarekodZorunlulukKomutOlustur(fRequest.Kalemler.Where(z => z.QRCodes != null && z.QRCodes.Count > 0).Select(x => x.KalemBilgi).Select(ex => ex.urun_id).Distinct().ToList());
        }

        public static string GetKarekodZorunlulukUpdateCommand(TopluFaturaInsertRequest fRequest)
        {
            // The same selection over the lines of every invoice in a batch insert.
            return KarekodZorunlulukKomutOlustur(fRequest.FaturaListesi.SelectMany(x => x.Kalemler).Where(y => y.QRCodes != null && y.QRCodes.Count > 0).Select(x => x.KalemBilgi).Select(ex => ex.urun_id).Distinct().ToList());
        }

        public static string GetKarekodZorunlulukUpdateCommand(FaturaUpdateRequest fRequest)
        {

            // Only lines with at least one QR code count, and duplicate product ids are dropped
            // before building the command.
            return KarekodZorunlulukKomutOlustur(fRequest.FaturaKalemler.Where(y => (y.QRCodes != null && y.QRCodes.Count > 0)).Select(x => x.KalemBilgi).Select(ex => ex.urun_id).Distinct().ToList());
        }

        public static string GetKarekodZorunlulukUpdateCommand(FaturaListUpdateRequest fRequest)
        {
            // Lines from all invoices are pooled first, so an id shared across invoices appears
            // only once.
            return KarekodZorunlulukKomutOlustur(fRequest.GuncellemeFaturalari.SelectMany(z => z.FaturaKalemler).Where(y => (y.QRCodes != null && y.QRCodes.Count > 0)).Select(x => x.KalemBilgi).Select(ex => ex.urun_id).Distinct().ToList());
        }

        /// <summary>
        /// Sets karekod_bildirimi_zorunlu on the listed products in ralsarel_tbl_mustahzar_temel.
        /// </summary>
        private static string KarekodZorunlulukKomutOlustur(List<Int32> urunIdList)
        {
            String i = string.Empty;
            string listString = string.Empty;
            // A null or empty list yields an empty string rather than a statement.
            if (urunIdList != null && urunIdList.Count > 0)
            {

                foreach (int uid in urunIdList)
                {
                    listString += $"{uid},";
                }
                // Drops the trailing comma left by the loop, so "3,7," becomes "3,7".
                listString = listString.TrimEnd(',');
                // The ids are joined into a PostgreSQL array literal, so 3, 7 and 9 become
                // '{3,7,9}'::integer[] and SOME matches any of them.
                i = "UPDATE ralsarel_tbl_mustahzar_temel SET karekod_bildirimi_zorunlu = 'true' WHERE urun_id = SOME('{" + listString + "}'::integer[]);\n";
            }
            return i;
        }

        /// <summary>
        /// Builds one DO block that saves a sale: the invoice, reports, warning codes, each line
        /// with its consignment count, QR codes, campaign and prescribed quantity, magistral
        /// formulas, old drugs, examinations, the prescription, account movements, logs and ITS
        /// flags. Block variables carry the new ids (satis_fatura_id, mevcut_kalem_id, recete_id)
        /// to later statements, and tmp_id_info collects them for the SELECT after the block. Three
        /// checks raise an exception and roll back everything.
        /// </summary>
        public static string GenerateSatisFaturaInsertSql(SatisFaturaInsertRequest satisRequest, ralsarel_tbl_cari_hareket_v2 kurumCariHareket)
        {
            // Writes the request's ToString text to the debug log before the command is built.
            log.Debug(satisRequest.ToString());
            var sql = string.Empty;
            // A fresh GUID per call makes the block's dollar tag, so body text cannot end the
            // block at a fixed tag.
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
            // tmp_majistral_kalem_bilgi maps the negative id a magistral line carries in the
            // request to its new database id. tmp_id_info rows are (id, kind, product, quantity),
            // with kind 0 for the invoice, 1 for a line and 2 for the prescription.
            sql += "DROP TABLE IF EXISTS tmp_majistral_kalem_bilgi;\nCREATE TEMP TABLE tmp_majistral_kalem_bilgi(kalem_mevcut_id integer, kalem_insert_id integer)ON COMMIT DROP;\n";
            sql += "DROP TABLE IF EXISTS tmp_id_info;\nCREATE TEMP TABLE tmp_id_info(id integer, id_type integer, id_urun integer, id_urun_adet integer)ON COMMIT DROP;\n";
            //FatturaBilgi inserti
            if (satisRequest.SatisFaturaBilgi.receteli)
                sql += $"satis_fatura_id = (SELECT fun_satis_fatura_insert({CommonCodeBuilderMethods.InsertItemParamaterGenerate(satisRequest.SatisFaturaBilgi, "satis_tutar_iskonto", 0)}));\n";
            else
                sql += $"satis_fatura_id = (SELECT fun_satis_fatura_insert({CommonCodeBuilderMethods.InsertItemParamaterGenerate(satisRequest.SatisFaturaBilgi)}));\n";
            // Raises #SIDH0001# unless the returned id is found among the 20 highest ids of
            // ralsarel_tbl_satis_fatura; the exception carries the hint 'SaveExceptionLog' and
            // rolls back the block.
            sql += "IF (SELECT COUNT(*) FROM ralsarel_tbl_satis_fatura WHERE id = satis_fatura_id AND id IN (SELECT id FROM ralsarel_tbl_satis_fatura ORDER BY id DESC LIMIT 20)) < 1 THEN \n\tRAISE EXCEPTION '#SIDH0001#Satis Fatura Id Hatasi' USING HINT = 'SaveExceptionLog';\nEND IF;\n";
            // The invoice row of tmp_id_info has kind 0 and zero product and quantity.
            sql += "INSERT INTO tmp_id_info (id, id_type, id_urun, id_urun_adet) VALUES (satis_fatura_id,0,0,0);\n";
            // HastaRaporlar are saved only for Medula sales; HastaRaporList below is saved for any
            // sale that has one.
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
                // RaporBilgisiEkle writes into medula_hasta_rapor_id, which this block declares.
                sql += RaporBilgisiEkle(satisRequest.HastaRaporList);
            }

            //Tanili ilac teshisleri
            if (satisRequest.SatisFaturaBilgi.medulali)
            {
                // Every warning code of the diagnoses is upserted into the code definitions before
                // lines refer to it.
                if (satisRequest.TeshisList?.Count > 0)
                {
                    foreach (MdlTeshisDetay item in satisRequest.TeshisList.SelectMany(t => t.TeshisDetayListesi).Distinct().ToList())
                    {
                        var insParams = CommonCodeBuilderMethods.InsertItemParamaterGenerate(new ralsarel_tbl_medula_uyari_kodu_tanim { uyari_kodu = item.Kod, uyari_kodu_tanim = item.Tanim });
                        sql += $"PERFORM fun_medula_uyari_kodu_tanim_insert_or_update({insParams});\n";
                    }
                }
                // The sale's warning code rows are cleared before the line loop inserts them again
                // per line.
                sql += $"delete from ralsarel_tbl_medula_recete_uyari_kodu uyariKodu where uyariKodu.satis_id = satis_fatura_id;";
            }

            foreach (var item in satisRequest.SatisKalemler)
            {
                if (item.QrCodeList != null && item.QrCodeList.Count > 0)
                {
                    // For each line with codes, emanet_satis_adet counts the codes that have a
                    // consignment row, found by upper-cased batch and serial with LIKE; when it is
                    // above 0 the line is marked as a consignment sale. Both values are passed to
                    // the line insert below.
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
                // majistral_kalem_id is reset for every line; for a content line of a magistral it
                // takes the new id of its parent from the mapping table. The parent must therefore
                // come before its content lines in SatisKalemler, or the lookup gives NULL.
                sql += "majistral_kalem_id = 0;\n";
                if (item.SatisKalemBilgi.majistral_icerik)
                {
                    sql += $"majistral_kalem_id = (SELECT kalem_insert_id FROM tmp_majistral_kalem_bilgi WHERE kalem_mevcut_id = {item.SatisKalemBilgi.majistral_kalem_id});";
                }
                // The listed columns are replaced by block variables, tying the line to the new
                // invoice, the consignment count and flag, and the parent magistral line.
                string insParams = CommonCodeBuilderMethods.InsertItemParamaterGenerate(item.SatisKalemBilgi, new System.Collections.Generic.List<string>() { "satis_fatura_id", "emanet_adet", "is_emanet", "majistral_kalem_id" }
                    , new System.Collections.Generic.List<object>() { "satis_fatura_id", "emanet_satis_adet", "emanet_satis", "majistral_kalem_id" }, true);
                sql += $"mevcut_kalem_id = (SELECT fun_satis_fatura_kalem_insert({insParams}));\n";
                // Each line adds a kind 1 row with its product and verilen_adet, so the caller can
                // match new line ids to products.
                sql += $"INSERT INTO tmp_id_info (id, id_type, id_urun, id_urun_adet) VALUES (mevcut_kalem_id,1,{item.SatisKalemBilgi.urun_id},{item.SatisKalemBilgi.verilen_adet});\n";
                // A negative id marks a line that formulas or content lines refer to; its new id
                // is stored under that negative id.
                if (item.SatisKalemBilgi.id < 0)
                {
                    sql += $"INSERT INTO tmp_majistral_kalem_bilgi VALUES({item.SatisKalemBilgi.id},mevcut_kalem_id);\n";
                }

                // Each chosen code id is passed as a one-element array literal, e.g. 42 gives
                // '{42}'.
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
                    // The campaign amount is written with its decimal comma replaced by a dot,
                    // e.g. 12,50 becomes 12.50.
                    sql += $"PERFORM fun_kampanya_mevcut_ekle({item.SatisKalemBilgi.kampanya_id},{item.SatisKalemBilgi.kampanya_uygulama_adet},{item.SatisKalemBilgi.kampanya_uygulama_tutar.ToString().Replace(',', '.')});\n";
                }

                // For a Medula prescription sale the line records the prescribed drug and
                // quantity. First the sold product itself is looked up on the e-prescription; if
                // it is missing or has no quantity, the first prescribed product of the same
                // equivalence group is used. Example: a product sold in place of another of its
                // group takes that product's id and prescribed quantity. Nothing is written when
                // neither is found.
                if (satisRequest.SatisFaturaBilgi.receteli && satisRequest.SatisFaturaBilgi.medulali)
                {
                    sql += $"orj_ilac = {item.SatisKalemBilgi.urun_id};\n";
                    sql += $"orj_adet = (SELECT yazilan_adet FROM ralsarel_tbl_medula_recete_bilgi WHERE recete_no = '{satisRequest.SatisRecete.erecete_no?.Replace("'", "''")}' AND urun_id = {item.SatisKalemBilgi.urun_id} LIMIT 1);\n";
                    sql += "IF orj_adet IS NULL OR orj_adet <= 0 THEN\n\t";
                    // The group is taken from the product's latest esgrup row dated on or before
                    // the prescription date, formatted day/month/year for to_date.
                    sql += $"orj_ilac = (SELECT urun_id FROM ralsarel_tbl_medula_recete_bilgi WHERE urun_id IN (SELECT urun_id FROM ralsarel_tbl_mustahzar_esgrup WHERE esgrup = (SELECT esgrup FROM ralsarel_tbl_mustahzar_esgrup  WHERE urun_id = {item.SatisKalemBilgi.urun_id} AND tarih <= to_date('{satisRequest.SatisRecete.recete_tarihi.ToString("dd/MM/yyy")}','DD/MM/YYYY') ORDER BY tarih DESC LIMIT 1)) AND recete_no = '{satisRequest.SatisRecete.erecete_no?.Replace("'", "''")}' ORDER BY id LIMIT 1);\n\t";
                    sql += $"orj_adet = (SELECT yazilan_adet FROM ralsarel_tbl_medula_recete_bilgi WHERE recete_no = '{satisRequest.SatisRecete.erecete_no?.Replace("'", "''")}' AND urun_id = orj_ilac LIMIT 1);\n";
                    sql += "END IF;";
                    sql += "IF orj_adet IS NOT NULL AND orj_adet > 0 THEN\n\t";
                    sql += "UPDATE ralsarel_tbl_satis_fatura_kalem SET yazilan_adet = orj_adet, yazili_ilac = orj_ilac WHERE id = mevcut_kalem_id;\n";
                    sql += "END IF;\n";
                }

                //Medula da ilacin veya barkodun olup olmadigi kontrolu
                var gonderilenIlac = satisRequest.TeshisList?.FirstOrDefault(t => t.IlacAdi.Equals(item.MedulaAdi));
                //Medula da olan ilac için teşhis kodunu kaydetme:
                if (gonderilenIlac != null && satisRequest.SatisFaturaBilgi.medulali)
                {
                    // The diagnosis whose drug name equals the line's MedulaAdi supplies warning
                    // codes, inserted for this sale and line; a diagnosis without details deletes
                    // the line's warning rows instead.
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
            // satis_kontrol_id takes the invoice id for the check below.
            sql += "satis_kontrol_id = satis_fatura_id;\n";
            // Raises #SKAH0001# when the number of stored lines differs from the request's line
            // count, e.g. 3 lines sent but 2 stored rolls back the whole sale.
            sql += $"IF (SELECT COUNT(*) FROM ralsarel_tbl_satis_fatura_kalem sKalem WHERE sKalem.satis_fatura_id = satis_kontrol_id) <> {satisRequest.SatisKalemler.Count} THEN\n\tRAISE EXCEPTION '#SKAH0001#Satis Fatura Kalem Hatasi' USING HINT = 'SaveExceptionLog';\nEND IF;\n";
            if (satisRequest.MajistralList != null && satisRequest.MajistralList.Count > 0)
            {
                foreach (MajistralObject majistralItem in satisRequest.MajistralList)
                {
                    // A formula's satis_kalem_id is the request id of its line; the mapping table
                    // turns it into the new line id.
                    sql += $"majistral_icerik_kalem_id = (SELECT kalem_insert_id FROM tmp_majistral_kalem_bilgi WHERE kalem_mevcut_id = {majistralItem.MajistralBilgi.satis_kalem_id});\n";
                    string insParams = CommonCodeBuilderMethods.InsertItemParamaterGenerate(majistralItem.MajistralBilgi, "satis_kalem_id", "majistral_icerik_kalem_id");
                    // The formula's new id goes into majistral_bilgi_id, and each raw material
                    // below is tied to it.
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
                // Old drugs are grouped by prescription number and saved with one call per group;
                // when the prescription has a patient, hasta_id is set to that patient for every
                // row.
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
                // Each examination is tied to the new invoice through satis_id.
                foreach (ralsarel_tbl_muayene item in satisRequest.MuayeneList)
                {
                    string insParams = CommonCodeBuilderMethods.InsertItemParamaterGenerate(item, "satis_id", "satis_fatura_id");
                    sql += $"PERFORM fun_muayene_insert({insParams});\n";
                }
            }

            if (satisRequest.SatisFaturaBilgi.receteli)
            {
                string insParams = CommonCodeBuilderMethods.InsertItemParamaterGenerate(satisRequest.SatisRecete, "fatura_id", "satis_fatura_id");
                // fun_satis_recete_insert returns the prescription id into recete_id, which the
                // ICD rows below use.
                sql += $"recete_id = (SELECT fun_satis_recete_insert({insParams}));\n";
                // Raises #DRH0001# when no prescription row points at this invoice after the
                // insert.
                sql += $"IF (select count(*) from ralsarel_tbl_satis_recete where fatura_id = satis_fatura_id) = 0 THEN\nRAISE EXCEPTION '#DRH0001#Duplicate Recete Hatasi';\nEND IF;\n";
                // The prescription row of tmp_id_info has kind 2.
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
                // Only movements of islem_tipi 3 keep their debit and credit; all others have borc
                // and alacak zeroed on the request objects.
                satisRequest.CariHareket.ForEach(x => { if (x.islem_tipi != 3) { x.borc = 0; x.alacak = 0; } });
                // The entry with odeme_tipi 0 is not a payment: its due date, note and account are
                // used for the sale's debit row, and it is removed from the list.
                var defaultVadeRequestObject = satisRequest.CariHareket.FirstOrDefault(x => x.odeme_tipi == 0);
                satisRequest.CariHareket.RemoveAll(x => x.odeme_tipi == 0);

                // toplam is the sale's debit row of type Satis (2), dated like the first remaining
                // movement or now when none remain.
                ralsarel_tbl_cari_hareket_v2 toplam = new ralsarel_tbl_cari_hareket_v2
                {
                    tarih = satisRequest.CariHareket.Count > 0 ? satisRequest.CariHareket.First().tarih : System.DateTime.Now,
                    islem_tipi = (int)CariDefines.eCariIslemTipi.Satis,
                };
                // When the payments sum exactly to the invoice total the first payment's due date
                // is used; otherwise DefaultVade days from today, when set.
                if (satisRequest.CariHareket.Count > 0 && satisRequest.SatisFaturaBilgi.toplam_brut_fiyat == satisRequest.CariHareket.Sum(x => x.tutar))
                    toplam.vade_tarihi = satisRequest.CariHareket.First().vade_tarihi;
                else if (satisRequest.DefaultVade.HasValue)
                    toplam.vade_tarihi = System.DateTime.Today.AddDays(satisRequest.DefaultVade.Value);
                decimal toplamBorc = 0;

                if (satisRequest.SatisFaturaBilgi.receteli)
                {
                    // Prescription: the debit is the examination and prescription shares paid by
                    // hand, plus the drug share when it is paid by hand, plus the price difference
                    // when it is not charged to the institution. Example: 5 + 3, a drug share of
                    // 10 paid by hand and a difference of 2 give 20.
                    toplamBorc = satisRequest.SatisRecete.mua_kat_payi_elden + satisRequest.SatisRecete.rec_kat_payi_elden;

                    if (satisRequest.SatisRecete.ilac_katilim_payi_elden)
                        toplamBorc += satisRequest.SatisRecete.hasta_katilim_payi;

                    //Fiyat farki kuruma yansiyacak ise hastanin borcuna eklenmemeli
                    if (!satisRequest.SatisRecete.fiyat_farki_kuruma_yansit) toplamBorc += satisRequest.SatisRecete.fiyat_farki;

                    if (satisRequest.hastaIndirimTutar < 0)
                    {
                        // A negative hastaIndirimTutar adds a rounding movement of the
                        // patient-discount type (5) on the patient's account.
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
                    // Without a prescription the debit is the patient share plus the amount of a
                    // patient-discount movement, when there is one.
                    toplamBorc = satisRequest.SatisFaturaBilgi.hasta_payi;
                    ralsarel_tbl_cari_hareket_v2 hastaIndirimAlacaklari = satisRequest.CariHareket.FirstOrDefault(x => x.odeme_tipi == (int)CariDefines.eCariOdemeTipi.HastaIndirimi);

                    if (hastaIndirimAlacaklari != null)
                    {
                        toplamBorc += hastaIndirimAlacaklari.tutar;
                    }
                }

                toplam.borc = toplamBorc;
                // The note is "SATIŞ > ", the patient's name for a prescription, the patient's
                // name when the patient differs from the invoice account, and the note of the
                // odeme_tipi 0 entry.
                string hastaAdi = satisRequest.SatisFaturaBilgi.cari_id != satisRequest.SatisFaturaBilgi.hasta_id ? CariHelper.CariAdSoyadById(satisRequest.SatisFaturaBilgi.hasta_id) : "";
                toplam.aciklama = "SATIŞ > " + (satisRequest.SatisFaturaBilgi.receteli ? CariHelper.CariAdSoyadById(satisRequest.SatisFaturaBilgi.hasta_id) : "") + " " + hastaAdi + defaultVadeRequestObject?.aciklama;

                //Override default vade
                if (defaultVadeRequestObject != null && defaultVadeRequestObject.vade_tarihi != System.DateTime.MaxValue)
                {
                    // A due date on the odeme_tipi 0 entry overrides the one chosen above unless
                    // it is DateTime.MaxValue.
                    toplam.vade_tarihi = defaultVadeRequestObject.vade_tarihi;
                }

                //Medulasi olmayan receteli icin hasta pay fiyat kurum alacagina yazilir
                if (satisRequest.SatisFaturaBilgi.receteli && !satisRequest.SatisFaturaBilgi.medulali)
                {
                    // Prescription without Medula: the debit is set again to the patient share
                    // plus the price difference when that is not charged to the institution,
                    // replacing the sum computed above.
                    toplam.borc = satisRequest.SatisFaturaBilgi.hasta_payi;
                    //Fiyat farki kuruma yansiyacak ise hastanin borcuna eklenmemeli
                    if (!satisRequest.SatisRecete.fiyat_farki_kuruma_yansit) toplam.borc += satisRequest.SatisRecete.fiyat_farki;
                }

                if (satisRequest.CariHareket == null) satisRequest.CariHareket = new System.Collections.Generic.List<ralsarel_tbl_cari_hareket_v2>();
                // The debit row goes to the odeme_tipi 0 entry's account when it names one, else
                // to the invoice's account.
                toplam.cari_id = defaultVadeRequestObject == null || defaultVadeRequestObject?.cari_id == 0 ? satisRequest.SatisFaturaBilgi.cari_id : defaultVadeRequestObject.cari_id;
                satisRequest.CariHareket.Add(toplam);

                // Movements are written in ascending odeme_tipi order, each with the request's
                // user id or 0 when there is none.
                foreach (var item in satisRequest.CariHareket.OrderBy(x => x.odeme_tipi))
                {
                    item.user_id = satisRequest.Header != null && satisRequest.Header.User != null && satisRequest.Header.User.UserId != 0 ? satisRequest.Header.User.UserId : 0;
                    string insParams = CommonCodeBuilderMethods.InsertItemParamaterGenerate(item, "islem_id", "satis_fatura_id");
                    sql += $"PERFORM fun_cari_hareket_insert({insParams});\n";
                }

                // A terminal credit sale deactivates the active cash collections of this invoice.
                if (satisRequest.TerminalVeresiyeKaydi)
                {
                    sql += "mevcut_satis_fatura_id = satis_fatura_id;\n";
                    sql += "UPDATE ralsarel_tbl_kasa_tahsilat SET aktif = false WHERE aktif = true AND  id IN (SELECT kTahsilat.id FROM ralsarel_tbl_kasa_tahsilat kTahsilat WHERE kTahsilat.satis_fatura_id = mevcut_satis_fatura_id);\n";
                }
            }

            //Kurum cari işlemleri
            if (kurumCariHareket != null && kurumCariHareket.cari_id > 0)
            {
                // The institution's movement is written only when its account id is positive, tied
                // to the new invoice.
                string insParams = CommonCodeBuilderMethods.InsertItemParamaterGenerate(kurumCariHareket, "islem_id", "satis_fatura_id");
                sql += $"PERFORM fun_cari_hareket_insert({insParams});\n";
            }

            // Payments of older debts are inserted as given, with no field replaced; the dashed
            // lines are SQL comments marking the section.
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

            // For Medula sales the ITS notifications of every code sold on this invoice are set to
            // ignore = true.
            if (satisRequest.SatisFaturaBilgi.medulali)
            {
                sql += "_sFaturaId = satis_fatura_id;\n";
                sql += $"UPDATE ralsarel_tbl_its_bildirim SET ignore = true WHERE qr_code_id IN (SELECT qr_code_id FROM ralsarel_tbl_qr_kod WHERE satis_fatura_kalem_id IN (SELECT id FROM ralsarel_tbl_satis_fatura_kalem sKalem WHERE sKalem.satis_fatura_id = _sFaturaId));\n";
            }

            // tmp_id_info is read after END in the same command; it drops on commit.
            sql += "END " + doTag + ";SELECT * FROM tmp_id_info;";
            #endregion
            return sql;
        }

        /// <summary>
        /// For each report, saves it with fun_hasta_rapor_save into medula_hasta_rapor_id, then for
        /// each of its four child lists (active ingredients, notes, diagnoses, doctors) inserts the
        /// list tied to that id, or calls the matching delete function with the id when the list is
        /// null or empty. The text only works inside a block that declares medula_hasta_rapor_id,
        /// as both sale builders do.
        /// </summary>
        private static string RaporBilgisiEkle(List<ralsarel_tbl_hasta_rapor> raporListesi)
        {
            var query = "";
            foreach (var rapor in raporListesi)
            {
                query += string.Format("medula_hasta_rapor_id = (SELECT fun_hasta_rapor_save({0}));\n", CommonCodeBuilderMethods.InsertItemParamaterGenerate(rapor, null, null, false));

                if (rapor.rapor_etken_madde_list != null && rapor.rapor_etken_madde_list.Count > 0)
                {
                    var paramater = CommonCodeBuilderMethods.InsertArrayItemParamaterGenerate(rapor.rapor_etken_madde_list.Cast<DataBaseTypes>().ToList(), new List<string>() { "rapor_id" }, new List<object>() { "medula_hasta_rapor_id" }, false);
                    query += string.Format("PERFORM fun_hasta_rapor_etken_madde_insert({0});\n", paramater);
                }
                else
                {
                    query += string.Format("PERFORM fun_hasta_rapor_etken_madde_delete({0});\n", "medula_hasta_rapor_id");
                }

                if (rapor.rapor_aciklama_list != null && rapor.rapor_aciklama_list.Count > 0)
                {
                    var paramater = CommonCodeBuilderMethods.InsertArrayItemParamaterGenerate(rapor.rapor_aciklama_list.Cast<DataBaseTypes>().ToList(), new List<string>() { "rapor_id" }, new List<object>() { "medula_hasta_rapor_id" }, false);
                    query += string.Format("PERFORM fun_hasta_rapor_aciklama_insert({0});\n", paramater);
                }
                else
                {
                    query += string.Format("PERFORM fun_hasta_rapor_aciklama_delete({0});\n", "medula_hasta_rapor_id");
                }

                if (rapor.rapor_tani_list != null && rapor.rapor_tani_list.Count > 0)
                {
                    var paramater = CommonCodeBuilderMethods.InsertArrayItemParamaterGenerate(rapor.rapor_tani_list.Cast<DataBaseTypes>().ToList(), new List<string>() { "rapor_id" }, new List<object>() { "medula_hasta_rapor_id" }, false);
                    query += string.Format("PERFORM fun_hasta_rapor_tani_insert({0});\n", paramater);
                }
                else
                {
                    query += string.Format("PERFORM fun_hasta_rapor_tani_delete({0});\n", "medula_hasta_rapor_id");
                }

                if (rapor.rapor_doktor_list != null && rapor.rapor_doktor_list.Count > 0)
                {
                    var paramater = CommonCodeBuilderMethods.InsertArrayItemParamaterGenerate(rapor.rapor_doktor_list.Cast<DataBaseTypes>().ToList(), new List<string>() { "rapor_id" }, new List<object>() { "medula_hasta_rapor_id" }, false);
                    query += string.Format("PERFORM fun_hasta_rapor_doktor_insert({0});\n", paramater);
                }
                else
                {
                    query += string.Format("PERFORM fun_hasta_rapor_doktor_delete({0});\n", "medula_hasta_rapor_id");
                }
            }

            return query;
        }

        /// <summary>
        /// Builds the DO block that edits a saved sale in place. It locks the invoice and its
        /// lines, logs the edit, copies the current lines and codes into temp tables, then matches
        /// each requested line to a stored line of the same product or inserts it; whatever is
        /// still left in the copies is released or deleted at the end. Account movements are
        /// rebuilt according to the prescription, Medula and browser flags. The SELECT after the
        /// block returns code ids with 0 for attached and 1 for released.
        /// </summary>
        public static string GenerateSatisFaturaUpdateSql(BusinessMessages.Ticari.Fatura.SatisFaturaInsertRequest guncelFatura, ralsarel_tbl_cari_hareket_v2 kurumCariHareket)
        {
            log.Debug(guncelFatura.ToString());

            // Unless this is a Medula update, the request is treated as having its QR codes
            // chosen, so the code sections below run.
            if (!guncelFatura.isMedulaUpdate)
                guncelFatura.isKarekodSecildiMi = true;

            #region Parameter Defines

            //Cari Bilgileri
            bool hastaCariHareketKaydet = (guncelFatura.IsBrowserOperation || !guncelFatura.isMedulaUpdate) && guncelFatura.HastaCariHareketKaydet;

            #endregion


            String query = string.Empty;

            #region Query Defines and Initializations
            // The block uses the fixed tag $DOUPDATE$. mevcut_fatura_kalemler and the code tables
            // hold copies of the sale before the edit, eklenen_satis_kalemler the lines kept or
            // added in this run, and karekod_degisiklik_bilgileri the code changes returned to the
            // caller.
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
            // FOR UPDATE locks the invoice and its lines; a missing invoice or one without lines
            // raises SFIDNF and rolls back.
            query += $"mevcut_fatura_id := {guncelFatura.SatisFaturaBilgi.id};\n";
            query += @"IF NOT EXISTS (select id from ralsarel_tbl_satis_fatura where id=mevcut_fatura_id for update ) THEN 
	RAISE EXCEPTION 'SFIDNF';
END IF; 
	IF NOT EXISTS (select id from ralsarel_tbl_satis_fatura_kalem where satis_fatura_id=mevcut_fatura_id for update ) THEN 
	RAISE EXCEPTION 'SFIDNF';
END IF; 
	";

            #endregion

            // cari_adi feeds the edit log; an account id of 0 logs an empty name.
            if (guncelFatura.SatisFaturaBilgi.cari_id != 0)
                query += $"cari_adi = (SELECT carikisaadi FROM ralsarel_view_cari WHERE id = {guncelFatura.SatisFaturaBilgi.cari_id});";
            else
                query += $"cari_adi = '';\n";

            #region Log Insert
            // Distinct product ids as an array literal, e.g. lines of products 3, 3 and 7 give
            // array[3,7].
            var urun_idleri = "array[" + string.Join(",", guncelFatura.SatisKalemler.Select(x => x.SatisKalemBilgi.urun_id).Distinct()) + "]";
            // The edit log gets the total per payment type (1 cash, 2 card, 4 transfer, 3 open
            // account, then cash with a foreign-currency amount), the gross total, user, account
            // name, time, flags, institution and products, with decimal commas turned into dots.
            query += $"PERFORM fun_satis_duzenleme_log_insert({guncelFatura.SatisFaturaBilgi.id},{guncelFatura.CariHareket?.Where(x => x.odeme_tipi == 1).Sum(x => x.tutar).ToString()?.Replace(",", ".") ?? "0"},{guncelFatura.CariHareket?.Where(x => x.odeme_tipi == 2).Sum(x => x.tutar).ToString().Replace(",", ".") ?? "0"},{guncelFatura.CariHareket?.Where(x => x.odeme_tipi == 4).Sum(x => x.tutar).ToString().Replace(",", ".") ?? "0"},{guncelFatura.CariHareket?.Where(x => x.odeme_tipi == 3).Sum(x => x.tutar).ToString().Replace(",", ".") ?? "0"},{guncelFatura.CariHareket?.Where(x => x.odeme_tipi == 1 && x.doviz_miktari != 0).Sum(x => x.tutar).ToString().Replace(",", ".") ?? "0"},{guncelFatura.SatisFaturaBilgi.toplam_brut_fiyat.ToString().Replace(",", ".")},{guncelFatura.Header.User.UserId},cari_adi,'{DateTime.Now.TimeOfDay.ToString()}',{hastaCariHareketKaydet},{guncelFatura.MedulaOtomatikAktarim},{guncelFatura.SatisRecete?.kurum_id}, {urun_idleri});\n";
            #endregion

            #region Backups
            // Copies taken before any change: the lines, the codes of non-magistral lines, the
            // codes of magistral content lines, and the formula ids. Matched entries are deleted
            // from these copies as the request is applied, so what remains at the end is what the
            // edit removes.
            query += "INSERT INTO mevcut_fatura_kalemler (SELECT * FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = mevcut_fatura_id);\n";
            query += "INSERT INTO mevcut_qr_kodlar (SELECT * FROM ralsarel_tbl_qr_kod WHERE satis_fatura_kalem_id IN (SELECT id FROM mevcut_fatura_kalemler  where majistral_kalem_id =0 ));\n";
            query += "INSERT INTO mevcut_majistral_kodlar (SELECT * FROM ralsarel_tbl_qr_kod WHERE satis_fatura_kalem_id  in (select id from ralsarel_tbl_satis_fatura_kalem  where satis_fatura_id = mevcut_fatura_id AND majistral_kalem_id <>0));\n";//Majistral Qr kodlar
            query += "INSERT INTO mevcut_majistral_bilgiler (SELECT id FROM ralsarel_tbl_majistral_bilgi WHERE satis_kalem_id IN (SELECT id FROM mevcut_fatura_kalemler));\n";
            // Raw materials of every formula of the sale are deleted now and written again from
            // the request below.
            query += "DELETE FROM ralsarel_tbl_majistral_hammadde WHERE majistral_bilgi_id IN (SELECT * FROM mevcut_majistral_bilgiler);\n";

            #endregion

            // s_kontrol holds the count status for the sale date; the release loop later reads it
            // again per product.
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
            // For a Medula update outside the browser, the stored general discount amount is kept
            // first and written back after the invoice update, so the stored value is what remains
            // after this edit.
            if (guncelFatura.isMedulaUpdate && !guncelFatura.IsBrowserOperation)
                query += "satis_toplam_iskonto_tutar = (SELECT satis_tutar_iskonto FROM ralsarel_tbl_satis_fatura WHERE id = mevcut_fatura_id);\n";
                #endregion

                #region Satis Fatura Update
            // Prescription sales pass satis_tutar_iskonto as 0 to the update; automatic transfers
            // use their own update function.
            if (guncelFatura.SatisFaturaBilgi.receteli)
            {
                if (guncelFatura.MedulaOtomatikAktarim)
                {
                    query += $"PERFORM fun_satis_fatura_update_otomatik_aktarim({CommonCodeBuilderMethods.InsertItemParamaterGenerate(guncelFatura.SatisFaturaBilgi, "satis_tutar_iskonto", "0")});\n";
                }
                else
                {
                    // When the stored sale has islem_tipi 1, the prescription is inserted with
                    // fatura_id set to this invoice's id before the invoice update.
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
                // With the cash register active, the latest inactive collection of this sale gets
                // status 1 when KasaOdeme is set, else 0.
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
            // Only top-level lines (majistral_kalem_id 0) drive this loop; content lines of a
            // formula are handled inside it, right after their parent.
            foreach (SatisFaturaKalemler sKalem in guncelFatura.SatisKalemler.Where(x => x.SatisKalemBilgi.majistral_kalem_id == 0).ToList())
            {
                #region SatisKalem Insert / Update Exist control
                // Takes the first stored line of the same product not yet used in this run,
                // removes it from the copy and updates it under its own id. Example: two stored
                // lines of product 5 and two requested ones pair up one to one; a third requested
                // line is inserted as new.
                query += $"mevcut_fatura_kalem_id := (SELECT id FROM mevcut_fatura_kalemler WHERE urun_id = {sKalem.SatisKalemBilgi.urun_id} AND id NOT IN (SELECT * FROM eklenen_satis_kalemler) LIMIT 1);\n";
                query += $"IF mevcut_fatura_kalem_id IS NOT NULL AND mevcut_fatura_kalem_id > 0 THEN\n";
                query += $"DELETE FROM mevcut_fatura_kalemler WHERE id = mevcut_fatura_kalem_id;\n";
                query += $"PERFORM fun_satis_fatura_kalem_update({CommonCodeBuilderMethods.InsertItemParamaterGenerate(sKalem.SatisKalemBilgi, new List<string>() { "id", "satis_fatura_id" }, new List<object>() { "mevcut_fatura_kalem_id", "mevcut_fatura_id" }, replacePrimaryKeyColumn: true)});\n";
                query += "INSERT INTO eklenen_satis_kalemler VALUES(mevcut_fatura_kalem_id);\n";
                query += "ELSE\n";
                // When no stored line is left for the product, the line is inserted and its new id
                // used from here on.
                query += $"mevcut_fatura_kalem_id := (SELECT fun_satis_fatura_kalem_insert({CommonCodeBuilderMethods.InsertItemParamaterGenerate(sKalem.SatisKalemBilgi, "satis_fatura_id", "mevcut_fatura_id", replacePrimaryKeyColumn: true)}));\n";

                query += "INSERT INTO eklenen_satis_kalemler VALUES(mevcut_fatura_kalem_id);\n";

                // The prescribed drug and quantity are looked up only for newly inserted lines of
                // Medula prescription sales, in the same way as the sale insert.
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
                // The formula whose satis_kalem_id equals this line's request id is updated when
                // the line already has one, otherwise inserted; its id is then removed from the
                // copy and its raw materials inserted again.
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
                            // A requested code already on this line (latest by id) is kept: it is
                            // removed from the release copy and marked as sold on the line.
                            query += $"mevcut_qr_kod_id := (SELECT qr_code_id FROM ralsarel_tbl_qr_kod WHERE global_ticaret_numarasi = '{EscapeSqlText(qr.global_ticaret_numarasi)}' AND seri_numarasi = '{EscapeSqlText(qr.seri_numarasi)}' AND satis_fatura_kalem_id = mevcut_fatura_kalem_id order by qr_code_id desc limit 1);\n";
                            query += "IF mevcut_qr_kod_id IS NOT NULL AND mevcut_qr_kod_id > 0 THEN\n";
                            #region Eğer Update edilmek istenen ürüne ait karekod var ise. 

                            query += "DELETE FROM mevcut_qr_kodlar WHERE qr_code_id = mevcut_qr_kod_id;\n";
                            query += "UPDATE ralsarel_tbl_qr_kod SET satis_fatura_kalem_id = mevcut_fatura_kalem_id, bulundugu_yer = 2, stokta_mi = false WHERE qr_code_id = mevcut_qr_kod_id;\n";

                            // In count mode, a kept code that has a consignment row sets
                            // sayim_bilgi_id to its product's count record.
                            query += "IF s_kontrol.sayim_duzenleme_yap THEN\n";
                            query += $"	IF (SELECT COUNT(*) FROM ralsarel_tbl_emanet WHERE qr_code_id IN (SELECT qr_code_id FROM ralsarel_tbl_qr_kod WHERE global_ticaret_numarasi LIKE '{EscapeSqlText(qr.global_ticaret_numarasi)}' AND seri_numarasi LIKE '{EscapeSqlText(qr.seri_numarasi.ToUpper())}')) > 0 THEN\n";
                            query += $"		sayim_bilgi_id := (SELECT id FROM ralsarel_tbl_sayim_urun_bilgi WHERE urun_id = {sKalem.SatisKalemBilgi.urun_id} LIMIT 1);\n";
                            query += "	END IF;\n";
                            query += "END IF;\n";
                            #endregion
                            query += "ELSE\n";
                            #region Eğer girilmiş ise var olan karekodu olmayan  ürüne update et.   

                            // A code not yet on the line is attached by upper-cased GTIN and
                            // serial with its sale notification cleared; the latest such code id
                            // is then read into mevcut_qr_kod_id.
                            query += $"UPDATE ralsarel_tbl_qr_kod SET satis_fatura_kalem_id = mevcut_fatura_kalem_id, satis_bildirimi = false, bulundugu_yer = 2, stokta_mi = false \nWHERE  global_ticaret_numarasi = '{EscapeSqlText(qr.global_ticaret_numarasi.ToUpper())}' AND seri_numarasi = '{EscapeSqlText(qr.seri_numarasi.ToUpper())}';\n";

                            query += $"SELECT qr_code_id INTO mevcut_qr_kod_id FROM ralsarel_tbl_qr_kod WHERE global_ticaret_numarasi = '{EscapeSqlText(qr.global_ticaret_numarasi.ToUpper())}' AND seri_numarasi = '{EscapeSqlText(qr.seri_numarasi.ToUpper())}' ORDER BY qr_code_id DESC LIMIT 1;\n";

                            query += "IF s_kontrol.sayim_duzenleme_yap THEN\n";
                            query += $"	IF (SELECT COUNT(*) FROM ralsarel_tbl_emanet WHERE qr_code_id IN (SELECT qr_code_id FROM ralsarel_tbl_qr_kod WHERE global_ticaret_numarasi = '{EscapeSqlText(qr.global_ticaret_numarasi)}' AND parti_numarasi LIKE '{EscapeSqlText(qr.parti_numarasi.ToUpper())}' AND seri_numarasi LIKE '{EscapeSqlText(qr.seri_numarasi.ToUpper())}')) > 0 THEN\n";
                            query += $"		sayim_bilgi_id := (SELECT id FROM ralsarel_tbl_sayim_urun_bilgi WHERE urun_id = {sKalem.SatisKalemBilgi.urun_id} LIMIT 1);\n";
                            query += "	END IF;\n";
                            query += "END IF;\n";

                            // The code's consignments are closed and its consignment sale row is
                            // pointed at this line.
                            query += $"UPDATE ralsarel_tbl_emanet SET kapandi = 'true' WHERE qr_code_id IN (SELECT qr_code_id FROM ralsarel_tbl_qr_kod WHERE global_ticaret_numarasi = '{EscapeSqlText(qr.global_ticaret_numarasi)}' AND seri_numarasi = '{EscapeSqlText(qr.seri_numarasi)}');\n";
                            query += $"update ralsarel_tbl_emanet_satis set satis_kalem_id =  mevcut_fatura_kalem_id where emanet_id= (select id from ralsarel_tbl_emanet WHERE qr_code_id IN (SELECT qr_code_id FROM ralsarel_tbl_qr_kod WHERE global_ticaret_numarasi = '{EscapeSqlText(qr.global_ticaret_numarasi)}' AND seri_numarasi = '{EscapeSqlText(qr.seri_numarasi)}'));\n";

                            // Outside Medula the newly attached code is reported to the caller
                            // with kind 0.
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
                // Content lines are the lines whose majistral_kalem_id equals this line's request
                // id; the id < 0 test limits this to lines sent with a negative id.
                var majistral_Data = guncelFatura.SatisKalemler.Where(ex => ex.SatisKalemBilgi.majistral_kalem_id == sKalem.SatisKalemBilgi.id && sKalem.SatisKalemBilgi.id < 0).ToList();
                if (majistral_Data != null && majistral_Data.Count > 0)
                {
                    foreach (SatisFaturaKalemler Majistral_kalem in majistral_Data)
                    {
                        // Content lines are matched and updated like top-level lines, with
                        // majistral_kalem_id set to the parent's database id.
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
                        // Codes of content lines are handled only for browser operations; a newly
                        // attached one is reported with kind 0.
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
                // As in the sale insert, the diagnosis of this line's MedulaAdi supplies its
                // warning codes, or its warning rows are deleted when the diagnosis has no
                // details.
                MdlTeshis teshis = guncelFatura.TeshisList?.FirstOrDefault(t => t.IlacAdi.Equals(sKalem.MedulaAdi));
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
            // Old drugs are saved per prescription number as in the sale insert.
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
                    // Each examination is tied to this invoice through satis_id.
                    query += $"PERFORM fun_muayene_insert({CommonCodeBuilderMethods.InsertItemParamaterGenerate(muayene, "satis_id", "mevcut_fatura_id")});\n";
                }
            }
            #endregion

            // kesilen_hareket records whether any code was queued for release, which decides
            // whether the release loop is emitted.
            bool kesilen_hareket = false;
            #region Qr Genel Kontrol
            if (guncelFatura.SatisFaturaBilgi.medulali && guncelFatura.IsBrowserOperation)
            {
                // Medula browser edits release every code left in the magistral copy.
                query += "INSERT INTO karekod_degisiklik_bilgileri (SELECT qr_code_id,1 FROM mevcut_majistral_kodlar);\n";
                kesilen_hareket = true;
            }

            if (guncelFatura.isKarekodSecildiMi)//kullanıcı şü anda Qr kod girişi var yada yok işlem yapıyor ise. 
            {
                // Codes left in the copy were not requested again, and codes on lines not kept in
                // this run are released as well; both get kind 1.
                query += "INSERT INTO karekod_degisiklik_bilgileri (SELECT qr_code_id,1 FROM mevcut_qr_kodlar);\n";
                query += "INSERT INTO karekod_degisiklik_bilgileri (SELECT qr_code_id, 1 FROM ralsarel_tbl_qr_kod WHERE \nsatis_fatura_kalem_id IN (SELECT id FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = mevcut_fatura_id) AND \nsatis_fatura_kalem_id NOT IN (SELECT * FROM eklenen_satis_kalemler));\n";
                kesilen_hareket = true;
            }
            if (kesilen_hareket)
            {
                // Each released code gets satis_fatura_kalem_id -1. With a consignment row it is
                // reopened and goes to bulundugu_yer 3 out of stock; otherwise it returns to stock
                // at 1 when the count status allows stock changes, else goes to bulundugu_yer 10.
                // With count editing on, a code without consignment is added to its product's
                // count record, and otherwise that record's stok_adet, if any, drops by one.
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




            // Stored lines not kept in this run are deleted in one call, after their codes were
            // released above.
            query += "PERFORM fun_satis_fatura_kalem_delete(array(SELECT id FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = mevcut_fatura_id AND id NOT IN (SELECT * FROM eklenen_satis_kalemler)));\n";

            if (guncelFatura.HastaRaporlar != null && guncelFatura.HastaRaporlar.Count > 0)
            {
                foreach (var rapor in guncelFatura.HastaRaporlar)
                {
                    String eRapor = CommonCodeBuilderMethods.InsertItemParamaterGenerate(rapor);
                    // Old-style reports are inserted for any sale that carries them.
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
                // For Medula sales the ITS notifications of codes on this invoice's lines are set
                // to ignore = true.
                query += "UPDATE ralsarel_tbl_its_bildirim SET ignore = true WHERE qr_code_id IN (SELECT qr_code_id FROM ralsarel_tbl_qr_kod WHERE satis_fatura_kalem_id IN (SELECT id FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = mevcut_fatura_id));\n";
            }


            #region Cari Hareket Insert/Update

            #region Normal Satış Duzeltme gibi satis tipleri icin kullanilan tekil cari hareket for eder(yani kendi satölarında)
            // A single movement with odeme_tipi 0, amount 0 and a set due date only moves the due
            // date: the sale's type 2 movements get it, written as DD/MM/YYYY for to_date.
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
            // As in the sale insert, only islem_tipi 3 movements keep their debit and credit.
            guncelFatura.CariHareket?.ForEach(x =>
            {
                if (x.islem_tipi != 3)
                {
                    x.borc = 0;
                    x.alacak = 0;
                }
            });

            // The odeme_tipi 0 entry supplies the debit row's note, due date and account and is
            // removed from the payments.
            var defaultVadeRequestObject = guncelFatura.CariHareket?.FirstOrDefault(x => x.odeme_tipi == 0);
            guncelFatura.CariHareket?.RemoveAll(x => x.odeme_tipi == 0);


            // destahakkuk is the sale's debit row, computed with the same shares as in
            // GenerateSatisFaturaInsertSql.
            ralsarel_tbl_cari_hareket_v2 destahakkuk = new ralsarel_tbl_cari_hareket_v2();
            destahakkuk.tarih = DateTime.Now;
            destahakkuk.islem_tarihi = DateTime.Now;

            destahakkuk.islem_tipi = (int)CariDefines.eCariIslemTipi.Satis;
            decimal borcTutar = 0;
            if (guncelFatura.SatisFaturaBilgi.receteli)
            {
                borcTutar = (guncelFatura.SatisRecete.mua_kat_payi_elden + guncelFatura.SatisRecete.rec_kat_payi_elden);
                if (guncelFatura.SatisRecete.ilac_katilim_payi_elden != false)
                    borcTutar += guncelFatura.SatisRecete.hasta_katilim_payi;

                if (guncelFatura.SatisRecete.fiyat_farki_kuruma_yansit != true)
                    borcTutar += guncelFatura.SatisRecete.fiyat_farki;

                // A negative rounding amount adds a patient-discount movement on the invoice's
                // account, tied to this invoice's id.
                if (guncelFatura.hastaIndirimTutar < 0)
                {
                    ralsarel_tbl_cari_hareket_v2 destahakkuk2 = new ralsarel_tbl_cari_hareket_v2()
                    {
                        tarih = DateTime.Now,
                        islem_tarihi = DateTime.Now,
                        islem_tipi = (int)CariDefines.eCariIslemTipi.Satis,
                        odeme_tipi = (int)CariDefines.eCariOdemeTipi.HastaIndirimi,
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

                // Without a prescription the debit is the patient share plus the amount of a
                // patient-discount movement, when present.
                borcTutar = guncelFatura.SatisFaturaBilgi.hasta_payi;

                if (guncelFatura.SatisFaturaBilgi.receteli == false)
                {
                    ralsarel_tbl_cari_hareket_v2 checkSatisIndirim = guncelFatura.CariHareket.FirstOrDefault(x => x.odeme_tipi == (int)CariDefines.eCariOdemeTipi.HastaIndirimi);
                    if (checkSatisIndirim != null)
                    {
                        borcTutar += checkSatisIndirim.tutar;
                    }
                }
            }

            destahakkuk.borc = borcTutar;

            // The note follows the same pattern as in the sale insert: "SATIŞ > ", names, then the
            // odeme_tipi 0 entry's note.
            string hasta_cari_adi = guncelFatura.SatisFaturaBilgi.cari_id != guncelFatura.SatisFaturaBilgi.hasta_id ? CariHelper.CariAdSoyadById(guncelFatura.SatisFaturaBilgi.hasta_id) : "";
            destahakkuk.aciklama = "SATIŞ > " + (guncelFatura.SatisFaturaBilgi.receteli ? CariHelper.CariAdSoyadById(guncelFatura.SatisFaturaBilgi.hasta_id) : "") + " " + hasta_cari_adi + defaultVadeRequestObject?.aciklama;

            // The odeme_tipi 0 entry's due date is used unless it is DateTime.MaxValue.
            if (defaultVadeRequestObject != null && defaultVadeRequestObject.vade_tarihi != DateTime.MaxValue)
            {
                if (defaultVadeRequestObject.vade_tarihi != null)
                    destahakkuk.vade_tarihi = defaultVadeRequestObject.vade_tarihi;
            }

            // Prescription without Medula: the debit becomes the patient share plus the price
            // difference when not charged to the institution.
            if (guncelFatura.SatisFaturaBilgi.receteli && guncelFatura.SatisFaturaBilgi.medulali != true)
            {
                destahakkuk.borc = guncelFatura.SatisFaturaBilgi.hasta_payi;

                if (guncelFatura.SatisRecete.fiyat_farki_kuruma_yansit != true)
                    destahakkuk.borc += guncelFatura.SatisRecete.fiyat_farki;
            }
            destahakkuk.user_id = guncelFatura.Header == null || guncelFatura.Header.User == null || guncelFatura.Header.User.UserId == 0 ? 0 : guncelFatura.Header.User.UserId;
            if (guncelFatura.CariHareket == null)
                guncelFatura.CariHareket = new List<ralsarel_tbl_cari_hareket_v2>();
            // The debit row goes to the odeme_tipi 0 entry's account when it has one, else to the
            // invoice's account.
            destahakkuk.cari_id = defaultVadeRequestObject == null || defaultVadeRequestObject.cari_id == 0 ? guncelFatura.SatisFaturaBilgi.cari_id : defaultVadeRequestObject.cari_id;
            guncelFatura.CariHareket.Add(destahakkuk);

            // With the cash register active and RegHelper.KasaEkran false: for a prescription,
            // institution movements move to the request's institution when it changed, and
            // movements on patient accounts move to the invoice's account; without a prescription
            // every type 2 movement of the sale moves to the invoice's account.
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
            // For a Medula update, or a prescription with an institution, the institution's type 2
            // movement is inserted when missing, otherwise its debit is rewritten.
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
                // The debit is the movement's borc plus the price difference when that is charged
                // to the institution; e.g. 80 and 5 give 85, written with a dot.
                decimal kurumBorc = kurumCariHareket.borc + (guncelFatura.SatisRecete.fiyat_farki_kuruma_yansit ? guncelFatura.SatisRecete.fiyat_farki : 0);
                query += $"UPDATE ralsarel_tbl_cari_hareket_v2 SET borc = {kurumBorc.ToString().Replace(",", ".")} WHERE id = cari_hareket_id;\n";
                query += "END IF;\n";
            }
            #endregion

            #region Eski Hareketleri güncellenir HAsta
            if (guncelFatura.HastaCariHareketKaydet)
            {
                // Patient movements are rebuilt for Medula updates and for edits that are not
                // browser operations.
                if (guncelFatura.isMedulaUpdate || guncelFatura.IsBrowserOperation != true)
                {

                    guncelFatura.CariHareket.ForEach(x => x.user_id = guncelFatura.Header == null || guncelFatura.Header.User == null || guncelFatura.Header.User.UserId == 0 ? 0 : guncelFatura.Header.User.UserId);

                    // Distinct payment types of the request as an array literal, e.g. {1,2};
                    // stored movements of other types are queued for zeroing.
                    string odemeTipileri = $"{{{string.Join(",", guncelFatura.CariHareket.Select(x => x.odeme_tipi).Distinct())}}}";

                    #region Eski Cari Hareketlerini Sil

                    //FIX: Hangi hareketler db de silinecek ise temp altinda toplanmaktadir ve yeniden hareketler FOR EACH sekilden eklenmektedir.
                    query += "create temporary table tmp_cari_eski (cari_hareket_id integer, cari_id integer) on commit drop; " + Environment.NewLine;

                    // The first queue entries are the sale's movements whose payment type the
                    // request no longer has; for a prescription with an institution, the
                    // institution's movements are left out, and without a prescription only type 2
                    // movements count.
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
                    // Each movement goes to fun_cari_hasta_hareket_duzenle with islem_id set to
                    // this invoice and the prescription's institution id appended as the last
                    // argument.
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
                        // Per payment type, the distinct requested due dates, cheque banks, card
                        // banks, POS and card ids become array literals tested with <> ANY, which
                        // holds when the stored value differs from at least one listed value.
                        String vTarihleri = $"ANY('{{{string.Join(",", gcsRecord.VadeTarihleri.Distinct())}}}'::date[])";
                        vTarihleri = vTarihleri.Replace("01-Jan-01 12:00:00 AM", "null");

                        String cekBankalari = $"ANY('{{{string.Join(",", gcsRecord.CekBanka.Distinct())}}}'::integer[])";
                        String kbBankalari = $"ANY('{{{string.Join(",", gcsRecord.KrediKartiBanka.Distinct())}}}'::integer[])";
                        String bPosIds = $"ANY('{{{string.Join(",", gcsRecord.BankaPos.Distinct())}}}'::integer[])";
                        String krKartiIds = $"ANY('{{{string.Join(",", gcsRecord.KrediKarti.Distinct())}}}'::integer[])";

                        // Cash, card and patient discount compare only card bank, POS and card
                        // ids; other types also compare due date and cheque bank. Stored movements
                        // of the type that match the test are queued for zeroing.
                        if (gcsRecord.OdemeTipi == (int)CariDefines.eCariOdemeTipi.Nakit // nakit icin -> mevcutların arasinda banka, kart bilgisi fark etmez
                            || gcsRecord.OdemeTipi == (int)CariDefines.eCariOdemeTipi.KrediKarti // kk icin -> mevcutların arasinda banka pod, kart bilgisi fark etmez
                            || gcsRecord.OdemeTipi == (int)CariDefines.eCariOdemeTipi.HastaIndirimi) // İndirim icin -> mevcutların arasinda banka pod, kart bilgisi fark etmez
                        {
                            query = query + String.Format("insert into tmp_cari_eski(Select id,cari_id from ralsarel_tbl_cari_hareket_v2 where islem_id = {0} and islem_tipi = 2 and odeme_tipi  = {1} and (kredi_karti_banka_id <> {2} or banka_pos_id <> {3} or kredi_karti_id <> {4}) );", "mevcut_fatura_id", gcsRecord.OdemeTipi, kbBankalari, bPosIds, krKartiIds) + Environment.NewLine;
                        }
                        else
                        {
                            query = query + String.Format("insert into tmp_cari_eski(Select id,cari_id from ralsarel_tbl_cari_hareket_v2 where  islem_id = {0} and islem_tipi = 2  and odeme_tipi  = {1} and (vade_tarihi <> {2} or cek_banka_id <> {3} or kredi_karti_banka_id <> {4} or banka_pos_id <> {5} or kredi_karti_id <> {6}) ); ", "mevcut_fatura_id", gcsRecord.OdemeTipi, vTarihleri, cekBankalari, kbBankalari, bPosIds, krKartiIds) + Environment.NewLine;
                        }
                    }

                    // Any type 2 movement of the sale on an account other than the invoice's is
                    // queued too.
                    query = query + String.Format("insert into tmp_cari_eski(Select id,cari_id from ralsarel_tbl_cari_hareket_v2 where  islem_id = {0} and islem_tipi = 2 and cari_id<>{1});\n", "mevcut_fatura_id", guncelFatura.SatisFaturaBilgi.cari_id);
                    #endregion

                    #region Temp Eski cari hareketleri cari silme icin ayra1lýyor
                    // The institution movement inserted in this run, and for prescriptions every
                    // movement on the institution's account, are taken back out of the queue.
                    query += $"DELETE FROM tmp_cari_eski WHERE tmp_cari_eski.cari_hareket_id = eklenen_kurum_cari_id;\n";

                    if (guncelFatura.SatisFaturaBilgi.receteli)
                    {
                        query += $"DELETE FROM tmp_cari_eski WHERE tmp_cari_eski.cari_id = {guncelFatura.SatisRecete.kurum_id};\n";
                    }
                    #endregion

                    // The queued ids go as one array, with the user id, to
                    // fun_cari_hasta_hareket_harici_hareketleri_sifirla.
                    query = query + string.Format("Perform fun_cari_hasta_hareket_harici_hareketleri_sifirla({0}, {1});", "ARRAY(select eski.cari_hareket_id from tmp_cari_eski eski)", guncelFatura.Header.User.UserId) + Environment.NewLine;
                }
            }
            #endregion

            if (guncelFatura.SatisFaturaBilgi.receteli && guncelFatura.SatisRecete != null)
            {
                string eReceteData = CommonCodeBuilderMethods.InsertItemParamaterGenerate(guncelFatura.SatisRecete, new List<string>() { "fatura_id" }, new List<object>() { "mevcut_fatura_id" });
                // The prescription is updated last, with fatura_id tied to this invoice.
                query += $"PERFORM fun_satis_recete_update({eReceteData});\n";
            }

            //Bayiden terminale veresiye tahsilati geliyor ise aktif false cekilmelidir.
            if (guncelFatura.IsBrowserOperation && guncelFatura.TerminalVeresiyeKaydi)
            {
                //Eğer kasa aktif ise aktif false çekilmelidir.
                if (guncelFatura.isMedulaUpdate)
                {
                    // Runs only when the kasa_aktif setting is 'true'; a missing row gives a NULL
                    // condition, which the IF treats as false.
                    query += @"IF (SELECT COALESCE(value,'false') = 'true' FROM ralsarel_sys_settings_keyvalue WHERE key = 'kasa_aktif') THEN 
	" + $"UPDATE ralsarel_tbl_kasa_tahsilat SET aktif = false WHERE satis_fatura_id = {guncelFatura.SatisFaturaBilgi.id};\n";
                    query += @"END IF;";
                }
            }

            #region Kesilen Hareketlerin Eklenmesi
            if (guncelFatura.SatisKesilenFaturaBilgi != null)
            {
                var eKesilenFatura = CommonCodeBuilderMethods.InsertItemParamaterGenerate(guncelFatura.SatisKesilenFaturaBilgi, "islem_id", "mevcut_fatura_id");
                // The issued invoice record is inserted or updated and tied to this sale.
                query += $"PERFORM fun_kesilen_fatura_insert_update({eKesilenFatura});\n";
            }
            #endregion

            // User info is written with -1 when the request has no user.
            query += $"PERFORM fun_satis_fatura_user_info_update(mevcut_fatura_id,{((guncelFatura.Header == null || guncelFatura.Header.User == null || guncelFatura.Header.User.UserId == 0) ? -1 : guncelFatura.Header.User.UserId)});\n";
            // The net total is summed again from the lines and VAT is gross minus net; e.g. gross
            // 118 and lines totalling 100 net give VAT 18.
            query += $"UPDATE ralsarel_tbl_satis_fatura SET toplam_net_fiyat = (SELECT SUM(genel_iskonto_sonrasi_toplam_net_tutar) FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = {guncelFatura.SatisFaturaBilgi.id})" +
                $"WHERE id = {guncelFatura.SatisFaturaBilgi.id};" +
                $"UPDATE ralsarel_tbl_satis_fatura SET kdv_tutar = (toplam_brut_fiyat - toplam_net_fiyat) WHERE id = {guncelFatura.SatisFaturaBilgi.id};";
            #endregion

            // The change list is read after END in the same command; it drops on commit.
            query += "END $DOUPDATE$;\nSELECT * FROM karekod_degisiklik_bilgileri;";

            return query;
        }

        /// <summary>
        /// Doubles quotes first, then replaces each backslash and dollar sign with a closed literal
        /// joined to chr(92) or chr(36), e.g. A$B becomes A'||chr(36)||'B, which inside quotes
        /// evaluates back to A$B. No $ of the value then reaches a dollar-quoted block. The result
        /// is only valid inside single quotes; null stays null.
        /// </summary>
        internal static string EscapeSqlText(string value)
        {
            return value?.Replace("'", "''").Replace("\\", "'||chr(92)||'").Replace("$", "'||chr(36)||'");
        }

        /// <summary>
        /// Logger for the debug output of the sale builders.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Builds one SELECT per date range, joined with UNION, giving the range's sales total,
        /// cost from periodic unit cost, profit, average discount, units sold and counts, over
        /// invoices with a user log of operation type 7 and a discount between -100 and 100.
        /// </summary>
        public static string GeneratePrimCiroAnalizCommand(PrimAnalizRequest request)
        {
            string command = string.Empty;
            if (request.DateRanges != null)
            {
                foreach (var date in request.DateRanges)
                {
                    // One SELECT per date range, later joined with UNION. satis_adet counts every
                    // invoice in the range, while the outer aggregates only count invoices with a
                    // user log of operation type 7, so the two counts can differ.
                    command += $"(SELECT (SELECT COUNT(*) FROM ralsarel_tbl_satis_fatura WHERE satis_tarih::date BETWEEN '{date.Key.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}'::date AND '{date.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}'::date {(request.MaxIskonto > 0 ? " AND satis_oran_iskonto<=" + request.MaxIskonto.ToString(CultureInfo.InvariantCulture) : "")}) as satis_adet, '{date.Key.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}'::date as baslangic, '{date.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}'::date as bitis, CONCAT('{date.Key.ToShortDateString()}' || ' - ' || '{date.Value.ToShortDateString()}') as hedef_tarih, SUM((SELECT sum(genel_iskonto_sonrasi_toplam_brut_tutar)  FROM ralsarel_tbl_satis_fatura_kalem    WHERE ralsarel_tbl_satis_fatura_kalem.satis_fatura_id = ralsarel_tbl_satis_fatura.id)) as toplam_tutar" + "," + "COUNT(*) as toplam_adet, AVG(satis_oran_iskonto) as ortalama_iskonto, SUM((SELECT sum(ralsarel_tbl_satis_fatura_kalem.genel_iskonto_sonrasi_toplam_brut_tutar) - sum(ralsarel_tbl_satis_fatura_kalem.verilen_adet::numeric * ralsarel_tbl_satis_fatura_kalem.donemsel_birim_maliyet)         FROM ralsarel_tbl_satis_fatura_kalem         WHERE ralsarel_tbl_satis_fatura_kalem.satis_fatura_id = ralsarel_tbl_satis_fatura.id))  as toplam_kar " + "," +
                        "SUM((SELECT sum(verilen_adet)  FROM ralsarel_tbl_satis_fatura_kalem    WHERE ralsarel_tbl_satis_fatura_kalem.satis_fatura_id = ralsarel_tbl_satis_fatura.id))::integer as satilan_urun_adet," +
                        "  SUM((SELECT sum(ralsarel_tbl_satis_fatura_kalem.verilen_adet::numeric * ralsarel_tbl_satis_fatura_kalem.donemsel_birim_maliyet)          FROM ralsarel_tbl_satis_fatura_kalem         WHERE ralsarel_tbl_satis_fatura_kalem.satis_fatura_id = ralsarel_tbl_satis_fatura.id)) AS toplam_maliyet " +
                        " FROM ralsarel_tbl_satis_fatura right join ralsarel_tbl_user_log on ralsarel_tbl_user_log.target_id = ralsarel_tbl_satis_fatura.id WHERE ralsarel_tbl_satis_fatura.satis_oran_iskonto between -100 and 100 AND ralsarel_tbl_user_log.operation_type = 7 ";
                    // SecenekTipi 0 or 1 adds no sale-type filter. 2 filters islem_tipi = 1, and
                    // any higher value filters islem_tipi = 4.
                    command += request.SecenekTipi > 1 ? "AND ralsarel_tbl_satis_fatura.islem_tipi = " + (request.SecenekTipi == 2 ? "1" : "4") : "";
                    // The ids are joined straight into an IN list, e.g. [3, 8] gives "in (3,8)". A
                    // null or empty list leaves staff unfiltered.
                    command += request.UserIdList?.Count > 0 ? " AND ralsarel_tbl_user_log.user_id in (" + string.Join(",", request.UserIdList) + ")" : "";
                    // This closes the parenthesis opened at the start of the segment. The range
                    // filter and the optional MaxIskonto cap are repeated here for the outer
                    // query. MaxIskonto of zero or less means no cap.
                    command += $" AND ralsarel_tbl_satis_fatura.satis_tarih::date BETWEEN '{date.Key.ToString("yyy-MM-dd")}'::date AND '{date.Value.ToString("yyy-MM-dd")}'::date {(request.MaxIskonto > 0 ? "AND satis_oran_iskonto <=" + request.MaxIskonto.ToString(CultureInfo.InvariantCulture) : "")}) ";
                    command += " UNION ";
                }
            }
            // Each range segment ends with " UNION " (7 characters), so cutting 7 characters
            // removes only the last separator. With no ranges, or with null DateRanges, the
            // command stays empty and an empty string is returned.
            if (command.Length >= 7)
                command = command.Substring(0, (command.Length - 7));
            return command;
        }

        /// <summary>
        /// Builds a block that yields one row per date range, each with the total positive debt
        /// balance of all accounts.
        /// </summary>
        public static string GeneratePrimVeresiyeAnalizCommand(PrimAnalizRequest request)
        {
            string command = string.Empty;

            // The block runs as one anonymous PL/pgSQL statement. The temp table is dropped on
            // commit, so the SELECT after END has to run in the same transaction to see the rows.
            command += "DO $$\n" +
                    "DECLARE toplam_borc numeric;\n" +
                    "DECLARE toplam_vadesi_geciken_borc numeric;\n" +
                    "DECLARE toplam_hasta_adet numeric;\n" +
                    "DECLARE hedef_zaman_vadesi_geciken numeric;\n" +
                    "DECLARE hedef_zaman_hasta_adet integer;\n" +
                    "BEGIN\n" +
                    "DROP TABLE IF EXISTS tmp_prim_analiz_veresiye;\n" +
                    "CREATE TEMPORARY TABLE tmp_prim_analiz_veresiye (baslangic date, bitis date,date_text character varying, toplam_borc numeric, toplam_vadesi_geciken_borc numeric, toplam_hasta_adet numeric, hedef_zaman_vadesi_geciken numeric, hedef_zaman_hasta_adet integer) on commit drop;\n" +
                    "--toplam\n" +
                    "toplam_borc = (SELECT SUM(borc_bakiye) FROM ralsarel_view_cari WHERE borc_bakiye > 0);\n";

            // DateRanges is iterated without a null check, unlike the turnover query. Every row
            // gets the same overall toplam_borc, and the other per-range values are reset to null
            // before each insert.
            foreach (var date in request.DateRanges)
            {
                command +=
                         "--vadesi geciken\n" +
                         "toplam_vadesi_geciken_borc = null;\n" +
                         "--hasta adet;\n" +
                         "toplam_hasta_adet = null;\n" +
                         "--vadesi geciken;\n" +
                         "hedef_zaman_vadesi_geciken = null;\n" +
                         "--hasta adet;\n" +
                         " hedef_zaman_hasta_adet = null;\n" +
                         $"INSERT INTO tmp_prim_analiz_veresiye (baslangic , bitis ,date_text , toplam_borc , toplam_vadesi_geciken_borc , toplam_hasta_adet , hedef_zaman_vadesi_geciken , hedef_zaman_hasta_adet ) values ('{date.Key.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}'::date , '{date.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}'::date , CONCAT('{date.Key.ToShortDateString()}' || ' - ' || '{date.Value.ToShortDateString()}') , toplam_borc,toplam_vadesi_geciken_borc,toplam_hasta_adet,hedef_zaman_vadesi_geciken,hedef_zaman_hasta_adet);\n";
            }

            // The result has one row per date range, read from the temp table filled above.
            command += "END $$; SELECT * FROM tmp_prim_analiz_veresiye; ";
            return command;
        }

        /// <summary>
        /// Per date range and product, the sales of the requested products (all sold products when
        /// UrunIdList is empty), with the same invoice filters as GeneratePrimCiroAnalizCommand
        /// (user log of operation type 7, UserIdList, MaxIskonto, SecenekTipi); segments joined with UNION.
        /// </summary>
        public static string GeneratePrimUrunAnalizCommand(PrimAnalizRequest request)
        {
            var segments = new List<string>();
            // A null DateRanges gives no segments, and string.Join then returns an empty string.
            foreach (var date in request.DateRanges ?? new List<KeyValuePair<DateTime, DateTime>>())
            {
                string bas = date.Key.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), bit = date.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                // The LEFT JOIN keeps every product, and the filters sit in the join condition, so
                // a product with no sale in the range gets zero sums through COALESCE. Without
                // UrunIdList, k.id IS NOT NULL keeps only products with a matching sale.
                segments.Add($"(SELECT '{bas}'::date as baslangic, '{bit}'::date as bitis, CONCAT('{date.Key.ToShortDateString()}' || ' - ' || '{date.Value.ToShortDateString()}') as hedef_tarih, m.urun_id, m.urun_adi, m.stok_miktari, " +
                    "COALESCE(SUM(k.verilen_adet),0)::bigint as toplam_satilan_adet, COALESCE(SUM(k.genel_iskonto_sonrasi_toplam_brut_tutar),0) as toplam_satilan_tutar, COALESCE(SUM(k.verilen_adet::numeric * k.donemsel_birim_maliyet),0) as toplam_birim_maliyet, " +
                    "COALESCE(SUM(k.genel_iskonto_sonrasi_toplam_brut_tutar - k.verilen_adet::numeric * k.donemsel_birim_maliyet),0) as toplam_kar, COALESCE(SUM(k.toplam_iskontosuz_tutar),0) as toplam_iskontosuz_tutar, COALESCE(AVG(f.satis_oran_iskonto),0) as ortalama_iskonto, COUNT(DISTINCT f.id) as satis_adet " +
                    "FROM ralsarel_tbl_mustahzar_temel m LEFT JOIN (ralsarel_tbl_satis_fatura_kalem k JOIN ralsarel_tbl_satis_fatura f ON f.id = k.satis_fatura_id " +
                    $"AND f.satis_tarih::date BETWEEN '{bas}'::date AND '{bit}'::date AND f.satis_oran_iskonto BETWEEN -100 AND 100 {(request.MaxIskonto > 0 ? "AND f.satis_oran_iskonto <= " + request.MaxIskonto.ToString(CultureInfo.InvariantCulture) : "")} " +
                    (request.SecenekTipi > 1 ? "AND f.islem_tipi = " + (request.SecenekTipi == 2 ? "1 " : "4 ") : "") +
                    $"AND EXISTS (SELECT 1 FROM ralsarel_tbl_user_log l WHERE l.target_id = f.id AND l.operation_type = 7{(request.UserIdList?.Count > 0 ? " AND l.user_id IN (" + string.Join(",", request.UserIdList) + ")" : "")})) ON k.urun_id = m.urun_id " +
                    (request.UrunIdList?.Count > 0 ? "WHERE m.urun_id IN (" + string.Join(",", request.UrunIdList) + ")" : "WHERE k.id IS NOT NULL") +
                    " GROUP BY m.urun_id, m.urun_adi, m.stok_miktari)");
            }
            // Each segment is in parentheses, so UNION joins whole grouped queries.
            return string.Join(" UNION ", segments);
        }

        /// <summary>
        /// Writes each prepared inventory tracking row (envanter_kayit, already set up by the caller
        /// as a stock exit) into ralsarel_rpt_envanter_takip as a new row of its product.
        /// </summary>
        public static string SistemdenCikarilanUrunlerEnvanterOlustur(List<RALSAREL.Common.BusinessMessages.Ticari.QrCode.ProductPassiveCount> urunler)
        {
            string sql = string.Empty;
            // One INSERT per product, each ending with a semicolon, so the result runs as a list
            // of statements.
            foreach (var urun in urunler)
            {
                // urun_id of each row is replaced by the product's id from the list entry.
                sql += RowInsertSql(urun.envanter_kayit, new List<string>() { "urun_id" }, new List<object>() { urun.urun_id }) + ";\n";
            }
            return sql;
        }

        /// <summary>
        /// "INSERT INTO table (columns) VALUES (...)" for a row object whose class names its table:
        /// the columns in the order CommonCodeBuilderMethods writes the values, the key "id" as
        /// DEFAULT unless given, and the given fields as raw SQL (variables of the surrounding block).
        /// </summary>
        private static string RowInsertSql(DataBaseTypes row, List<string> fields = null, List<object> values = null)
        {
            // List properties are left out of the columns; names and values line up only because
            // both sides follow the same property order.
            var columns = row.GetType().GetProperties().Where(x => x.PropertyType.Name != typeof(List<>).Name).OrderBy(x => x.MetadataToken).Select(x => x.Name);
            var names = (fields ?? new List<string>()).ToList();
            var raw = (values ?? new List<object>()).ToList();
            // Without an explicit id the key column gets DEFAULT, so the table's column default
            // fills it.
            if (!names.Contains("id"))
            {
                names.Add("id");
                raw.Add("DEFAULT");
            }
            // The table name is the class name, e.g. ralsarel_tbl_takas_qr_code.
            return $"INSERT INTO {row.GetType().Name} ({string.Join(",", columns)}) VALUES ({CommonCodeBuilderMethods.InsertItemParamaterGenerate(row, names, raw)})";
        }

        /// <summary>
        /// Records a stock processing (ralsarel_tbl_urun_stok_isleme) and, for a QR count, its codes
        /// (ralsarel_tbl_urun_stok_isleme_karekod); returns the new processing id as the only
        /// column, which the caller hands to fun_mustahzar_stok_isle.
        /// </summary>
        public static string GenerateStokIslemeSql(RALSAREL.Common.BusinessMessages.Sayim.StokIslemeKapatRequest request)
        {
            // A data-modifying CTE inserts the processing row and exposes its id; PostgreSQL runs
            // such CTEs even when the final SELECT does not read them. A missing user is written
            // as 0.
            string sql = "WITH isleme AS (INSERT INTO ralsarel_tbl_urun_stok_isleme (isleme_tarih, sayim_kullanici, urun_id, stok_miktar, karekodlu) " +
                $"VALUES (now(), {request.Header?.User?.UserId ?? 0}, {request.UrunId}, {request.StokMiktar}, {request.KarekodluSayim}) RETURNING id)\n";
            if (request.KarekodluSayim && request.KarekodListe != null && request.KarekodListe.Count > 0)
            {
                // Each code becomes (id,'gtin',date,'batch','serial'), in the order of the
                // insert's columns after stok_isleme_id.
                var values = request.KarekodListe.Select(q => $"({q.qr_code_id},'{EscapeSqlText(q.global_ticaret_numarasi)}',to_date('{q.miad.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}','yyyy-MM-dd'),'{EscapeSqlText(q.parti_numarasi)}','{EscapeSqlText(q.seri_numarasi)}')");
                // The cross join gives every code row the same new processing id.
                sql += ", karekod AS (INSERT INTO ralsarel_tbl_urun_stok_isleme_karekod (stok_isleme_id, qr_kod_id, global_ticaret_numarasi, miad, parti_numarasi, seri_numarasi) " +
                    $"SELECT isleme.id, v.* FROM isleme, (VALUES {string.Join(",", values)}) AS v)\n";
            }
            return sql + "SELECT id FROM isleme;";
        }

        /// <summary>
        /// Records a swap invoice (ralsarel_tbl_takas_fatura), its lines and one
        /// ralsarel_tbl_takas_qr_code unit row per QR code or per unit without code, writes the QR
        /// codes as TakasInsertTransaction does (fun_alinan_takas_qr_kod_insert /
        /// fun_verilen_takas_qr_kod_insert), rebuilds the products' inventory and returns the new id.
        /// </summary>
        public static string GenerateTakasInsertCommand(RALSAREL.Common.Objects.BusinessMessages.Ticari.Takas.TakasFaturaInsertUpdateRequest request)
        {
            string bodyTag = NewDollarQuoteTag();
            string sql = "DO " + bodyTag + "\nDECLARE _takas_fatura_id integer; _kalem_id integer; _qr_id integer;\nBEGIN\n";
            sql += "DROP TABLE IF EXISTS tmp_takas_fatura_sonuc;\nCREATE TEMP TABLE tmp_takas_fatura_sonuc (id integer) ON COMMIT DROP;\n";
            // RETURNING id INTO stores the new invoice id in _takas_fatura_id, which
            // TakasKalemleriSql uses for every line.
            sql += RowInsertSql(request.TakasFatura) + " RETURNING id INTO _takas_fatura_id;\n";
            sql += TakasKalemleriSql(request);
            // The id is copied into a temp table so the SELECT after the block can return it in
            // the same transaction.
            sql += "INSERT INTO tmp_takas_fatura_sonuc VALUES (_takas_fatura_id);\nEND " + bodyTag + ";\nSELECT id FROM tmp_takas_fatura_sonuc;";
            return sql;
        }

        /// <summary>
        /// Updates a swap invoice: raises TFIDNF when it was deleted, frees the QR codes and lines
        /// the request no longer holds (settled unit rows stay), writes the lines again and returns
        /// the freed QR codes as ralsarel_tbl_qr_kod rows.
        /// </summary>
        public static string GenerateTakasUpdateCommand(RALSAREL.Common.Objects.BusinessMessages.Ticari.Takas.TakasFaturaInsertUpdateRequest request)
        {
            string bodyTag = NewDollarQuoteTag();
            int id = request.TakasFaturaId;
            // kalemIds are the lines the request keeps; qrIds the existing codes it keeps.
            var kalemIds = request.TakasList.Where(x => x.takas_kalem_id > 0).Select(x => x.takas_kalem_id).ToList();
            var qrIds = request.TakasList.Where(x => x.QrCodeList != null).SelectMany(x => x.QrCodeList).Select(x => x.qr_code_id).Where(x => x > 0).ToList();
            string sql = "DO " + bodyTag + "\nDECLARE _takas_fatura_id integer; _kalem_id integer; _qr_id integer;\nBEGIN\n";
            sql += $"IF NOT EXISTS (SELECT 1 FROM ralsarel_tbl_takas_fatura WHERE id = {id}) THEN RAISE EXCEPTION 'TFIDNF'; END IF;\n_takas_fatura_id := {id};\n";
            sql += "DROP TABLE IF EXISTS tmp_takas_iptal_qr;\nCREATE TEMP TABLE tmp_takas_iptal_qr (qr_code_id integer) ON COMMIT DROP;\n";
            // Codes on this invoice's unit rows that are unsettled (mutabakat_id 0) and not among
            // qrIds are queued as freed.
            sql += "INSERT INTO tmp_takas_iptal_qr SELECT t.qr_code_id FROM ralsarel_tbl_takas_qr_code t JOIN ralsarel_tbl_takas_fatura_kalem k ON k.id = t.takas_fatura_kalem_id " +
                $"WHERE k.takas_fatura_id = {id} AND t.qr_code_id > 0 AND t.mutabakat_id = 0 AND NOT (t.qr_code_id = ANY({CommonCodeBuilderMethods.GetListString(qrIds)}));\n";
            // The freed codes' unsettled unit rows on this invoice are deleted.
            sql += "DELETE FROM ralsarel_tbl_takas_qr_code WHERE mutabakat_id = 0 AND qr_code_id IN (SELECT qr_code_id FROM tmp_takas_iptal_qr) " +
                $"AND takas_fatura_kalem_id IN (SELECT id FROM ralsarel_tbl_takas_fatura_kalem WHERE takas_fatura_id = {id});\n";
            // For takas_tipi 1 freed codes are deactivated and taken out of stock; otherwise they
            // return to stock at bulundugu_yer 1 with their swap fields cleared.
            sql += request.TakasFatura.takas_tipi == 1
                ? "UPDATE ralsarel_tbl_qr_kod SET aktif = false, stokta_mi = false WHERE qr_code_id IN (SELECT qr_code_id FROM tmp_takas_iptal_qr);\n"
                : "UPDATE ralsarel_tbl_qr_kod SET stokta_mi = true, bulundugu_yer = 1, takas_id = 0, takas_tipi = 0 WHERE qr_code_id IN (SELECT qr_code_id FROM tmp_takas_iptal_qr);\n";
            // Lines not in kalemIds are found by this subquery; their unit rows are deleted first,
            // then the lines.
            string silinecekKalemler = $"SELECT id FROM ralsarel_tbl_takas_fatura_kalem WHERE takas_fatura_id = {id} AND NOT (id = ANY({CommonCodeBuilderMethods.GetListString(kalemIds)}))";
            sql += $"DELETE FROM ralsarel_tbl_takas_qr_code WHERE takas_fatura_kalem_id IN ({silinecekKalemler});\nDELETE FROM ralsarel_tbl_takas_fatura_kalem WHERE id IN ({silinecekKalemler});\n";
            var fatura = CommonCodeBuilderMethods.InsertItemParamaterGenerate(request.TakasFatura, new List<string>() { "id" }, new List<object>() { id });
            // Every column of the invoice is set from the request with id fixed to the invoice id,
            // names and values in the same property order.
            sql += $"UPDATE ralsarel_tbl_takas_fatura SET ({string.Join(",", typeof(ralsarel_tbl_takas_fatura).GetProperties().OrderBy(x => x.MetadataToken).Select(x => x.Name))}) = ({fatura}) WHERE id = {id};\n";
            sql += TakasKalemleriSql(request);
            // Freed codes are returned as ralsarel_tbl_qr_kod rows after the block.
            sql += "END " + bodyTag + ";\nSELECT * FROM ralsarel_tbl_qr_kod WHERE qr_code_id IN (SELECT qr_code_id FROM tmp_takas_iptal_qr);";
            return sql;
        }

        /// <summary>
        /// Block lines writing every line of a swap invoice into _kalem_id (update when the line has
        /// an id) and its unit rows, then the invoice's inventory movements
        /// (fun_takas_fatura_envanter_yaz); used by the swap invoice insert and update builders.
        /// </summary>
        private static string TakasKalemleriSql(RALSAREL.Common.Objects.BusinessMessages.Ticari.Takas.TakasFaturaInsertUpdateRequest request)
        {
            string sql = string.Empty;
            var urunIds = new List<int>();
            foreach (var t in request.TakasList)
            {
                // The product id comes from urun_id when positive, else from UrunId.
                int urunId = t.urun_id > 0 ? t.urun_id : t.UrunId;
                urunIds.Add(urunId);
                // A null GecerliKamuFiyat is stored as 0.
                var kalem = new ralsarel_tbl_takas_fatura_kalem() { urun_id = urunId, adet = t.TakasAdet, mf_adet = t.TakasMfAdet, birim_tutar = t.TakasTutar, toplam_tutar = t.TakasToplamTutar, birim_depocu_fiyat = t.GecerliDepocuFiyat, birim_psf_tutar = t.GecerliPsfTutar, birim_kamu_fiyat = t.GecerliKamuFiyat ?? 0 };
                // A line with a takas_kalem_id is updated in place under that id; a new one is
                // inserted and its id stored in _kalem_id.
                if (t.takas_kalem_id > 0)
                {
                    var degerler = CommonCodeBuilderMethods.InsertItemParamaterGenerate(kalem, new List<string>() { "id", "takas_fatura_id" }, new List<object>() { t.takas_kalem_id, "_takas_fatura_id" });
                    sql += $"_kalem_id := {t.takas_kalem_id};\nUPDATE ralsarel_tbl_takas_fatura_kalem SET ({string.Join(",", typeof(ralsarel_tbl_takas_fatura_kalem).GetProperties().OrderBy(x => x.MetadataToken).Select(x => x.Name))}) = ({degerler}) WHERE id = _kalem_id;\n";
                }
                else
                {
                    sql += RowInsertSql(kalem, new List<string>() { "takas_fatura_id" }, new List<object>() { "_takas_fatura_id" }) + " RETURNING id INTO _kalem_id;\n";
                }
                foreach (var qr in t.QrCodeList ?? new List<ralsarel_tbl_qr_kod>())
                {
                    // A received swap (type 1) with a code not yet in the system creates it
                    // through fun_alinan_takas_qr_kod_insert as taken by swap, in stock and
                    // active, tied to the line. Every other code keeps its id; for a given swap
                    // (type 2) fun_verilen_takas_qr_kod_insert is called first.
                    if (request.TakasFatura.takas_tipi == 1 && qr.qr_code_id == 0)
                    {
                        sql += $"_qr_id := (SELECT fun_alinan_takas_qr_kod_insert({CommonCodeBuilderMethods.InsertItemParamaterGenerate(qr, new List<string>() { "alis_fatura_kalem_id", "urun_id", "takas_id", "takas_tipi", "stokta_mi", "bulundugu_yer", "aktif" }, new List<object>() { 0, urunId, "_kalem_id", 1, true, (int)RALSAREL.Common.Constants.Enums.ProjectEnums.QRKodBulunduguYer.TakasAlinmis, true })}));\n";
                    }
                    else
                    {
                        if (request.TakasFatura.takas_tipi == 2)
                            sql += $"PERFORM fun_verilen_takas_qr_kod_insert({CommonCodeBuilderMethods.InsertItemParamaterGenerate(qr, new List<string>() { "takas_id" }, new List<object>() { "_kalem_id" })});\n";
                        sql += $"_qr_id := {qr.qr_code_id};\n";
                    }
                    // A unit row for this line and code is added only when absent, so writing the
                    // lines again on an update does not duplicate it.
                    sql += "IF NOT EXISTS (SELECT 1 FROM ralsarel_tbl_takas_qr_code WHERE takas_fatura_kalem_id = _kalem_id AND qr_code_id = _qr_id) THEN\n\t" +
                        RowInsertSql(new ralsarel_tbl_takas_qr_code() { urun_id = urunId }, new List<string>() { "takas_fatura_kalem_id", "qr_code_id" }, new List<object>() { "_kalem_id", "_qr_id" }) + ";\nEND IF;\n";
                }
                // Units without a QR code get unit rows with qr_code_id 0; settled ones are kept.
                sql += "DELETE FROM ralsarel_tbl_takas_qr_code WHERE takas_fatura_kalem_id = _kalem_id AND qr_code_id = 0 AND mutabakat_id = 0;\n";
                // Codeless unit rows are topped up to quantity plus free quantity minus codes,
                // e.g. 5 + 1 with 4 codes needs 2. The count subtracted is read after the delete
                // above, so it counts only settled codeless rows kept; generate_series with an end
                // below 1 adds nothing.
                sql += $"INSERT INTO ralsarel_tbl_takas_qr_code (takas_fatura_kalem_id, urun_id, mutabakat_tipi, qr_code_id, mutabakat_id, mutabakat_fiyat_tipi) SELECT _kalem_id, {urunId}, 0, 0, 0, 0 " +
                    $"FROM generate_series(1, {t.TakasAdet + t.TakasMfAdet - (t.QrCodeList?.Count ?? 0)} - (SELECT COUNT(*)::integer FROM ralsarel_tbl_takas_qr_code WHERE takas_fatura_kalem_id = _kalem_id AND qr_code_id = 0));\n";
            }
            // The invoice's inventory movements are written after all its lines.
            sql += "PERFORM fun_takas_fatura_envanter_yaz(_takas_fatura_id);\n";
            // Each distinct product's inventory is rebuilt from 1980-01-01, one date per product
            // in the array.
            if (urunIds.Count > 0)
                sql += $"PERFORM rpt_fun_envanter_tekrar_olustur({CommonCodeBuilderMethods.GetListString(urunIds.Distinct().ToList())}, array_fill('1980-01-01'::date, ARRAY[{urunIds.Distinct().Count()}]));\n";
            return sql;
        }

        /// <summary>
        /// Settles the listed swap unit rows under a new reconciliation id (next after the highest
        /// in ralsarel_tbl_takas_mutabakat_kalem): marks the unit rows, writes a reconciliation line
        /// per unit, books the difference to the pharmacy's account (cari movement type 4, Takas)
        /// when asked, and returns the id.
        /// </summary>
        public static string GenerateTakasMutabakatCommand(RALSAREL.Common.BusinessMessages.Ticari.Takas.TakasMutabikRequest request)
        {
            string bodyTag = NewDollarQuoteTag();
            string sql = "DO " + bodyTag + "\nDECLARE _mutabakat_id integer;\nBEGIN\n";
            sql += "DROP TABLE IF EXISTS tmp_takas_mutabakat_sonuc;\nCREATE TEMP TABLE tmp_takas_mutabakat_sonuc (id integer) ON COMMIT DROP;\n";
            // The new id is one more than the highest in the reconciliation table, or 1 when the
            // table is empty.
            sql += "_mutabakat_id := (SELECT COALESCE(MAX(mutabakat_id), 0) + 1 FROM ralsarel_tbl_takas_mutabakat_kalem);\n";
            foreach (var t in request.TakasList)
            {
                // Each listed unit row gets the new id, the reconciliation type and its own price
                // type.
                sql += $"UPDATE ralsarel_tbl_takas_qr_code SET mutabakat_id = _mutabakat_id, mutabakat_tipi = {request.MutabakatTipi}, mutabakat_fiyat_tipi = {t.mutabakat_fiyat_tipi} WHERE id = {t.id};\n";
            }
            // One reconciliation line per unit row, with the takas_tipi of the invoice it belongs
            // to.
            sql += "INSERT INTO ralsarel_tbl_takas_mutabakat_kalem (mutabakat_id, takas_qr_code_id, urun_id, takas_tipi) SELECT _mutabakat_id, t.id, t.urun_id, f.takas_tipi FROM ralsarel_tbl_takas_qr_code t " +
                "JOIN ralsarel_tbl_takas_fatura_kalem k ON k.id = t.takas_fatura_kalem_id JOIN ralsarel_tbl_takas_fatura f ON f.id = k.takas_fatura_id " +
                $"WHERE t.id = ANY({CommonCodeBuilderMethods.GetListString(request.TakasList.Select(x => x.id).ToList())});\n";
            // A positive Fark debits the pharmacy's account and a negative one credits it, e.g.
            // -40 gives alacak 40 and tutar 40; a zero difference, or FarkiCariyeKaydet false,
            // writes no movement.
            if (request.FarkiCariyeKaydet && request.Fark != 0)
            {
                var hareket = new ralsarel_tbl_cari_hareket_v2() { cari_id = request.EczaneId, tarih = DateTime.Now, islem_tarihi = DateTime.Now, vade_tarihi = DateTime.Now, islem_tipi = 4, borc = request.Fark > 0 ? request.Fark : 0, alacak = request.Fark < 0 ? -request.Fark : 0, tutar = Math.Abs(request.Fark), odeme_tipi = (int)CariDefines.eCariOdemeTipi.Acik, aciklama = "Takas Mütabakat Farkı", user_id = request.UserId };
                // The movement's islem_id is the new reconciliation id.
                sql += $"PERFORM fun_cari_hareket_insert({CommonCodeBuilderMethods.InsertItemParamaterGenerate(hareket, new List<string>() { "islem_id" }, new List<object>() { "_mutabakat_id" })});\n";
            }
            sql += "INSERT INTO tmp_takas_mutabakat_sonuc VALUES (_mutabakat_id);\nEND " + bodyTag + ";\nSELECT id FROM tmp_takas_mutabakat_sonuc;";
            return sql;
        }

        /// <summary>
        /// Keeps a sale cancelled before it was saved among the deleted sales
        /// (ralsarel_tbl_satis_fatura_silinenler and ralsarel_tbl_satis_fatura_kalem_silinenler),
        /// under an id from the sales invoice sequence, with the user of each line in
        /// ralsarel_tbl_satis_kullanici_bilgi.
        /// </summary>
        public static string GenerateSatisIptalCommand(RALSAREL.Common.BusinessMessages.Ticari.Satis.IptalSatisInsertRequest request)
        {
            string bodyTag = NewDollarQuoteTag();
            var kalemler = request.SatisFaturaKalemler ?? new List<ralsarel_tbl_satis_fatura_kalem>();
            // The deleted invoice's totals are summed from its lines; VAT is gross minus net.
            var fatura = new ralsarel_tbl_satis_fatura_silinenler() { islem_tipi = request.SatisTipi, satis_tarih = request.AcilmaTarih, hasta_id = request.HastaId, silme_tarihi = DateTime.Now, aciklama = "İptal Satış", iskontosuz_tutar = kalemler.Sum(x => x.toplam_iskontosuz_tutar), toplam_brut_fiyat = kalemler.Sum(x => x.genel_iskonto_sonrasi_toplam_brut_tutar), toplam_net_fiyat = kalemler.Sum(x => x.genel_iskonto_sonrasi_toplam_net_tutar), hasta_payi = kalemler.Sum(x => x.hasta_payi_tutar), kurum_payi = kalemler.Sum(x => x.kurum_payi_tutar), toplam_fark = kalemler.Sum(x => x.toplam_fark) };
            fatura.kdv_tutar = fatura.toplam_brut_fiyat - fatura.toplam_net_fiyat;
            string sql = "DO " + bodyTag + "\nDECLARE _iptal_id integer; _kalem_id integer;\nBEGIN\n";
            // The id comes from the sales invoice sequence, so it is never one that sequence gives
            // a live sale.
            sql += "_iptal_id := nextval(pg_get_serial_sequence('ralsarel_tbl_satis_fatura', 'id'));\n";
            sql += RowInsertSql(fatura, new List<string>() { "id" }, new List<object>() { "_iptal_id" }) + ";\n";
            foreach (var kalem in kalemler)
            {
                // The line is written by column name: the deleted lines table has the sale line's columns.
                sql += "_kalem_id := nextval(pg_get_serial_sequence('ralsarel_tbl_satis_fatura_kalem', 'id'));\n";
                // jsonb_populate_record fills columns by matching JSON keys to column names and
                // ignores other keys; || replaces id and satis_fatura_id with the new ids.
                sql += "INSERT INTO ralsarel_tbl_satis_fatura_kalem_silinenler SELECT * FROM jsonb_populate_record(NULL::ralsarel_tbl_satis_fatura_kalem_silinenler, " +
                    $"'{EscapeSqlText(JsonConvert.SerializeObject(kalem))}'::jsonb || jsonb_build_object('id', _kalem_id, 'satis_fatura_id', _iptal_id));\n";
                // One user info row per line, tied to the new ids, with the line's product and
                // quantity.
                sql += RowInsertSql(new ralsarel_tbl_satis_kullanici_bilgi() { urun_id = kalem.urun_id, urun_adet = kalem.verilen_adet, kullanici_id = request.KullaniciId }, new List<string>() { "satis_fatura_id", "satis_fatura_kalem_id" }, new List<object>() { "_iptal_id", "_kalem_id" }) + ";\n";
            }
            sql += "END " + bodyTag + ";";
            return sql;
        }

        /// <summary>
        /// Writes the discount and amount fields of a saved sale and of its saved lines again
        /// (fun_satis_fatura_update, fun_satis_fatura_kalem_update) and recomputes the invoice's net
        /// total and VAT from its lines, as GenerateSatisFaturaUpdateSql ends.
        /// </summary>
        public static string GenerateFaturaMaliyetDuzenleme(SatisFaturaInsertRequest request)
        {
            string bodyTag = NewDollarQuoteTag();
            int faturaId = request.SatisFaturaBilgi.id;
            string sql = "DO " + bodyTag + "\nBEGIN\n";
            sql += $"PERFORM fun_satis_fatura_update({CommonCodeBuilderMethods.InsertItemParamaterGenerate(request.SatisFaturaBilgi)});\n";
            // Only lines with a saved id are updated; lines without one are skipped.
            foreach (var kalem in (request.SatisKalemler ?? new List<SatisFaturaKalemler>()).Where(x => x.SatisKalemBilgi != null && x.SatisKalemBilgi.id > 0))
            {
                // satis_fatura_id of each line is fixed to the invoice's id.
                sql += $"PERFORM fun_satis_fatura_kalem_update({CommonCodeBuilderMethods.InsertItemParamaterGenerate(kalem.SatisKalemBilgi, new List<string>() { "satis_fatura_id" }, new List<object>() { faturaId })});\n";
            }
            sql += $"UPDATE ralsarel_tbl_satis_fatura SET toplam_net_fiyat = (SELECT SUM(genel_iskonto_sonrasi_toplam_net_tutar) FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = {faturaId}) WHERE id = {faturaId};\n";
            sql += $"UPDATE ralsarel_tbl_satis_fatura SET kdv_tutar = (toplam_brut_fiyat - toplam_net_fiyat) WHERE id = {faturaId};\n";
            sql += "END " + bodyTag + ";";
            return sql;
        }

        /// <summary>
        /// Records a sales return: the return invoice (ralsarel_tbl_satis_iade_fatura, linked to the
        /// returned sale), a line per returned product with its QR codes
        /// (ralsarel_tbl_satis_iade_qr_kod) and its quantity back in stock
        /// (fun_satis_iade_kalem_envanter_yaz), puts those codes back in stock, books the return's
        /// account movements (fun_cari_hareket_insert) and returns the return invoice id.
        /// </summary>
        public static string GenerateSatisIadeCommand(RALSAREL.Common.BusinessMessages.Ticari.Satis.SatisIadeFaturaInsertRequest request)
        {
            string bodyTag = NewDollarQuoteTag();
            string sql = "DO " + bodyTag + "\nDECLARE _iade_id integer; _kalem_id integer;\nBEGIN\n";
            sql += "DROP TABLE IF EXISTS tmp_satis_iade_sonuc;\nCREATE TEMP TABLE tmp_satis_iade_sonuc (id integer) ON COMMIT DROP;\n";
            // satis_fatura_id of the request is used when positive, else the one on IadeFatura.
            sql += RowInsertSql(request.IadeFatura, new List<string>() { "satis_fatura_id" }, new List<object>() { request.satis_fatura_id > 0 ? request.satis_fatura_id : request.IadeFatura.satis_fatura_id }) + " RETURNING id INTO _iade_id;\n";
            foreach (var kalem in request.SatisIadeKalemler ?? new List<RALSAREL.Common.BusinessMessages.Ticari.Satis.SatisIadeFaturaKalemBilgi>())
            {
                var qrList = kalem.KalemQrKodList ?? new List<ralsarel_tbl_satis_iade_qr_kod>();
                // The quantity is the larger of the code count and the selected sale quantities,
                // e.g. 2 codes and 3 selected units give 3.
                int adet = Math.Max(qrList.Count, kalem.UrunSatisBilgiList?.Where(x => x.selected).Sum(x => x.adet) ?? 0);
                // The chosen price is written with invariant culture, so its decimal separator is
                // a dot.
                sql += $"INSERT INTO ralsarel_tbl_satis_iade_fatura_kalem (satis_iade_fatura_id, urun_id, adet, birim_fiyat) VALUES (_iade_id, {kalem.FaturaKalemBilgi.urun_id}, {adet}, {kalem.SeciliFiyat.ToString(CultureInfo.InvariantCulture)}) RETURNING id INTO _kalem_id;\n";
                // Called right after the line insert, with the new line id.
                sql += "PERFORM fun_satis_iade_kalem_envanter_yaz(_kalem_id);\n";
                foreach (var qr in qrList)
                {
                    sql += RowInsertSql(qr, new List<string>() { "satis_iade_kalem_id" }, new List<object>() { "_kalem_id" }) + ";\n";
                }
                // The returned codes go back to stock at bulundugu_yer 1.
                if (qrList.Count > 0)
                    sql += $"UPDATE ralsarel_tbl_qr_kod SET stokta_mi = true, bulundugu_yer = 1 WHERE qr_code_id = ANY({CommonCodeBuilderMethods.GetListString(qrList.Select(x => x.qr_code_id).ToList())});\n";
            }
            foreach (var hareket in request.IadeCariHareket ?? new List<ralsarel_tbl_cari_hareket_v2>())
            {
                // The return's movements are tied to the return invoice through islem_id.
                sql += $"PERFORM fun_cari_hareket_insert({CommonCodeBuilderMethods.InsertItemParamaterGenerate(hareket, "islem_id", "_iade_id")});\n";
            }
            sql += "INSERT INTO tmp_satis_iade_sonuc VALUES (_iade_id);\nEND " + bodyTag + ";\nSELECT id FROM tmp_satis_iade_sonuc;";
            return sql;
        }

        /// <summary>
        /// Applies one general discount rate to every listed sale: each line's after-general-discount
        /// amounts become its amounts after all line discounts less the rate, and the invoice's
        /// rate, discount amount, totals and VAT are summed again from its lines.
        /// </summary>
        public static string GenerateTopluFaturaIskontoAyarla(RALSAREL.Common.BusinessMessages.Ticari.Satis.SatisTopluFaturaIskontoUygulaRequest request)
        {
            // A null id list is treated as an empty one.
            string idList = CommonCodeBuilderMethods.GetListString(request.SatisFaturaIdList ?? new List<int>());
            string oran = request.IskontoOran.ToString(CultureInfo.InvariantCulture);
            // Example: rate 10 on a line of 200.00 after all line discounts gives ROUND(200 * 90 /
            // 100, 2) = 180.00.
            string sql = $"UPDATE ralsarel_tbl_satis_fatura_kalem SET genel_iskonto_sonrasi_toplam_brut_tutar = ROUND(kalem_tum_iskontolar_sonrasi_brut_tutar * (100 - {oran}) / 100, 2), " +
                $"genel_iskonto_sonrasi_toplam_net_tutar = ROUND(kalem_tum_iskontolar_sonrasi_net_tutar * (100 - {oran}) / 100, 2) WHERE satis_fatura_id = ANY({idList});\n";
            // satis_tutar_iskonto becomes the total after line discounts minus the new gross, e.g.
            // 200 - 180 = 20; every listed invoice gets the same rate.
            sql += $"UPDATE ralsarel_tbl_satis_fatura f SET satis_oran_iskonto = {oran}, satis_tutar_iskonto = k.iskontosuz - k.brut, toplam_brut_fiyat = k.brut, toplam_net_fiyat = k.net, kdv_tutar = k.brut - k.net " +
                "FROM (SELECT satis_fatura_id, SUM(kalem_tum_iskontolar_sonrasi_brut_tutar) AS iskontosuz, SUM(genel_iskonto_sonrasi_toplam_brut_tutar) AS brut, SUM(genel_iskonto_sonrasi_toplam_net_tutar) AS net " +
                $"FROM ralsarel_tbl_satis_fatura_kalem WHERE satis_fatura_id = ANY({idList}) GROUP BY satis_fatura_id) k WHERE f.id = k.satis_fatura_id;\n";
            return sql;
        }

        /// <summary>
        /// Rewrites the prescribed drugs of one e-prescription in ralsarel_tbl_medula_recete_bilgi
        /// (recete_no, urun_id, yazilan_adet), which the sale builders read back as orj_adet.
        /// Barcodes unknown to fun_urunid_from_barcod are skipped.
        /// </summary>
        public static string GenerateReceteDetayKayitCommand(RALSAREL.Common.BusinessMessages.MedulaObjects.EreceteDetay receteDetay)
        {
            string bodyTag = NewDollarQuoteTag();
            string receteNo = EscapeSqlText(receteDetay.EReceteNo);
            string sql = "DO " + bodyTag + "\nBEGIN\n";
            // All rows of this prescription are deleted first, so the table ends up holding
            // exactly the drugs of this call.
            sql += $"DELETE FROM ralsarel_tbl_medula_recete_bilgi WHERE recete_no = '{receteNo}';\n";
            foreach (var ilac in receteDetay.YazilanIlaclar)
            {
                int adet;
                // An Adet that is not a number leaves adet at 0.
                int.TryParse(ilac.Adet, out adet);
                // The product id comes from the barcode; the WHERE u.id > 0 test writes no row
                // when the id is 0, negative or NULL.
                sql += $"INSERT INTO ralsarel_tbl_medula_recete_bilgi (recete_no, urun_id, yazilan_adet) SELECT '{receteNo}', u.id, {adet} FROM (SELECT fun_urunid_from_barcod('{EscapeSqlText(ilac.Barkod)}') AS id) u WHERE u.id > 0;\n";
            }
            sql += "END " + bodyTag + ";";
            return sql;
        }
    }
}
