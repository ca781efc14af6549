/*
 * Request and response pairs for SMS patient groups: creating a group, adding members to it,
 * filtering patients for a message, and listing the SMS sent in a date range. The filter response
 * and the member-add request use the same ralsarel_tmp_sms_hasta_bilgi row type. All members are
 * serialized through [DataMember].
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Sms
{
    /// <summary>
    /// Creates an SMS patient group; GrupId is the new id, or -1 when the function refuses it.
    /// </summary>
    [DataContract]
    public class SmsGrupEkleRequest : BaseBusinessRequest
    {
        [DataMember]
        public ralsarel_tbl_hasta_sms_grup GrupBilgisi { get; set; }
    }

    [DataContract]
    public class SmsGrupEkleResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Test for -1 before using this value as a group reference.
        /// </summary>
        [DataMember]
        public int GrupId { get; set; }
    }

    [DataContract]
    public class SmsGrupHastaEkleRequest : BaseBusinessRequest
    {
        /// <summary>
        /// An int id of the same kind as SmsGrupEkleResponse.GrupId.
        /// </summary>
        [DataMember]
        public int SmsGrupId { get; set; }
        [DataMember]
        public List<ralsarel_tmp_sms_hasta_bilgi> GrupUyeleri { get; set; }
    }

    [DataContract]
    public class SmsGrupHastaEkleResponse : BaseBusinessResponse
    {
    }

    /// <summary>
    /// Patients for an SMS: by patient group, sex, birth-date range, diagnosis group and SMS group.
    /// </summary>
    [DataContract]
    public class SmsHastaFiltreleRequest : BaseBusinessRequest
    {
        /// <summary>
        /// Every filter is nullable, so null can mark a filter that is not set, unlike the
        /// non-nullable dates of SmsHastaSelectByDateRequest.
        /// </summary>
        [DataMember]
        public int? HastaGrupId { get; set; }
        [DataMember]
        public int? Cinsiyet { get; set; }
        /// <summary>
        /// The two birth-date bounds are separate nullables, so either end of the range may be left
        /// null.
        /// </summary>
        [DataMember]
        public DateTime? DogumTarihiBaslangic { get; set; }
        [DataMember]
        public DateTime? DogumTarihiBitis { get; set; }
        [DataMember]
        public int? HastaTaniGrup { get; set; }
        [DataMember]
        public int? HastaSmsGrubu { get; set; }
    }

    [DataContract]
    public class SmsHastaFiltreleResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tmp_sms_hasta_bilgi> HastaListesi { get; set; }
    }

    [DataContract]
    public class SmsHastaSelectByDateRequest : BaseBusinessRequest
    {
        /// <summary>
        /// These bounds are non-nullable, so an unset date is DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime BaslangicTarihi { get; set; }
        [DataMember]
        public DateTime BitisTarihi { get; set; }
    }

    [DataContract]
    public class SmsHastaSelectByDateResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Uses the same sent-SMS row type as SmsGonderilenHastaResponse.
        /// </summary>
        [DataMember]
        public List<ralsarel_tbl_hasta_sms_gonderilen> SmsHasta { get; set; }
    }
}
