/*
 * Response returning ralsarel_tbl_qr_kod rows in QrKodList, whereas the count variant with the
 * same UrunIdList request returns urun_karekod_adet_bilgi entries.
 */
#region  Using Directives

using System.Collections.Generic;
using System.Xml.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class UrunGecerliManuelMiadGetirResponse : BaseBusinessResponse
    {
        #region  Public Properties

        public List<ralsarel_tbl_qr_kod> QrKodList
        {
            get;
            set;
        }

        #endregion
    }
}
