using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    /// <summary>
    /// Response with no data members beyond those BaseBusinessResponse declares.
    /// </summary>
    [DataContract]
    public class SaveBackupSettingsResponse : BaseBusinessResponse
    {
    }
}
