/*
 * Request carrying the integer ids for one batch call in IdList, which stays null until a caller
 * assigns it.
 */
#region  Using Directives

using System.Collections.Generic;
using System.Runtime.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product.Siparis
{
    [DataContract]
    public class UrunSiparisDeleteByListRequest : BaseBusinessRequest
    {
        #region  Public Properties

        [DataMember]
        public List<int>   IdList { get; set; }

        #endregion

    }
}
