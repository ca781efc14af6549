/*
 * Row linking gonderen_eczane_id and alan_eczane_id to an islem_fatura_id at a time. It holds ids
 * only, with no embedded rows.
 */
using System;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects;
using System.Xml.Serialization;

namespace TakasModul.TakasModul.Common.Objects
{
    [DataContract]
    public class TakasTableEczaneIslemHareket
    {

        [DataMember]
        public int islem_id { get; set; }
        [DataMember]
        public int islem_tipi { get; set; }
        [DataMember]
        public int gonderen_eczane_id { get; set; }
        [DataMember]
        public int alan_eczane_id { get; set; }
        [DataMember]
        public int islem_fatura_id { get; set; }
        /// <summary>
        /// Unset means DateTime.MinValue, not null.
        /// </summary>
        [DataMember]
        public DateTime islem_tarihi { get; set; }
    }
}
