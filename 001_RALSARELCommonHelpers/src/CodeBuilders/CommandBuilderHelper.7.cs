using System.Linq;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Reflection;
using log4net.Repository.Hierarchy;
using log4net;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.Objects.BusinessMessages.Prim;

namespace RALSAREL.Common.Helpers.CodeBuilders
{
    public static partial class CommandBuilderHelper
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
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
                    command += $"(SELECT (SELECT COUNT(*) FROM ralsarel_tbl_satis_fatura WHERE satis_tarih::date BETWEEN '{date.Key.ToString()}'::date AND '{date.Value.ToString()}'::date {(request.MaxIskonto > 0 ? " AND satis_oran_iskonto<=" + request.MaxIskonto.ToString() : "")}) as satis_adet, '{date.Key.ToString()}'::date as baslangic, '{date.Value.ToString()}'::date as bitis, CONCAT('{date.Key.ToShortDateString()}' || ' - ' || '{date.Value.ToShortDateString()}') as hedef_tarih, SUM((SELECT sum(genel_iskonto_sonrasi_toplam_brut_tutar)  FROM ralsarel_tbl_satis_fatura_kalem    WHERE ralsarel_tbl_satis_fatura_kalem.satis_fatura_id = ralsarel_tbl_satis_fatura.id)) as toplam_tutar" + "," + "COUNT(*) as toplam_adet, AVG(satis_oran_iskonto) as ortalama_iskonto, SUM((SELECT sum(ralsarel_tbl_satis_fatura_kalem.genel_iskonto_sonrasi_toplam_brut_tutar) - sum(ralsarel_tbl_satis_fatura_kalem.verilen_adet::numeric * ralsarel_tbl_satis_fatura_kalem.donemsel_birim_maliyet)         FROM ralsarel_tbl_satis_fatura_kalem         WHERE ralsarel_tbl_satis_fatura_kalem.satis_fatura_id = ralsarel_tbl_satis_fatura.id))  as toplam_kar " + "," +
                        "SUM((SELECT sum(verilen_adet)  FROM ralsarel_tbl_satis_fatura_kalem    WHERE ralsarel_tbl_satis_fatura_kalem.satis_fatura_id = ralsarel_tbl_satis_fatura.id))::integer as satilan_urun_adet," +
                        "  SUM((SELECT sum(ralsarel_tbl_satis_fatura_kalem.verilen_adet::numeric * ralsarel_tbl_satis_fatura_kalem.donemsel_birim_maliyet)          FROM ralsarel_tbl_satis_fatura_kalem         WHERE ralsarel_tbl_satis_fatura_kalem.satis_fatura_id = ralsarel_tbl_satis_fatura.id)) AS toplam_maliyet " +
                        " FROM ralsarel_tbl_satis_fatura right join ralsarel_tbl_user_log on ralsarel_tbl_user_log.target_id = ralsarel_tbl_satis_fatura.id WHERE ralsarel_tbl_satis_fatura.satis_oran_iskonto between -100 and 100 AND ralsarel_tbl_user_log.operation_type = 7";
                    // SecenekTipi 0 or 1 adds no sale-type filter. 2 filters islem_tipi = 1, and
                    // any higher value filters islem_tipi = 4.
                    command += request.SecenekTipi > 1 ? "AND ralsarel_tbl_satis_fatura.islem_tipi = " + (request.SecenekTipi == 2 ? "1" : "4") : "";
                    // The ids are joined straight into an IN list, e.g. [3, 8] gives "in (3,8)". A
                    // null or empty list leaves staff unfiltered.
                    command += request.UserIdList?.Count > 0 ? " AND ralsarel_tbl_user_log.user_id in (" + string.Join(",", request.UserIdList) + ")" : "";
                    // This closes the parenthesis opened at the start of the segment. The range
                    // filter and the optional MaxIskonto cap are repeated here for the outer
                    // query. MaxIskonto of zero or less means no cap.
                    command += $"AND ralsarel_tbl_satis_fatura.satis_tarih::date BETWEEN '{date.Key.ToString("yyy-MM-dd")}'::date AND '{date.Value.ToString("yyy-MM-dd")}'::date {(request.MaxIskonto > 0 ? "AND satis_oran_iskonto <=" + request.MaxIskonto.ToString() : "")}) ";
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
                         $"INSERT INTO tmp_prim_analiz_veresiye (baslangic , bitis ,date_text , toplam_borc , toplam_vadesi_geciken_borc , toplam_hasta_adet , hedef_zaman_vadesi_geciken , hedef_zaman_hasta_adet ) values ('{date.Key.ToString()}'::date , '{date.Value.ToString()}'::date , CONCAT('{date.Key.ToShortDateString()}' || ' - ' || '{date.Value.ToShortDateString()}') , toplam_borc,toplam_vadesi_geciken_borc,toplam_hasta_adet,hedef_zaman_vadesi_geciken,hedef_zaman_hasta_adet);\n";
            }

            // The result has one row per date range, read from the temp table filled above.
            command += "END $$; SELECT * FROM tmp_prim_analiz_veresiye; ";
            return command;
        }
    }
}
