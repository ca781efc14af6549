/*
 * Generic request carrying integer ids in IdList, the batch counterpart of
 * ObjectSelectByIdRequest's single id; the list stays null until assigned.
 */
#region  Using Directives

using System.Collections.Generic;
using System.Runtime.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.CommonMessages
{
    /// <summary>
    /// Id  listesine göre veri çeker
    /// </summary>
    public class ObjectSelectByIdListRequest : BaseBusinessRequest
    {
        #region  Public Properties

        [DataMember]
        public List<int> IdList { get; set; }

        #endregion
    }
}
