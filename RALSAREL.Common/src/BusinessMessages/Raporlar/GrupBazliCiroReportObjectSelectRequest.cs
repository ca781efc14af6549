/*
 * Filters a group-based report by _ciro_katman_id and a required date range. The
 * underscore-prefixed property names are also the serialized member names.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
        [DataContractAttribute]
        public class GrupBazliCiroReportObjectSelectRequest : BaseBusinessRequest
        {
                [DataMember]
                public int _ciro_katman_id { get; set; }

                [DataMember]
                public DateTime _ciro_tarih_baslangis { get; set; }

                [DataMember]
                public DateTime _ciro_tarih_bitis { get; set; }
        }
}
