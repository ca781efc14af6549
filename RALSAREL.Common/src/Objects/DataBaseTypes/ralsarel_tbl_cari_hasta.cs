/*
 * Holds one record of sixty-five values (37 strings, 12 ints, 9 bools, 6 decimals and one
 * DateTime) as an object that XmlSerializer and binary serialization can both handle. Every
 * property reads its private field and, on set, stores the value and then calls the inherited
 * RaisePropertyChanged with its own name. XmlSerializer goes through these public setters, so
 * reading XML raises one notification per element present, while binary serialization copies
 * fields directly and raises none. Child elements are written without a namespace under a root in
 * the class's namespace. ColumnNames repeats every property name as a string constant.
 */
#pragma warning disable 1591

namespace RALSAREL.Common.Objects.DataBaseTypes {
    
    
    /// <remarks/>
    [global::System.SerializableAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
    public class ralsarel_tbl_cari_hasta : DataBaseTypes
    {
        
        /// <summary>
        /// Like every int, decimal and bool field here, this starts at its type's default (0 or
        /// false). XmlSerializer always writes value types, so an unset id appears in the XML as 0
        /// rather than being left out.
        /// </summary>
        private int idField;
        
        /// <summary>
        /// tckn is kept as a string, so leading zeros and any other characters survive exactly as
        /// given. Neither the field nor the setter checks its length or content.
        /// </summary>
        private string tcknField;
        
        /// <summary>
        /// unvani is stored independently of adi and soyadi; no member of the class builds one from
        /// the others.
        /// </summary>
        private string unvaniField;
        
        /// <summary>
        /// hasta_cari_grup_id holds only a number; the class makes no check that it is positive or
        /// refers to anything.
        /// </summary>
        private int hasta_cari_grup_idField;
        
        /// <summary>
        /// kurum1, kurum2 and kurum3 are matched by kurumN_iskonto_grup ints and kurum_N_sicil_no
        /// strings, but the class ties none of these together: each is set and notified on its own.
        /// </summary>
        private int kurum1Field;
        
        private int kurum2Field;
        
        private int kurum3Field;
        
        private int kurum1_iskonto_grupField;
        
        private int kurum2_iskonto_grupField;
        
        /// <summary>
        /// A null string field such as this one is omitted from XML output, while an empty string
        /// is written as an empty element. As a result, null and empty stay distinct after an XML
        /// round trip.
        /// </summary>
        private string dogum_yeriField;
        
        /// <summary>
        /// The only DateTime in the class starts at DateTime.MinValue. Because it is a value type
        /// it is always serialized, so an unset value travels as MinValue rather than as a missing
        /// element.
        /// </summary>
        private System.DateTime dogum_tarihiField;
        
        /// <summary>
        /// cinsiyeti is an int rather than a bool or enum, so any integer is accepted. 0 is both
        /// the default and a value a caller may set on purpose, and the two cannot be told apart.
        /// </summary>
        private int cinsiyetiField;
        
        private string vergi_dairesiField;
        
        /// <summary>
        /// tel1, tel2, gsm1, gsm2 and faks are separate strings stored as entered. No normalization
        /// happens, so two spellings of one number remain different values.
        /// </summary>
        private string tel1Field;
        
        private string tel2Field;
        
        private string gsm1Field;
        
        private string gsm2Field;
        
        private string faksField;
        
        private string emailField;
        
        /// <summary>
        /// adres1 and adres2 are independent; the class never joins or splits them.
        /// </summary>
        private string adres1Field;
        
        private string adres2Field;
        
        /// <summary>
        /// sehir, ilce and semt each have their own field and notification; changing one does not
        /// clear, check or update the others.
        /// </summary>
        private string sehirField;
        
        private string ilceField;
        
        private string semtField;
        
        private string webField;
        
        private string notlarField;
        
        /// <summary>
        /// The is_ fields form a second group parallel to the name, contact and location fields
        /// above. No code here copies values between the two groups.
        /// </summary>
        private string is_adiField;
        
        private string is_goreviField;
        
        private string is_adresField;
        
        private string is_sehirField;
        
        private string is_semtField;
        
        private string is_ilceField;
        
        private string is_telField;
        
        private string is_faksField;
        
        private string is_mailField;
        
        private string is_webField;
        
        private string ozel_kod_1Field;
        
        private string ozel_kod_2Field;
        
        private string yakini_isimField;
        
        private string yakini_telField;
        
        /// <summary>
        /// ozel_indirim_orani is a decimal, so a value such as 0.1 is held exactly rather than as a
        /// binary fraction. No rounding or bounds are applied on set.
        /// </summary>
        private decimal ozel_indirim_oraniField;
        
        /// <summary>
        /// satis_fiyat_secim is a plain int with no range check; any int is stored as given.
        /// </summary>
        private int satis_fiyat_secimField;
        
        /// <summary>
        /// veresiye (decimal) and veresiye_verme (bool) are separate fields; setting either one
        /// never reads or changes the other.
        /// </summary>
        private decimal veresiyeField;
        
        private bool veresiye_vermeField;
        
        /// <summary>
        /// emanet_verme is a bool independent of the decimals emanet and emanet_bakiye.
        /// </summary>
        private bool emanet_vermeField;
        
        /// <summary>
        /// fb_alkol is an int while fb_sigara beside it is a bool, so their XML text differs as
        /// well: a number for one, true or false for the other.
        /// </summary>
        private int fb_alkolField;
        
        private bool fb_sigaraField;
        
        /// <summary>
        /// fb_cocuk_sayisi accepts any int, negatives included, without complaint.
        /// </summary>
        private int fb_cocuk_sayisiField;
        
        private bool fb_bilgi_almaField;
        
        /// <summary>
        /// adi and soyadi are declared apart, with kurum3_iskonto_grup between them, so they are
        /// not adjacent in the class or in ColumnNames.
        /// </summary>
        private string adiField;
        
        /// <summary>
        /// kurum3_iskonto_grup sits after adi rather than beside kurum1_iskonto_grup and
        /// kurum2_iskonto_grup. Its property and its ColumnNames entry keep that same position.
        /// </summary>
        private int kurum3_iskonto_grupField;
        
        private string soyadiField;
        
        /// <summary>
        /// The three sicil_no fields put an extra underscore before the digit (kurum_1_sicil_no),
        /// unlike kurum1. ColumnNames uses that spelling too, so lookups by name must match it.
        /// </summary>
        private string kurum_1_sicil_noField;
        
        private string kurum_2_sicil_noField;
        
        private string kurum_3_sicil_noField;
        
        private bool ozel_takipField;
        
        /// <summary>
        /// pasif is only stored and serialized; nothing in this class hides, filters or locks the
        /// record when it is true.
        /// </summary>
        private bool pasifField;
        
        /// <summary>
        /// emanet_bakiye, alacak_bakiye and borc_bakiye are independent decimals. The class
        /// computes no total or difference from them, so any relation among the three is not
        /// enforced here.
        /// </summary>
        private decimal emanet_bakiyeField;
        
        private decimal alacak_bakiyeField;
        
        private decimal borc_bakiyeField;
        
        /// <summary>
        /// ilac_dozaj_takip_iptal, sms_onay and rapor_takip_iptal are bools that start false. They
        /// are read back as false when their element is absent from the XML.
        /// </summary>
        private bool ilac_dozaj_takip_iptalField;
        
        private bool sms_onayField;
        
        private bool rapor_takip_iptalField;
        
        /// <summary>
        /// search_text is a stored string with its own XML element. The class does not derive it
        /// from the other fields or refresh it when they change.
        /// </summary>
        private string search_textField;
        
        /// <summary>
        /// emanet is separate from emanet_bakiye and emanet_verme; setting it changes neither.
        /// </summary>
        private decimal emanetField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int id
        {
            // Every getter just returns its field. None computes a value or raises a notification,
            // so reading a property has no side effects.
            get
            {
                return this.idField;
            }
            set
            {
                // Each setter stores the value before notifying, so a handler that reads id during
                // RaisePropertyChanged already sees the new value.
                this.idField = value;
                // The literal passed here must equal the property name. It is also the text of
                // ColumnNames.id, so a rename has to change the property, this string and the
                // constant together.
                RaisePropertyChanged("id");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tckn
        {
            get
            {
                return this.tcknField;
            }
            set
            {
                // No comparison with the old value precedes the notification, so assigning the
                // same tckn again still calls RaisePropertyChanged.
                this.tcknField = value;
                RaisePropertyChanged("tckn");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string unvani
        {
            get
            {
                // unvani returns null until it is set, since the constructor is empty and no field
                // has an initializer; callers reading it must allow for null.
                return this.unvaniField;
            }
            set
            {
                this.unvaniField = value;
                RaisePropertyChanged("unvani");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int hasta_cari_grup_id
        {
            get
            {
                // hasta_cari_grup_id reads 0 on a fresh instance because the empty constructor
                // sets nothing.
                return this.hasta_cari_grup_idField;
            }
            set
            {
                this.hasta_cari_grup_idField = value;
                RaisePropertyChanged("hasta_cari_grup_id");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum1
        {
            get
            {
                return this.kurum1Field;
            }
            set
            {
                // Setting kurum1 leaves kurum1_iskonto_grup and kurum_1_sicil_no as they were. A
                // caller that changes one and wants the others to match has to set them too.
                this.kurum1Field = value;
                RaisePropertyChanged("kurum1");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum2
        {
            get
            {
                return this.kurum2Field;
            }
            set
            {
                // kurum2 is notified under its own name only; listeners watching
                // kurum2_iskonto_grup are not told when kurum2 changes.
                this.kurum2Field = value;
                RaisePropertyChanged("kurum2");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum3
        {
            get
            {
                return this.kurum3Field;
            }
            set
            {
                this.kurum3Field = value;
                RaisePropertyChanged("kurum3");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum1_iskonto_grup
        {
            get
            {
                return this.kurum1_iskonto_grupField;
            }
            set
            {
                this.kurum1_iskonto_grupField = value;
                RaisePropertyChanged("kurum1_iskonto_grup");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum2_iskonto_grup
        {
            get
            {
                return this.kurum2_iskonto_grupField;
            }
            set
            {
                // kurum2_iskonto_grup is an int like kurum1_iskonto_grup; both accept any value, 0
                // included.
                this.kurum2_iskonto_grupField = value;
                RaisePropertyChanged("kurum2_iskonto_grup");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string dogum_yeri
        {
            get
            {
                return this.dogum_yeriField;
            }
            set
            {
                // XmlSerializer calls this setter while reading, so an element present in the
                // input raises the notification even when its text equals the current value.
                this.dogum_yeriField = value;
                RaisePropertyChanged("dogum_yeri");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime dogum_tarihi
        {
            get
            {
                return this.dogum_tarihiField;
            }
            set
            {
                // XmlSerializer keeps the DateTime Kind in the text it writes. A Local value
                // carries an offset, a Utc value ends in Z, and an Unspecified one has neither.
                this.dogum_tarihiField = value;
                RaisePropertyChanged("dogum_tarihi");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int cinsiyeti
        {
            get
            {
                return this.cinsiyetiField;
            }
            set
            {
                this.cinsiyetiField = value;
                RaisePropertyChanged("cinsiyeti");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string vergi_dairesi
        {
            get
            {
                return this.vergi_dairesiField;
            }
            set
            {
                // vergi_dairesi, like every string here, is stored without trimming, so
                // surrounding spaces are kept and serialized.
                this.vergi_dairesiField = value;
                RaisePropertyChanged("vergi_dairesi");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tel1
        {
            get
            {
                return this.tel1Field;
            }
            set
            {
                this.tel1Field = value;
                RaisePropertyChanged("tel1");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string tel2
        {
            get
            {
                return this.tel2Field;
            }
            set
            {
                // tel2 can be set while tel1 stays null; nothing requires the first field of a
                // pair before the second.
                this.tel2Field = value;
                RaisePropertyChanged("tel2");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gsm1
        {
            get
            {
                return this.gsm1Field;
            }
            set
            {
                this.gsm1Field = value;
                RaisePropertyChanged("gsm1");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string gsm2
        {
            get
            {
                return this.gsm2Field;
            }
            set
            {
                // gsm2 is written to XML only when non-null, so setting it back to null makes its
                // element disappear from the next output.
                this.gsm2Field = value;
                RaisePropertyChanged("gsm2");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string faks
        {
            get
            {
                return this.faksField;
            }
            set
            {
                this.faksField = value;
                RaisePropertyChanged("faks");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string email
        {
            get
            {
                return this.emailField;
            }
            set
            {
                // email is not checked for format; any string, empty or null, is accepted and
                // notified.
                this.emailField = value;
                RaisePropertyChanged("email");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adres1
        {
            get
            {
                return this.adres1Field;
            }
            set
            {
                this.adres1Field = value;
                RaisePropertyChanged("adres1");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adres2
        {
            get
            {
                return this.adres2Field;
            }
            set
            {
                this.adres2Field = value;
                RaisePropertyChanged("adres2");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string sehir
        {
            get
            {
                return this.sehirField;
            }
            set
            {
                this.sehirField = value;
                RaisePropertyChanged("sehir");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ilce
        {
            get
            {
                return this.ilceField;
            }
            set
            {
                // ilce is stored as given; no check ties it to the value in sehir.
                this.ilceField = value;
                RaisePropertyChanged("ilce");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string semt
        {
            get
            {
                return this.semtField;
            }
            set
            {
                this.semtField = value;
                RaisePropertyChanged("semt");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string web
        {
            get
            {
                return this.webField;
            }
            set
            {
                // web is a free string that is never parsed as a URI, so malformed text is kept as
                // is.
                this.webField = value;
                RaisePropertyChanged("web");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string notlar
        {
            get
            {
                return this.notlarField;
            }
            set
            {
                // notlar has no length limit in the class; whatever string is assigned is kept
                // whole and written whole to the XML.
                this.notlarField = value;
                RaisePropertyChanged("notlar");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string is_adi
        {
            get
            {
                return this.is_adiField;
            }
            set
            {
                this.is_adiField = value;
                RaisePropertyChanged("is_adi");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string is_gorevi
        {
            get
            {
                return this.is_goreviField;
            }
            set
            {
                // is_gorevi, like the other is_ strings, is independent of is_adi; either may hold
                // a value while the other is null.
                this.is_goreviField = value;
                RaisePropertyChanged("is_gorevi");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string is_adres
        {
            get
            {
                return this.is_adresField;
            }
            set
            {
                this.is_adresField = value;
                RaisePropertyChanged("is_adres");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string is_sehir
        {
            get
            {
                return this.is_sehirField;
            }
            set
            {
                // is_sehir and sehir are separate fields; setting one does not copy into or
                // compare with the other.
                this.is_sehirField = value;
                RaisePropertyChanged("is_sehir");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string is_semt
        {
            get
            {
                return this.is_semtField;
            }
            set
            {
                this.is_semtField = value;
                RaisePropertyChanged("is_semt");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string is_ilce
        {
            get
            {
                return this.is_ilceField;
            }
            set
            {
                this.is_ilceField = value;
                RaisePropertyChanged("is_ilce");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string is_tel
        {
            get
            {
                return this.is_telField;
            }
            set
            {
                // is_tel and tel1 are kept apart; a caller that wants them equal has to assign
                // both.
                this.is_telField = value;
                RaisePropertyChanged("is_tel");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string is_faks
        {
            get
            {
                return this.is_faksField;
            }
            set
            {
                this.is_faksField = value;
                RaisePropertyChanged("is_faks");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string is_mail
        {
            get
            {
                return this.is_mailField;
            }
            set
            {
                // is_mail, like email, has no format check.
                this.is_mailField = value;
                RaisePropertyChanged("is_mail");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string is_web
        {
            get
            {
                return this.is_webField;
            }
            set
            {
                this.is_webField = value;
                RaisePropertyChanged("is_web");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ozel_kod_1
        {
            get
            {
                return this.ozel_kod_1Field;
            }
            set
            {
                // ozel_kod_1 and ozel_kod_2 accept any string; no list of allowed codes is
                // consulted.
                this.ozel_kod_1Field = value;
                RaisePropertyChanged("ozel_kod_1");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ozel_kod_2
        {
            get
            {
                return this.ozel_kod_2Field;
            }
            set
            {
                this.ozel_kod_2Field = value;
                RaisePropertyChanged("ozel_kod_2");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string yakini_isim
        {
            get
            {
                return this.yakini_isimField;
            }
            set
            {
                // yakini_isim and yakini_tel are set separately, so one may be filled while the
                // other stays null.
                this.yakini_isimField = value;
                RaisePropertyChanged("yakini_isim");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string yakini_tel
        {
            get
            {
                return this.yakini_telField;
            }
            set
            {
                // yakini_tel is stored as text, so formatting characters and leading zeros are
                // kept.
                this.yakini_telField = value;
                RaisePropertyChanged("yakini_tel");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal ozel_indirim_orani
        {
            get
            {
                // Reading returns the stored decimal unchanged; its scale is whatever the caller
                // or the XML supplied.
                return this.ozel_indirim_oraniField;
            }
            set
            {
                // XmlSerializer writes decimals in the invariant culture, so the current culture's
                // decimal separator does not change the XML text.
                this.ozel_indirim_oraniField = value;
                RaisePropertyChanged("ozel_indirim_orani");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int satis_fiyat_secim
        {
            get
            {
                // satis_fiyat_secim reads back exactly the int last assigned, or 0 if none was.
                return this.satis_fiyat_secimField;
            }
            set
            {
                this.satis_fiyat_secimField = value;
                RaisePropertyChanged("satis_fiyat_secim");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal veresiye
        {
            get
            {
                return this.veresiyeField;
            }
            set
            {
                // veresiye may be negative or zero; the setter stores any decimal without checking
                // it against veresiye_verme.
                this.veresiyeField = value;
                RaisePropertyChanged("veresiye");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool veresiye_verme
        {
            get
            {
                return this.veresiye_vermeField;
            }
            set
            {
                // A bool is written as true or false; an XML document without this element leaves
                // veresiye_verme at false.
                this.veresiye_vermeField = value;
                RaisePropertyChanged("veresiye_verme");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool emanet_verme
        {
            get
            {
                return this.emanet_vermeField;
            }
            set
            {
                // emanet_verme is notified on its own; setting it causes no change to emanet or
                // emanet_bakiye.
                this.emanet_vermeField = value;
                RaisePropertyChanged("emanet_verme");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fb_alkol
        {
            get
            {
                return this.fb_alkolField;
            }
            set
            {
                this.fb_alkolField = value;
                RaisePropertyChanged("fb_alkol");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool fb_sigara
        {
            get
            {
                // An unset fb_sigara and one set to false serialize identically.
                return this.fb_sigaraField;
            }
            set
            {
                this.fb_sigaraField = value;
                RaisePropertyChanged("fb_sigara");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int fb_cocuk_sayisi
        {
            get
            {
                return this.fb_cocuk_sayisiField;
            }
            set
            {
                this.fb_cocuk_sayisiField = value;
                RaisePropertyChanged("fb_cocuk_sayisi");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool fb_bilgi_alma
        {
            get
            {
                return this.fb_bilgi_almaField;
            }
            set
            {
                // fb_bilgi_alma is a bool, unlike fb_alkol and fb_cocuk_sayisi beside it.
                this.fb_bilgi_almaField = value;
                RaisePropertyChanged("fb_bilgi_alma");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string adi
        {
            get
            {
                return this.adiField;
            }
            set
            {
                this.adiField = value;
                RaisePropertyChanged("adi");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int kurum3_iskonto_grup
        {
            get
            {
                return this.kurum3_iskonto_grupField;
            }
            set
            {
                this.kurum3_iskonto_grupField = value;
                RaisePropertyChanged("kurum3_iskonto_grup");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string soyadi
        {
            get
            {
                return this.soyadiField;
            }
            set
            {
                // soyadi is independent of adi; each has its own element and notification.
                this.soyadiField = value;
                RaisePropertyChanged("soyadi");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kurum_1_sicil_no
        {
            get
            {
                return this.kurum_1_sicil_noField;
            }
            set
            {
                this.kurum_1_sicil_noField = value;
                RaisePropertyChanged("kurum_1_sicil_no");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kurum_2_sicil_no
        {
            get
            {
                return this.kurum_2_sicil_noField;
            }
            set
            {
                // kurum_2_sicil_no stays as set even if kurum2 is later changed to another number
                // or 0.
                this.kurum_2_sicil_noField = value;
                RaisePropertyChanged("kurum_2_sicil_no");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string kurum_3_sicil_no
        {
            get
            {
                return this.kurum_3_sicil_noField;
            }
            set
            {
                this.kurum_3_sicil_noField = value;
                RaisePropertyChanged("kurum_3_sicil_no");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ozel_takip
        {
            get
            {
                return this.ozel_takipField;
            }
            set
            {
                // ozel_takip is a stored flag only; the class applies no behavior based on it.
                this.ozel_takipField = value;
                RaisePropertyChanged("ozel_takip");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool pasif
        {
            get
            {
                return this.pasifField;
            }
            set
            {
                // Setting pasif to true only records the flag and notifies; every other property
                // stays writable afterwards.
                this.pasifField = value;
                RaisePropertyChanged("pasif");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal emanet_bakiye
        {
            get
            {
                return this.emanet_bakiyeField;
            }
            set
            {
                this.emanet_bakiyeField = value;
                RaisePropertyChanged("emanet_bakiye");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal alacak_bakiye
        {
            get
            {
                return this.alacak_bakiyeField;
            }
            set
            {
                // The setter takes alacak_bakiye as given. It is not adjusted by changes to
                // borc_bakiye or emanet_bakiye, and they are not adjusted by it.
                this.alacak_bakiyeField = value;
                RaisePropertyChanged("alacak_bakiye");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal borc_bakiye
        {
            get
            {
                return this.borc_bakiyeField;
            }
            set
            {
                // borc_bakiye accepts negative values and any scale; nothing here rounds balances
                // to a fixed number of places.
                this.borc_bakiyeField = value;
                RaisePropertyChanged("borc_bakiye");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ilac_dozaj_takip_iptal
        {
            get
            {
                return this.ilac_dozaj_takip_iptalField;
            }
            set
            {
                // ilac_dozaj_takip_iptal and rapor_takip_iptal are set independently; one being
                // true says nothing about the other.
                this.ilac_dozaj_takip_iptalField = value;
                RaisePropertyChanged("ilac_dozaj_takip_iptal");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool sms_onay
        {
            get
            {
                return this.sms_onayField;
            }
            set
            {
                // sms_onay is stored as a bool only; no timestamp or source of the change is kept
                // alongside it.
                this.sms_onayField = value;
                RaisePropertyChanged("sms_onay");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool rapor_takip_iptal
        {
            get
            {
                return this.rapor_takip_iptalField;
            }
            set
            {
                this.rapor_takip_iptalField = value;
                RaisePropertyChanged("rapor_takip_iptal");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form=global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string search_text
        {
            get
            {
                return this.search_textField;
            }
            set
            {
                this.search_textField = value;
                RaisePropertyChanged("search_text");
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Form = global::System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal emanet
        {
            get
            {
                return this.emanetField;
            }
            set
            {
                // The notification name emanet matches ColumnNames.emanet, the last constant in
                // that class.
                this.emanetField = value;
                RaisePropertyChanged("emanet");
            }
        }

        /// <remarks/>
        public ralsarel_tbl_cari_hasta()
        {
        }

        /// <summary>
        /// ColumnNames has one constant per property, in the same order as the fields, each equal
        /// to its property name. Because they are const, their text is copied into calling code
        /// when that code is compiled, so changing a value needs callers rebuilt.
        /// </summary>
        public class ColumnNames
        {
            public const string id = "id";

            public const string tckn = "tckn";

            public const string unvani = "unvani";

            public const string hasta_cari_grup_id = "hasta_cari_grup_id";

            /// <summary>
            /// The three kurum constants have no underscore before the digit, unlike the
            /// kurum_N_sicil_no constants further down.
            /// </summary>
            public const string kurum1 = "kurum1";

            public const string kurum2 = "kurum2";

            public const string kurum3 = "kurum3";

            public const string kurum1_iskonto_grup = "kurum1_iskonto_grup";

            public const string kurum2_iskonto_grup = "kurum2_iskonto_grup";

            public const string dogum_yeri = "dogum_yeri";

            public const string dogum_tarihi = "dogum_tarihi";

            public const string cinsiyeti = "cinsiyeti";

            public const string vergi_dairesi = "vergi_dairesi";

            public const string tel1 = "tel1";

            public const string tel2 = "tel2";

            public const string gsm1 = "gsm1";

            public const string gsm2 = "gsm2";

            public const string faks = "faks";

            public const string email = "email";

            public const string adres1 = "adres1";

            public const string adres2 = "adres2";

            public const string sehir = "sehir";

            public const string ilce = "ilce";

            public const string semt = "semt";

            public const string web = "web";

            public const string notlar = "notlar";

            public const string is_adi = "is_adi";

            public const string is_gorevi = "is_gorevi";

            public const string is_adres = "is_adres";

            public const string is_sehir = "is_sehir";

            public const string is_semt = "is_semt";

            public const string is_ilce = "is_ilce";

            public const string is_tel = "is_tel";

            public const string is_faks = "is_faks";

            public const string is_mail = "is_mail";

            public const string is_web = "is_web";

            public const string ozel_kod_1 = "ozel_kod_1";

            public const string ozel_kod_2 = "ozel_kod_2";

            public const string yakini_isim = "yakini_isim";

            public const string yakini_tel = "yakini_tel";

            /// <summary>
            /// Constants for the decimal and bool properties are still plain strings; ColumnNames
            /// carries names only, not types or defaults.
            /// </summary>
            public const string ozel_indirim_orani = "ozel_indirim_orani";

            public const string satis_fiyat_secim = "satis_fiyat_secim";

            public const string veresiye = "veresiye";

            public const string veresiye_verme = "veresiye_verme";

            public const string emanet_verme = "emanet_verme";

            public const string fb_alkol = "fb_alkol";

            public const string fb_sigara = "fb_sigara";

            public const string fb_cocuk_sayisi = "fb_cocuk_sayisi";

            public const string fb_bilgi_alma = "fb_bilgi_alma";

            public const string adi = "adi";

            /// <summary>
            /// This constant follows adi here as well, mirroring where the kurum3_iskonto_grup
            /// field and property are declared.
            /// </summary>
            public const string kurum3_iskonto_grup = "kurum3_iskonto_grup";

            public const string soyadi = "soyadi";

            public const string kurum_1_sicil_no = "kurum_1_sicil_no";

            public const string kurum_2_sicil_no = "kurum_2_sicil_no";

            public const string kurum_3_sicil_no = "kurum_3_sicil_no";

            public const string ozel_takip = "ozel_takip";

            public const string pasif = "pasif";

            public const string emanet_bakiye = "emanet_bakiye";

            public const string alacak_bakiye = "alacak_bakiye";

            public const string borc_bakiye = "borc_bakiye";

            public const string ilac_dozaj_takip_iptal = "ilac_dozaj_takip_iptal";

            public const string sms_onay = "sms_onay";

            public const string rapor_takip_iptal = "rapor_takip_iptal";

            public const string search_text = "search_text";

            /// <summary>
            /// emanet closes the list; with it, every one of the sixty-five properties has exactly
            /// one constant here.
            /// </summary>
            public const string emanet = "emanet";
        }
    }
}

#pragma warning restore 1591
