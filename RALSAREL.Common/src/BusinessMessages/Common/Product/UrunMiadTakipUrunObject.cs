/*
 * Plain item type, not a request or response, that ties one FaturaKalemId and product to three
 * counts, a name and a list of ralsarel_tbl_qr_kod rows.
 */
#region  Using Directives

using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;
#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class UrunMiadTakipUrunObject
    {
        #region  Public Properties

        public int FaturaKalemId
        {
            get;
            set;
        }

        public int UrunId
        {
            get;
            set;
        }

        public int Adet
        {
            get;
            set;
        }

        /// <summary>
        /// The counts are plain settable integers; no code here ties them to Adet or to
        /// KarekodListesi.Count, so callers keep them in step.
        /// </summary>
        public int EklenenAdet
        {
            get;
            set;
        }

        public int MevcutKarekodAdet
        {
            get;
            set;
        }

        public List<ralsarel_tbl_qr_kod> KarekodListesi
        {
            get;
            set;
        }

        public string UrunAdi
        {
            get;
            set;
        }

        #endregion

    }
}
