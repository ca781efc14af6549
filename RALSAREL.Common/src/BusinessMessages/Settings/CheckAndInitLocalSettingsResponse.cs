/*
 * Response with three independent bool flags, each false by default, for the fisBastirilacak,
 * local and yazarkasa settings; any combination can come back.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    [DataContract]
    public class CheckAndInitLocalSettingsResponse : BaseBusinessResponse
    {
        [DataMember]
        public bool fisBastirilacakAyarTamamlandi { get; set; }
        [DataMember]
        public bool localSettingsTamamlandi { get; set; }
        [DataMember]
        public bool yazarkasaAyarTamamlandi { get; set; }
    }
}
