/*
 * Builds PostgreSQL text for stock counts in two groups. The per-product builders join short
 * pieces in a fixed order: alt_sayim_id is set first, then sayim_urun_bilgi_id is set by an insert
 * or to the known id, then one IF block per code, and last a recount of stok_adet. Each later
 * piece reads the variables set by the earlier ones, so the order cannot change. The closing
 * builders return separate statements, and the id lists are cut into chunks by ListeyiBol.
 */
using RALSAREL.Common.BusinessMessages.Sayim;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Common.Helpers.CodeBuilders
{
    /// <summary>
    /// Builds the stock count SQL. The *KoduOlustur pieces of SayimBilgiListGuncelleTransaction run
    /// inside its DO block (variables alt_sayim_id, sayim_urun_bilgi_id, sayim_karekod_id) and report
    /// into karekod_eslesme_bilgi (sayim_qr_id, parti_no, seri_no, sayim_bilgi_id, urun_id): a product
    /// row as (-1, NULL, NULL, its id, urun_id), a code as (its id or -1 when already counted, parti, seri, ...).
    /// </summary>
    public static class SayimCodeBuilders
    {
        /// <summary>
        /// Chunk size for ListeyiBol: 120 ids give commands over 50, 50 and 20 ids.
        /// </summary>
        private const int CS_LIST_SIZE = 50;

        /// <summary>
        /// Without codes there is no recount, so the stok_adet in the product object is stored as
        /// given.
        /// </summary>
        public static string KarekodsuzInsertKoduOlustur(SayimBilgiGuncelleListObject obj)
        {
            return UrunInsertKoduOlustur(obj);
        }

        public static string KarekodsuzGuncellemeKoduOlustur(SayimBilgiGuncelleListObject obj)
        {
            return UrunGuncellemeKoduOlustur(obj);
        }

        public static string KarekodluInsertKoduOlustur(SayimBilgiGuncelleListObject obj)
        {
            string command = UrunInsertKoduOlustur(obj);
            // Codes go in list order within one block, so a code listed twice is stored once; the
            // second copy finds the first (COUNT > 0) and is reported with -1.
            foreach (var karekod in obj.UrunSayimKarekodBilgi)
            {
                command += KarekodInsertKoduOlustur(karekod, obj.UrunSayimBilgi.urun_id);
            }
            // The recount comes last so stok_adet matches every code row under
            // sayim_urun_bilgi_id, the ones just inserted included.
            return command + StokAdetKoduOlustur();
        }

        public static string KarekodluGuncellemeKoduOlustur(SayimBilgiGuncelleListObject obj)
        {
            string command = UrunGuncellemeKoduOlustur(obj);
            // Codes already stored in the count keep their id; only the new ones are inserted.
            foreach (var karekod in obj.UrunSayimKarekodBilgi.Where(ex => ex.id <= 0))
            {
                command += KarekodInsertKoduOlustur(karekod, obj.UrunSayimBilgi.urun_id);
            }
            return command + StokAdetKoduOlustur();
        }

        public static string KarekodKaldirmaKoduOlustur(SayimBilgiGuncelleListObject obj)
        {
            // The variable is set to the product row id so the closing recount targets the row
            // whose codes are deleted by id.
            string command = string.Format("sayim_urun_bilgi_id := {0};\n", obj.UrunSayimBilgi.id);
            foreach (var karekod in obj.UrunSayimKarekodBilgi)
            {
                command += string.Format("PERFORM fun_sayim_sayim_karekod_bilgi_delete({0});\n", karekod.id);
            }
            return command + StokAdetKoduOlustur();
        }

        /// <summary>
        /// Writes the shelf where each found product (counted amount above zero) was counted onto its product card.
        /// </summary>
        public static string RafDuzenlemeKoduOlustur(SayimKapatRequest request)
        {
            // Products counted at zero or with no shelf keep their current raf_yeri.
            var bulunanlar = request.UrunSayimBilgi.Select(x => x.UrunSayimBilgi)
                .Where(ex => ex.stok_adet > 0 && !string.IsNullOrEmpty(ex.raf_yeri)).ToList();
            string rafYerleri = string.Join(",", bulunanlar.Select(ex => "'" + CommandBuilderHelper.EscapeSqlText(ex.raf_yeri) + "'"));
            // unnest pairs the two arrays by position, and both are built from bulunanlar in the
            // same order, so each id gets its own shelf.
            return string.Format("UPDATE ralsarel_tbl_mustahzar_temel m SET raf_yeri = s.raf_yeri FROM unnest({0}, ARRAY[{1}]::varchar[]) AS s(urun_id, raf_yeri) WHERE m.urun_id = s.urun_id;",
                CommonCodeBuilderMethods.GetListString(bulunanlar.Select(ex => ex.urun_id).ToList()), rafYerleri);
        }

        /// <summary>
        /// Rebuilds the inventory of the counted products from its start, CS_LIST_SIZE products a command.
        /// </summary>
        public static List<string> EnvanterDuzenlenmeFonksiyonKoduOlustur(SayimKapatRequest request)
        {
            // Distinct keeps a product counted under several sub-counts from being rebuilt twice.
            var urunIdList = request.UrunSayimBilgi.Select(ex => ex.UrunSayimBilgi.urun_id).Distinct().ToList();
            // The doubled braces give literal braces: ids [5, 7] give
            // '{01/01/1980,01/01/1980}'::date[], one start date per id.
            return ListeyiBol(urunIdList).Select(ids => string.Format("SELECT rpt_fun_envanter_tekrar_olustur({0},'{{{1}}}'::date[]);",
                CommonCodeBuilderMethods.GetListString(ids), string.Join(",", ids.Select(ex => "01/01/1980")))).ToList();
        }

        /// <summary>
        /// Sets the stock of the products left out of a full count to zero, CS_LIST_SIZE products a query.
        /// </summary>
        public static List<string> StokSifirlamaSorguGetir(List<int> urunIdList)
        {
            // The second list has one 0 per id, so each product in the chunk is paired with a zero
            // stock.
            return ListeyiBol(urunIdList).Select(ids => string.Format("SELECT fun_sayim_stok_miktari_ayarla({0},{1});",
                CommonCodeBuilderMethods.GetListString(ids), CommonCodeBuilderMethods.GetListString(ids.Select(ex => 0).ToList()))).ToList();
        }

        private static string UrunInsertKoduOlustur(SayimBilgiGuncelleListObject obj)
        {
            string command = AltSayimKoduOlustur(obj);
            // sayim_urun_bilgi_id takes the id returned by the insert, which the code and recount
            // pieces then use.
            command += string.Format("sayim_urun_bilgi_id := (SELECT fun_sayim_sayim_urun_bilgi_insert({0}));\n",
                CommonCodeBuilderMethods.InsertItemParamaterGenerate(obj.UrunSayimBilgi, "alt_sayim_id", "alt_sayim_id"));
            // -1 in sayim_qr_id marks this report row as the product row, not a code.
            command += string.Format("INSERT INTO karekod_eslesme_bilgi VALUES (-1, NULL, NULL, sayim_urun_bilgi_id, {0});\n", obj.UrunSayimBilgi.urun_id);
            return command;
        }

        private static string UrunGuncellemeKoduOlustur(SayimBilgiGuncelleListObject obj)
        {
            string command = AltSayimKoduOlustur(obj);
            // An update keeps the stored row id, so the variable takes the object's id directly.
            command += string.Format("sayim_urun_bilgi_id := {0};\n", obj.UrunSayimBilgi.id);
            command += string.Format("PERFORM fun_sayim_sayim_urun_bilgi_update({0});\n",
                CommonCodeBuilderMethods.InsertItemParamaterGenerate(obj.UrunSayimBilgi, "alt_sayim_id", "alt_sayim_id"));
            return command;
        }

        private static string AltSayimKoduOlustur(SayimBilgiGuncelleListObject obj)
        {
            // A sub-count with a positive id wins: AltSayimBilgi.id 12 over alt_sayim_id 9 gives
            // 12; with AltSayimBilgi null it gives 9.
            int altSayimId = obj.AltSayimBilgi != null && obj.AltSayimBilgi.id > 0 ? obj.AltSayimBilgi.id : obj.UrunSayimBilgi.alt_sayim_id;
            return string.Format("alt_sayim_id := {0};\n", altSayimId);
        }

        /// <summary>
        /// A code already in the count is not stored twice: it is reported with id -1 (MukerrerKarekod).
        /// </summary>
        private static string KarekodInsertKoduOlustur(ralsarel_tbl_sayim_karekod_bilgi karekod, int urunId)
        {
            string gtin = CommandBuilderHelper.EscapeSqlText(karekod.global_ticaret_numarasi);
            // A missing batch number becomes an unquoted SQL NULL, while the serial is always
            // written quoted.
            string parti = karekod.parti_numarasi == null ? "NULL" : "'" + CommandBuilderHelper.EscapeSqlText(karekod.parti_numarasi) + "'";
            string seri = CommandBuilderHelper.EscapeSqlText(karekod.seri_numarasi);
            // The duplicate check covers every row of the table by GTIN and serial, not only the
            // rows of this count.
            string command = string.Format("IF (SELECT COUNT(*) FROM ralsarel_tbl_sayim_karekod_bilgi WHERE global_ticaret_numarasi = '{0}' AND seri_numarasi = '{1}') > 0 THEN\n", gtin, seri);
            command += string.Format("\tINSERT INTO karekod_eslesme_bilgi VALUES (-1, {0}, '{1}', sayim_urun_bilgi_id, {2});\nELSE\n", parti, seri, urunId);
            // miad is written as yyyy-MM-dd to match the to_date mask in the same call.
            command += string.Format("\tsayim_karekod_id := (SELECT fun_sayim_sayim_karekod_bilgi_insert(0,{0},sayim_urun_bilgi_id, {1}, '{2}', to_date('{3}','yyyy-MM-dd'), {4} , '{5}',{6}, {7}, {8}));\n",
                urunId, karekod.qr_kod_id, gtin, karekod.miad.ToString("yyyy-MM-dd"), parti, seri, karekod.bulundugu_yer, karekod.giris_kullanici, karekod.durum);
            // A new code is reported with the id the insert returned, unlike the -1 of a
            // duplicate.
            command += string.Format("\tINSERT INTO karekod_eslesme_bilgi VALUES (sayim_karekod_id, {0}, '{1}', sayim_urun_bilgi_id, {2});\nEND IF;\n", parti, seri, urunId);
            return command;
        }

        private static string StokAdetKoduOlustur()
        {
            return "UPDATE ralsarel_tbl_sayim_urun_bilgi SET stok_adet=(SELECT COUNT(*) FROM ralsarel_tbl_sayim_karekod_bilgi bilgi WHERE bilgi.sayim_bilgi_id=sayim_urun_bilgi_id) WHERE id=sayim_urun_bilgi_id;\n";
        }

        private static List<List<int>> ListeyiBol(List<int> idList)
        {
            var result = new List<List<int>>();
            // Skip/Take walks the list in steps of CS_LIST_SIZE; an empty list gives no chunks and
            // so no commands.
            for (int i = 0; i < idList.Count; i += CS_LIST_SIZE)
            {
                result.Add(idList.Skip(i).Take(CS_LIST_SIZE).ToList());
            }
            return result;
        }
    }
}
