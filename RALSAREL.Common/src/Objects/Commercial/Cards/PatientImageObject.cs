/*
 * Serializable record of resim_id, hasta_id and resim_adi: two int ids and a name.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Commercial.Cards
{
    [DataContract]
    public class PatientImageObject
    {
        [DataMember]
        public int resim_id { get; set; }
        [DataMember]
        public int hasta_id { get; set; }
        [DataMember]
        public string resim_adi { get; set; }
    }
}
