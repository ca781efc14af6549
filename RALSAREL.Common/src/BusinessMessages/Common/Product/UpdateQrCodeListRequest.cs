/*
 * Request sending ralsarel_tbl_qr_kod rows in qrKodList; the lowercase name is also the DataMember
 * wire name, so renaming changes the contract.
 */
#region  Using Directives

using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    [DataContract]
    public class UpdateQrCodeListRequest : BaseBusinessRequest
    {
        #region  Public Properties

        [DataMember]
        public List<ralsarel_tbl_qr_kod> qrKodList { get; set; }
        #endregion

    }
}
