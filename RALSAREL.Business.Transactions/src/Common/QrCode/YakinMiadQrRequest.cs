/*
 * Request for YakinMiadliQrCodeGetirTransaction holding three parallel lists: GTINs, maximum dates
 * and counts. Each list is sent whole as one database parameter.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class YakinMiadQrRequest : BaseBusinessRequest
    {
        public List<string> GtinList { get; set; }
        public List<DateTime> MaxMiadList { get; set; }
        public List<int> AdetList { get; set; }
    }
}
