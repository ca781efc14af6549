/*
 * Request filtering by a StartDate to EndDate range plus three integers, IlacTipi, FirmaId and
 * DepoId; unset dates default to DateTime.MinValue and unset integers to 0.
 */
#region  Using Directives

using System;
using System.Runtime.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product.Siparis
{
    [DataContract]
    public class UrunSiparisSelectByDateRequest : BaseBusinessRequest
    {
        #region  Public Properties

        [DataMember]
        public DateTime StartDate { get; set; }

        [DataMember]
        public DateTime EndDate { get; set; }

        [DataMember]
        public int IlacTipi { get; set; }

        [DataMember]
        public int FirmaId { get; set; }

        [DataMember]
        public int DepoId { get; set; }

        #endregion

    }
}
