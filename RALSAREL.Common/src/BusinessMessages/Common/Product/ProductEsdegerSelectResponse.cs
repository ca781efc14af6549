/*
 * Response returning two lists for one lookup: EsGrupMustList of ralsarel_tbl_mustahzar_esgrup
 * rows and MustList of ralsarel_view_mustahzar_static_data rows.
 */
#region  Using Directives

using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;


#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    /// <summary>
    /// Under DataContract only members marked DataMember are serialized, so a property added here
    /// without that attribute never reaches the caller.
    /// </summary>
    [DataContract]
    public class ProductEsdegerSelectResponse : BaseBusinessResponse
    {
        #region  Public Properties

        /// <summary>
        /// Both lists are DataMembers, so DataContract serialization includes them.
        /// </summary>
        [DataMember]
        public List<ralsarel_tbl_mustahzar_esgrup> EsGrupMustList { get; set; }

        [DataMember]
        public List<ralsarel_view_mustahzar_static_data> MustList { get; set; }
        #endregion
    }
}
