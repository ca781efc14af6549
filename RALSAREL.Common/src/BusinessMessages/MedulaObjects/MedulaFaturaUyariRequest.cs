/*
 * A data contract request carrying rxBasicInfo entries and a list of ReceteNo strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class MedulaFaturaUyariRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<rxBasicInfo> InfoList { get; set; }

        [DataMember]
        public List<string> ReceteNoList { get; set; }

        /// <summary>
        /// Has no DataMember, so data contract serialization leaves it out and the receiver sees
        /// false.
        /// </summary>
        public bool EReceteKontrol { get; set; }
    }
}
