#region  Using Directives

using System.Collections.Generic;
using System.Runtime.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product.Siparis
{
    /// <summary>
    /// Marks many orders as received.
    /// </summary>
    [DataContract]
    public class SiparisListOkuRequest : BaseBusinessRequest
    {
        #region  Public Properties

        /// <summary>
        /// Neither list has a DataMember, so DataContract serialization leaves both out.
        /// </summary>
        public List<int>  SiparisIdList { get; set; }

        public List<SiparisOkuObject>  SiparisOkuObjects { get; set; }

        #endregion

    }
}
