/*
 * Response returning a ralsarel_sys_backup_settings row in BackupSettings, null until a handler
 * assigns it.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    [DataContract]
    public class GetBackupSettingsResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_sys_backup_settings BackupSettings { get; set; }
    }
}
