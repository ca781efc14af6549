/*
 * Carries tcNo, ereceteNo and the ereceteSilindi flag, plus inherited BaseBusinessRequest members,
 * as a data-contract request.
 */
using RALSAREL.Common.BusinessMessages;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.ERecete
{
    /// <summary>
    /// Only members marked DataMember are serialized, so an added property without that attribute
    /// is not sent.
    /// </summary>
    [DataContract]
    public class SorgulananEReceteSilindiUpdateObjectRequest : BaseBusinessRequest
    {
        [DataMember]
        public String tcNo
        {
            get; set;
        }

        [DataMember]
        public String ereceteNo
        {
            get; set;
        }

        [DataMember]
        public Boolean ereceteSilindi
        {
            get; set;
        }
    }
}
