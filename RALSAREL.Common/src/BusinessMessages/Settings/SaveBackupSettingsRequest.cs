/*
 * Request carrying backup settings to save as separate fields: a period, a decimal start value,
 * two paths, a warning flag and a list of computer names.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    [DataContract]
    public class SaveBackupSettingsRequest : BaseBusinessRequest
    {
        [DataMember]
        public int BackupPeriod { get; set; }
        [DataMember]
        public decimal BackupStart { get; set; }
        [DataMember]
        public string BackupPath1 { get; set; }
        [DataMember]
        public string BackupPath2 { get; set; }
        /// <summary>
        /// BackupPath1OnLan pairs with BackupPath1 and BackupPath2OnLan with BackupPath2 by their
        /// number suffix.
        /// </summary>
        [DataMember]
        public bool BackupPath1OnLan { get; set; }
        [DataMember]
        public bool BackupPath2OnLan { get; set; }
        [DataMember]
        public bool BackupKullaniciyiUyar { get; set; }
        /// <summary>
        /// Null unless the caller sets it; being a list, it can carry several computer names at
        /// once.
        /// </summary>
        [DataMember]
        public List<string> BackupBilgisayarIsimleri { get; set; }
    }
}
