/*
 * Request carrying a single ralsarel_tbl_qr_kod row to look up; the paired response answers with
 * the Mevcut boolean.
 */
#region  Using Directives

using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    [DataContract]
    public class QRKodMevcutKontrolRequest : BaseBusinessRequest
    {
        #region  Public Properties

        ///<summary>
        ///Id değeri boş olan karekod
        ///</summary>
        [DataMember]
        public ralsarel_tbl_qr_kod QRKod { get; set; }

        #endregion

    }
}
