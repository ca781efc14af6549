/*
 * Response returning urun_karekod_adet_bilgi entries, a small type declared alongside it that
 * pairs urun_id with mevcut_karekod_adet; both integers default to 0 when unset.
 */
#region  Using Directives

using System.Collections.Generic;
using System.Xml.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class UrunGecerliKarekodMiktariGetirResponse : BaseBusinessResponse
    {
        #region  Public Properties

        public List<urun_karekod_adet_bilgi> QrKodInfoList
        {
            get;
            set;
        }

        #endregion
    }

    public class urun_karekod_adet_bilgi
    {
        public int urun_id { get; set; }
        public int mevcut_karekod_adet { get; set; }
    }
}
