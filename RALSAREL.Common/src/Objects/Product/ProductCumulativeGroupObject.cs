/*
 * Carries one product record, its keyword rows and the old and new group name and id for a
 * group-wide product name change.
 */
using System.Collections.Generic;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Helpers;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Product
{
    [DataContract()]
    /// <summary>
    /// Ürün Adlarının grup bazında değiştirilmesi için kullanılır.
    /// </summary>
    public class ProductCumulativeGroupObject
    {
        [DataMember()]
        public DataBaseTypes.ralsarel_tbl_mustahzar_temel UrunBilgi { set; get; }

        /// <summary>
        /// Like YeniGrupAdi and YeniGrupId, this has no DataMember, so data contract serialization
        /// drops it and it arrives as null or 0.
        /// </summary>
        public string GrupAdi { set; get; }
        public string YeniGrupAdi { set; get; }

        public int YeniGrupId { set; get; }
        [DataMember()]
        public List<DataBaseTypes.ralsarel_tbl_urun_grup_keyword> UrunAnahtarList { set; get; }
    }
}
