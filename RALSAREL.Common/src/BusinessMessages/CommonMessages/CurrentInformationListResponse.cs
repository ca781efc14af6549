#region  Using Directives

using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

#endregion

namespace RALSAREL.Common.BusinessMessages.CommonMessages
{
    /// <summary>
    /// Returns all account records.
    /// </summary>
    [DataContract]
    public class CurrentInformationListResponse : BaseBusinessResponse
    {
        #region  Public Properties

        /// <summary>
        /// sistemdeki cari bilgileri ctrlCariKartSelect ile aynı şekilde kullanılır.
        /// </summary>
        [DataMember]
        public object[] AllCurrents { get; set; }

        #endregion

    }
}
