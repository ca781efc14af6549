/*
 * Fetches the future prices of one product by running a literal SQL query against
 * ralsarel_tbl_urun_fiyat and mapping the rows into FiyatList. Only rows dated after today are
 * returned, ordered from the earliest date. The success flag is set only when the query returns a
 * value. Any exception leaves the response marked failed with no error text.
 */
using System;
using System.Linq;
using System.Globalization;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Constants;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBBases;

namespace RALSAREL.Business.Transactions.Commercial.Bill.ProductPrice
{
    public class ProductFuturePriceSelectByIdTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ProductPriceRequest req = RequestMessage as ProductPriceRequest;
            ProductPriceTableResponse responseMessage = new ProductPriceTableResponse();
            var cmd = Build.GetCommandExecuter(true);
            try
            {

                // For UrunId 42 the filter reads "urun_id = 42". InvariantCulture and the
                // yyyy-MM-dd pattern render today's date the same way on any server culture. The
                // strict > excludes prices dated today itself.
                string cmdQuery = string.Format(CultureInfo.InvariantCulture, "SELECT * FROM ralsarel_tbl_urun_fiyat WHERE urun_id = {0} AND tarih > '{1:yyyy-MM-dd}' ORDER BY tarih ASC", req.UrunId, DateTime.Today);
                var executer = cmd.ExecuteReaderCommand(cmdQuery, false);
                // Without a value the success flag is never set to true here, and FiyatList stays
                // unassigned.
                if (executer.HasValue)
                {
                    responseMessage.FiyatList = MappingHelper.MapMultipleObjectToCollection<ralsarel_tbl_urun_fiyat>(executer.FirstTable).ToList();
                    responseMessage.IsTransactionSuccess = true;
                }
            }
            catch
            {
                // The exception is discarded; callers see only the false flag.
                responseMessage.IsTransactionSuccess = false;
            }
            return responseMessage;
        }
    }
}
