/*
 * Declares three requests: OKCSettingsObjectsRequest and YazarkasaSettingsObjectsRequest each pair
 * a full database row with a name string, while okcDeviceTypeConnectionInfoRequest sends only an
 * int device_type.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    [DataContract]
    public class OKCSettingsObjectsRequest : BaseBusinessRequest
    {
        /// <summary>
        /// The type is written fully qualified because this file imports only
        /// System.Runtime.Serialization.
        /// </summary>
        [DataMember]
        public RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_okc_list okcSettingsRequset { get; set; }

        [DataMember]
        public string okc_name { get; set; }
    }

    [DataContract]
    public class YazarkasaSettingsObjectsRequest : BaseBusinessRequest
    {
        [DataMember]
        public RALSAREL.Common.Objects.DataBaseTypes.ralsarel_sys_yazarkasa_settings YazarkasaSettingsRequset { get; set; }

        [DataMember]
        public string YazarkasaAdi { get; set; }
    }

    [DataContract]
    public class okcDeviceTypeConnectionInfoRequest : BaseBusinessRequest
    {
        [DataMember]
        public int device_type { get; set; }
    }


}
