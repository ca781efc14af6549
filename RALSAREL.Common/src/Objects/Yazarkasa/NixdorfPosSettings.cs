/*
 * Data contract of POS settings: file paths, prefix and suffix strings, WaitTime and TryCount
 * integers, the card-to-account mapping list and a NakitOdemeTipi number, all serialized.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Yazarkasa
{
    [DataContract]
    public class NixdorfPosSettings
    {
        [DataMember]
        public string ModemInPath { get; set; }
        [DataMember]
        public string SipPrefix { get; set; }
        [DataMember]
        public string SipPosFix { get; set; }
        /// <summary>
        /// Stored as given, and nothing here checks WaitTime or TryCount for zero or negative
        /// values.
        /// </summary>
        [DataMember]
        public int WaitTime { get; set; }
        [DataMember]
        public int TryCount { get; set; }
        [DataMember]
        public string OrderPath { get; set; }
        [DataMember]
        public string BofficePath { get; set; }
        /// <summary>
        /// Maps the register's card ids to Ralsarel account and bank ids.
        /// </summary>
        [DataMember]
        public List<BankaPosEslestirme> PosEslestirme { get; set; }
        [DataMember]
        public int NakitOdemeTipi { get; set; }
    }
}
