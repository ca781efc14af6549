/*
 * Response listing SorgulananEReceteBilgileri rows, each with the members of
 * SorgulananEReceteObjectInsertRequest in snake_case plus an id and two note fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.ERecete
{
    public class SorgulananEReceteSelectObjectResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<SorgulananEReceteBilgileri> SorgulananEReceteListesi { get; set; }
    }

    /// <summary>
    /// Row type with snake_case names; its DateTime members are non-nullable, so they are never
    /// null.
    /// </summary>
    public class SorgulananEReceteBilgileri
    {
        public int id { get; set; }
        public string tc_no { get; set; }
        public string erecete_no { get; set; }
        public string takip_no { get; set; }
        public string ad_soyad { get; set; }
        public DateTime erecete_tarihi { get; set; }
        public DateTime islem_tarihi { get; set; }
        public bool erecete_silindi { get; set; }
        /// <summary>
        /// recete_notu and recete_not_kullanici are both strings and stay null when no value was
        /// set.
        /// </summary>
        public string recete_notu { get; set; }
        public string recete_not_kullanici { get; set; }

    }
}
