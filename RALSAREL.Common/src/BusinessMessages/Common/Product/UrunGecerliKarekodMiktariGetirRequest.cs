/*
 * Request sending product ids in UrunIdList; the paired response returns urun_karekod_adet_bilgi
 * entries, each pairing a product id with a count.
 */
#region  Using Directives

using System.Collections.Generic;
using System.Xml.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class UrunGecerliKarekodMiktariGetirRequest : BaseBusinessRequest
    {
        #region  Public Properties

        public List<int> UrunIdList
        {
            get;
            set;
        }

        #endregion

    }
}
