/*
 * Plain item type for the batch read request, holding SiparisOkuRequest's three integers plus
 * MfAdet, VadeTarihi and DepocuFiyati; it has no DataContract attribute itself.
 */
#region  Using Directives

using System;
using System.Runtime.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product.Siparis
{
    public class SiparisOkuObject
    {
        #region  Public Properties

        [DataMember]
        public int SiparisId { get; set; }

        [DataMember]
        public int DepoID { get; set; }

        [DataMember]
        public int UrunAdet { get; set; }

        [DataMember]
        public int MfAdet { get; set; }

        /// <summary>
        /// Nullable, so an item can leave the date out.
        /// </summary>
        [DataMember]
        public DateTime? VadeTarihi { get; set; }

        [DataMember]
        public decimal DepocuFiyati { get; set; }

        #endregion

    }
}
