/*
 * Finds ralsarel_tbl_mustahzar_temel rows whose urun_barkod contains any requested barcode, using
 * one SIMILAR TO alternation sorted by stok_miktari descending, then urun_adi. Each barcode is
 * escaped for the pattern, and the whole pattern is escaped again for the SQL literal.
 */
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using System;
using System.Linq;
using System.Text;
using RALSAREL.Common.Objects.Logs;

namespace RALSAREL.Business.Transactions.Common.Product
{
    public class GetUrunListesiByBarkodListesiTransaction : BaseBusinessTransaction
    {
        static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as GetUrunListesiByBarkodListesiObjectsRequest;
            var response = new GetUrunListesiByBarkodListesiObjectsResponse();
            ICommandExecuter dal = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {

                // The list is set first so the response carries a non-null empty list on the early
                // return and when the query yields nothing.
                response.UrunListesi = new System.Collections.Generic.List<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_mustahzar_temel>();
                // Example: barcodes "869" and "12-3" give %(869|12\-3)%, which matches either
                // value anywhere in urun_barkod. Null or empty barcodes are skipped.
                var barkodlar = request.BarkodListesi.Where(barkod => !string.IsNullOrEmpty(barkod)).Select(EscapeSimilarToPattern).ToList();
                // When every entry was null or empty, no query runs at all.
                if (barkodlar.Count == 0)
                {
                    response.IsTransactionSuccess = true;
                    return response;
                }
                string pattern = string.Format("%({0})%", string.Join("|", barkodlar));
                // Backslashes and single quotes are doubled for the PostgreSQL E'' literal, which
                // undoes them, so %(12\-3)% is written as %(12\\-3)% and reaches SIMILAR TO as
                // %(12\-3)%.
                string complatedString = string.Format("SELECT * FROM ralsarel_tbl_mustahzar_temel WHERE urun_barkod SIMILAR TO E'{0}' order by stok_miktari desc, urun_adi asc;", pattern.Replace("\\", "\\\\").Replace("'", "''"));

                var wordList = dal.ExecuteReaderCommand(complatedString, false);

                if (wordList.HasValue)
                {
                    var res = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_mustahzar_temel>(wordList.FirstTable);
                    response.UrunListesi = res.ToList();
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                log.Error("[GetUrunListesiByBarkodListesiTransaction]: barkod bilgileri ile mustahzar bilgileri çekilirken bir hata ile karşılaışdı. ", ex);
            }
            return response;
        }

        /// <summary>
        /// Prefixes every character that is not a letter or digit with a backslash, so "A.1"
        /// becomes "A\.1"; the buffer starts at twice the input length, the most this can produce.
        /// char.IsLetterOrDigit accepts Unicode letters, so those pass through unescaped.
        /// </summary>
        private static string EscapeSimilarToPattern(string value)
        {
            var builder = new StringBuilder(value.Length * 2);
            foreach (char c in value)
            {
                if (!char.IsLetterOrDigit(c))
                    builder.Append('\\');
                builder.Append(c);
            }
            return builder.ToString();
        }

    }
}
