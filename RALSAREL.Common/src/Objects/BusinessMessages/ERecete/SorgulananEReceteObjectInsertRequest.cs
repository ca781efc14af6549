/*
 * Insert request whose members have snake_case namesakes in SorgulananEReceteBilgileri, minus the
 * id and the two note fields.
 */
using System;
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.ERecete
{
    [DataContract]
    public class SorgulananEReceteObjectInsertRequest : BaseBusinessRequest
    {
        [DataMember]
        public string ereceteNo { get; set; }

        [DataMember]
        public string tcNo { get; set; }

        [DataMember]
        public string adSoyad { get; set; }

        /// <summary>
        /// Both dates are non-nullable, so an unset one is DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime ereceteTarihi { get; set; }

        [DataMember]
        public DateTime islemTarihi { get; set; }

        /// <summary>
        /// False unless set.
        /// </summary>
        [DataMember]
        public bool ereceteSilindi { get; set; }

        [DataMember]
        public string takipNo { get; set; }
    }
}
