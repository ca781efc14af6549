/*
 * Request carrying a list of integer ids and a list of SiparisOkuObject items; either list may be
 * null when unset.
 */
#region  Using Directives

using System.Collections.Generic;
using System.Runtime.Serialization;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product.Siparis
{
    [DataContract]
    public class SiparisListOkuRequest : BaseBusinessRequest
    {
        #region  Public Properties

        /// <summary>
        /// Both lists are DataMembers, so DataContract serialization carries them.
        /// </summary>
        [DataMember]
        public List<int>  SiparisIdList { get; set; }

        /// <summary>
        /// Each item repeats SiparisOkuRequest's SiparisId, DepoID and UrunAdet and adds MfAdet,
        /// VadeTarihi and DepocuFiyati.
        /// </summary>
        [DataMember]
        public List<SiparisOkuObject>  SiparisOkuObjects { get; set; }

        #endregion

    }
}
