/*
 * Returns the Kofre analysis result as an array of KofreAnalizBilgi, each pairing AnalizUrun with
 * EsUrun by name and int id and carrying a double GuvenAraligi value.
 */
using RALSAREL.Common.BusinessMessages;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Kofre
{
    [DataContract]
    public class KofreAnalizBilgi
    {
        [DataMember]
        public string AnalizUrun { get; set; }
        [DataMember]
        public int AnalizUrunId { get; set; }
        [DataMember]
        public string EsUrun { get; set; }
        [DataMember]
        public int EsUrunId { get; set; }
        /// <summary>
        /// Same name and type as the request's GuvenAraligi threshold, but here it is held once for
        /// each pair.
        /// </summary>
        [DataMember]
        public Double GuvenAraligi { get; set; }
    }

    [DataContract]
    public class KofreAnalizResponse : BaseBusinessResponse
    {
        /// <summary>
        /// The pairs found by the analysis.
        /// </summary>
        [DataMember]
        public KofreAnalizBilgi[] AnalizSonuc { get; set; }
    }
}
