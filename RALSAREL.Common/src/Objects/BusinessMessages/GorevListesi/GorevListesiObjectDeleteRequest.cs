/*
 * Request naming one appointment by a string appointment_id together with an int
 * appointment_kullanici_id.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.GorevListesi
{
    [DataContract]
    public class GorevListesiObjectDeleteRequest:BaseBusinessRequest
    {
        [DataMember]
        public string  appointment_id { get; set; }

        [DataMember]
        public int appointment_kullanici_id { get; set; }

    }
}
