/*
 * Tree node type: each urun_grup extends ralsarel_tbl_urun_grup with child groups in altgrup,
 * product rows in urunler, and two boolean flags.
 */
#region  Using Directives

using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.ObjectModel;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    [DataContract]
    public class urun_grup : ralsarel_tbl_urun_grup
    {
        #region  Public Properties

        /// <summary>
        /// Children are urun_grup again, so trees of any depth can be sent; ObservableCollection
        /// lets a bound view see added or removed children.
        /// </summary>
        [DataMember]
        public ObservableCollection<urun_grup> altgrup { get; set; }

        [DataMember]
        public ObservableCollection<ralsarel_view_mustahzar_static_data> urunler { get; set; }

        [DataMember]
        public bool urun_grup_mu { get; set; }

        [DataMember]
        public bool urunlerChanged { get; set; }

        #endregion

    }
}
