/*
 * Bundles a ralsarel_tbl_sayim_urun_bilgi row, an EklenenAdet count and a list of
 * ralsarel_tbl_sayim_karekod_bilgi rows behind get/set properties.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.Sayim
{
    /// <summary>
    /// Marked [DataContract], but none of the properties is a [DataMember], so a DataContract
    /// serializer writes none of the three values.
    /// </summary>
    [DataContract]
    public class UrunSayimBilgiObject
    {
        private ralsarel_tbl_sayim_urun_bilgi _urunSayimBilgi;

        private int _eklenenAdet;


        private List<ralsarel_tbl_sayim_karekod_bilgi> _KarekodList;


        public ralsarel_tbl_sayim_urun_bilgi UrunSayimBilgi
        {
            get { return _urunSayimBilgi; }
            set { _urunSayimBilgi = value; }
        }

        public int EklenenAdet
        {
            get { return _eklenenAdet; }
            set { _eklenenAdet = value; }
        }

        public List<ralsarel_tbl_sayim_karekod_bilgi> KarekodList
        {
            get { return _KarekodList; }
            set { _KarekodList = value; }
        }
    }

}
