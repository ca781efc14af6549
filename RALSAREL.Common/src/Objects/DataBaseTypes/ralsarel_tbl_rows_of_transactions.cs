#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {

    // Rows whose generated classes are missing. Each holds the columns its transactions name; the
    // insert and update builders send every property as "_" + name to the table's function.

    /// <summary>Image of a patient, laid out like ralsarel_tbl_urun_resim; resim_id is the key.</summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    public class ralsarel_tbl_hasta_resim : DataBaseTypes {
        public int resim_id { get; set; }
        public int hasta_id { get; set; }
        public string resim_dosya { get; set; }
        public string resim_adi { get; set; }
    }

    /// <summary>Pairs an ICD-10 definition with a patient, like ralsarel_tbl_hasta_teshis_grup_eslestirme.</summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    public class ralsarel_tbl_icd10_hasta_eslestirme : DataBaseTypes {
        public int id { get; set; }
        public int hasta_id { get; set; }
        public int icd10_id { get; set; }
    }

    /// <summary>An object whose humidity and temperature are tracked; ralsarel_tbl_nem_isi_takip.nesne_id points at id.</summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    public class ralsarel_tbl_nem_isi_takip_nesne : DataBaseTypes {
        public int id { get; set; }
        public string nesne_adi { get; set; }
    }

    /// <summary>An announcement; the insert writes the new id back.</summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    public class ralsarel_tbl_duyuru : DataBaseTypes {
        public int id { get; set; }
    }

    /// <summary>A deactivated QR code, or with qr_kod_id 0 a product without codes.</summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    public class ralsarel_tbl_qr_kod_pasif : DataBaseTypes {
        public int id { get; set; }
        public int qr_kod_id { get; set; }
        public System.DateTime islem_tarihi { get; set; }
        public int urun_id { get; set; }
        public bool karekodlu_mu { get; set; }
        public bool yazdirildi { get; set; }
        public int deaktivasyon_tipi { get; set; }
    }

    /// <summary>Links a product to a product group.</summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    public class ralsarel_tbl_urun_grup_mustahzar_temel : DataBaseTypes {
        public int id { get; set; }
        public int urun_grup_id { get; set; }
        public int urun_id { get; set; }
    }

    /// <summary>A till menu field chosen by a user, the table behind ralsarel_view_kasa_menu_match.</summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    public class ralsarel_tbl_kasa_menu_match : DataBaseTypes {
        public int id { get; set; }
        public int field_id { get; set; }
        public int user_id { get; set; }
        public int field_order { get; set; }
    }

    /// <summary>A count item that matched no product.</summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    public class ralsarel_tbl_sayim_eslesmeyenler : DataBaseTypes {
        public int id { get; set; }
    }
}

#pragma warning restore 1591
