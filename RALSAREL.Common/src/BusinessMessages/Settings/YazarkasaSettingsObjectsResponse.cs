/*
 * Declares the responses for the OKC and yazarkasa settings requests, each returning one row, plus
 * OkcStatisticInfo, a data contract not derived from BaseBusinessResponse.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    [DataContract]
    public class OKCSettingsObjectsResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_view_okc_list okcSettings { get; set; }
    }

    /// <summary>
    /// Per-device summary: a device_mark string, int model and connection_type, and three int
    /// counts, total, shared and active, each defaulting to 0.
    /// </summary>
    [DataContract]
    public class OkcStatisticInfo
    {
        [DataMember]
        public string device_mark { get; set; }

        [DataMember]
        public int model { get; set; }

        [DataMember]
        public int connection_type { get; set; }

        [DataMember]
        public int total { get; set; }

        [DataMember]
        public int shared { get; set; }

        [DataMember]
        public int active { get; set; }
    }

    [DataContract]
    public class YazarkasaSettingsObjectsResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_sys_yazarkasa_settings YazarkasaSettings { get; set; }
    }
}
