/*
 * Data-contract request giving a StartDate to EndDate range for selecting log records; both
 * members are serialized.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.ITS.Log
{
    [DataContract]
    public class ITSHataSelectRequest :BaseBusinessRequest
    {
        [DataMember]
        public DateTime StartDate { get; set; }
        [DataMember]
        public DateTime EndDate { get; set; }
    }
}
