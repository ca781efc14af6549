using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.RxDataUpdater.Enums;

namespace RALSAREL.Common.Objects.RxDataUpdater.Objects
{
    /// <summary>
    /// One product whose data differs between the drug feed record (RXId) and the local record
    /// (RALSARELId).
    /// </summary>
    [Serializable]
    [DataContract]
    public class UrunFarklilik
    {
        /// <summary>
        /// RXId
        /// </summary>
        [DataMember]
        public int RXId { get; set; }

        /// <summary>
        /// RALSARELId
        /// </summary>
        [DataMember]
        public int RALSARELId { get; set; }

        /// <summary>
        /// Ürün adı
        /// </summary>
        [DataMember]
        public string UrunAdi { get; set; }

        /// <summary>
        /// Veri farklılık tipi
        /// </summary>
        [DataMember]
        public FarklilikTipi VeriFarklilikTipi { get; set; }

        /// <summary>
        /// Farklı kolon adları
        /// </summary>
        [DataMember]
        public List<string> ColumnNames { get; set; }

        /// <summary>
        /// Farklı kolon değerleri
        /// </summary>
        [DataMember]
        public List<string> ColumnValues { get; set; }

        /// <summary>
        /// The type of each differing column, matched by index to ColumnNames.
        /// </summary>
        [DataMember]
        public List<KolonNesneTipi> ColumnTypes { get; set; }
    }
}
