using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Kullanici;
using RALSAREL.Data;
using System;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Users
{
    public class KullaniciOzetBilgiGetirTransaction : RALSAREL.Business.Transactions.BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // Builds the summary tiles for a user dashboard without touching the database. Six
            // TileViewInfo entries are made in three pairs: retail sales, credit and deposit, and
            // prescription sales. Each pair shares a group header, a background color and an icon
            // resource. All counters and amounts are local variables set to zero and never
            // changed, so every tile shows zero counts and the MoneyConverter text for zero. The
            // response is marked successful before any tile is built, and nothing here sets it
            // back.
            KullaniciOzetBilgiResponse response = new KullaniciOzetBilgiResponse();
            response.TileInfo = new List<TileViewInfo>();
            response.IsTransactionSuccess = true;

            #region Perakende Satış satırı
            int toDayDigerSatisCount = 0;
            decimal toDayDigerSatis = 0;
            int monthDigerSatisCount = 0;
            decimal monthDigerSatis = 0;

            // Daily tile. ContentMain is the count followed by "adet", so 0 gives "0 adet".
            // ContentSecondary is the amount formatted by MoneyHelper.MoneyConverter.
            response.TileInfo.Add(new TileViewInfo
            {
                GroupHeader = "Satış Bilgi",
                HeaderMain = "Günlük Perakende Satış",
                ContentMain = String.Format("{0} adet", toDayDigerSatisCount),
                ContentSecondary = MoneyHelper.MoneyConverter(toDayDigerSatis),
                BackColor = BackgroundColorType.orta_mavi,
                ImageResourceName = "market_32"
            });

            // Monthly counterpart of the tile above, using the month variables. The order of the
            // Add calls sets the order of the tiles in TileInfo.
            response.TileInfo.Add(new TileViewInfo
            {
                GroupHeader = "Satış Bilgi",
                HeaderMain = "Aylık Perakende Satış",
                ContentMain = String.Format("{0} adet", monthDigerSatisCount),
                ContentSecondary = MoneyHelper.MoneyConverter(monthDigerSatis),
                BackColor = BackgroundColorType.orta_mavi,
                ImageResourceName = "market_32"
            });//satış bilgi satırı
            #endregion

            #region Veresiye - Emanet
            decimal toDayVeresiye = 0;
            decimal monthVeresiye = 0;
            decimal toDayEmanet = 0;
            decimal monthEmanet = 0;

            // In this tile both lines are amounts. "Bugün " prefixes the day's amount and "Bu ay "
            // the month's, each passed through MoneyConverter.
            response.TileInfo.Add(new TileViewInfo
            {
                GroupHeader = "Veresiye - Emanet",
                HeaderMain = "Veresiye Satış",
                ContentMain = "Bugün " + MoneyHelper.MoneyConverter(toDayVeresiye),
                ContentSecondary = "Bu ay " + MoneyHelper.MoneyConverter(monthVeresiye),
                BackColor = BackgroundColorType.yesil_turuncu,
                ImageResourceName = "hesapmak_32"
            });

            // The deposit tile shows its decimal values as counts with "adet" rather than as
            // money. String.Format prints the decimal 0 as "0", so the tile reads "Bugün 0 adet".
            response.TileInfo.Add(new TileViewInfo
            {
                GroupHeader = "Veresiye - Emanet",
                HeaderMain = "Emanet",
                ContentMain = String.Format("Bugün {0} adet", toDayEmanet),
                ContentSecondary = String.Format("Bu ay {0} adet", monthEmanet),
                BackColor = BackgroundColorType.yesil_turuncu,
                ImageResourceName = "hesapmak_32"
            });
            #endregion

            #region Reçeteli Satış
            int toDayFarmaSatisCount = 0;
            decimal toDayFarmaSatis = 0;
            int monthFarmaSatisCount = 0;
            decimal monthFarmaSatis = 0;

            // Prescription tiles follow the same layout as the retail pair, with the canli_mor
            // background and the RX_32 icon.
            response.TileInfo.Add(new TileViewInfo
            {
                GroupHeader = "Reçeteli Satış",
                HeaderMain = "Günlük Reçeteli Satış",
                ContentMain = String.Format("{0} adet", toDayFarmaSatisCount),
                ContentSecondary = MoneyHelper.MoneyConverter(toDayFarmaSatis),
                BackColor = BackgroundColorType.canli_mor,
                ImageResourceName = "RX_32"
            });

            response.TileInfo.Add(new TileViewInfo
            {
                GroupHeader = "Reçeteli Satış",
                HeaderMain = "Aylık Reçeteli Satış",
                ContentMain = String.Format("{0} adet", monthFarmaSatisCount),
                ContentSecondary = MoneyHelper.MoneyConverter(monthFarmaSatis),
                BackColor = BackgroundColorType.canli_mor,
                ImageResourceName = "RX_32"
            });
            #endregion

            return response;
        }
    }
}
