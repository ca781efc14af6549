/*
 * Holds whether a backup is remote and its file name without the extension.
 */
namespace RALSAREL.Common.Objects.CommonObjects.Backup
{
    public class BackupRemoteInfo
    {
        public bool IsRemoteBackup { get; set; }
        public string backupFileNameNoExt { get; set; }
    }
}
