/*
 * Data contract request carrying one integer hasta_id, 0 when unset.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current.PatientImage
{
    [DataContract]
   public class PatientImageRequest :BaseBusinessRequest
    {
        [DataMember]
        public int hasta_id { get; set; }
    }
}
