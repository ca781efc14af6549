using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    /// <summary>
    /// Reports which local setup steps are complete, as separate flags.
    /// </summary>
    [DataContract]
    public class CheckAndInitLocalSettingsResponse : BaseBusinessResponse
    {
        public bool fisBastirilacakAyarTamamlandi { get; set; }
        public bool localSettingsTamamlandi { get; set; }
        public bool yazarkasaAyarTamamlandi { get; set; }
    }
}
