/*
 * Holds a printable tracking report. The container has one date and a list of rows, and each row
 * carries its own date and three humidity and temperature readings as ready-made strings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Report
{
    [DataContract]
    public class EczaneIsiNemObject
    {
        [DataMember]
        public List<EczaneIsiNemPrintObject> takipList { get; set; }

        [DataMember]
        public DateTime tarih { get; set; }
    }

    [DataContract]
    public class EczaneIsiNemPrintObject
    {
        /// <summary>
        /// This is a string, unlike the container's DateTime tarih, so each row shows whatever text
        /// the caller formatted.
        /// </summary>
        [DataMember]
        public string tarih { get; set; }
        [DataMember]
        public string nem_orani1 { get; set; }
        [DataMember]
        public string sicaklik1 { get; set; }
        [DataMember]
        public string nem_orani2 { get; set; }
        [DataMember]
        public string sicaklik2 { get; set; }
        [DataMember]
        public string nem_orani3 { get; set; }
        [DataMember]
        public string sicaklik3 { get; set; }
    }
}
