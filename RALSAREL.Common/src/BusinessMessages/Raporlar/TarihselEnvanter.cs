/*
 * Defines a single-date request, a response returning ralsarel_rpt_envanter_takip rows in
 * EnvanterHareket, and a two-date range request.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
    [DataContract]
    public class TarihselEnvanterRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Non-nullable, so an unset value goes out as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime EnvanterTarih { get; set; }
    }

    [DataContract]
    public class TarihselEnvanterResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_rpt_envanter_takip> EnvanterHareket { get; set; } 
    }

    /// <summary>
    /// Range variant in which two DateTime bounds take the place of EnvanterTarih; both are
    /// DataMembers and non-nullable.
    /// </summary>
    [DataContract]
    public class TarihselAralikliEnvanterRequest : BaseBusinessRequest
    {
        [DataMember]
        public DateTime BaslangicTarih { get; set; }
        [DataMember]
        public DateTime BitisTarih { get; set; }
    }
}
