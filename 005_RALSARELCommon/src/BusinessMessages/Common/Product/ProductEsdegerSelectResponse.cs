#region  Using Directives

using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;


#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    /// <summary>
    /// Returns the equivalent-group rows and the matching product data.
    /// </summary>
    [DataContract]
    public class ProductEsdegerSelectResponse : BaseBusinessResponse
    {
        #region  Public Properties

        /// <summary>
        /// Neither list has a DataMember, so DataContract serialization leaves both out.
        /// </summary>
        public List<ralsarel_tbl_mustahzar_esgrup> EsGrupMustList { get; set; }

        public List<ralsarel_view_mustahzar_static_data> MustList { get; set; }
        #endregion
    }
}
