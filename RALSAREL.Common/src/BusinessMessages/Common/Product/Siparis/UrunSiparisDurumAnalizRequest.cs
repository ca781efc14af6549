/*
 * Request naming one product and a StartDate to EndDate range; both dates are non-nullable, so
 * unset values default to DateTime.MinValue rather than null.
 */
#region  Using Directives

using System;
using System.Runtime.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product.Siparis
{
    [DataContract]
    public class UrunSiparisDurumAnalizRequest : BaseBusinessRequest
    {
        #region  Public Properties

        [DataMember]
        public int UrunId { get; set; }

        [DataMember]
        public DateTime StartDate { get; set; }

        [DataMember]
        public DateTime EndDate { get; set; }

        #endregion

    }
}
