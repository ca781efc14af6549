/*
 * Row type of a sale's prescription. It carries ids of the patient, institution, hospital and
 * doctor, along with dates, document numbers, payment shares, VAT totals and status flags. Each
 * property writes its backing field and then calls RaisePropertyChanged with its own name. AddKdv
 * adds line VAT into kdv8 or kdv18 through those setters, and GetKdvToplamTutar reads both back.
 * Argument lists follow property order, so adding, removing or moving a property changes the
 * arguments sent.
 */
namespace RALSAREL.Common.Objects.DataBaseTypes
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Prescription of a sale (one row a receipted sale). Columns as in ralsarel_tbl_satis_recete_silinenler;
    /// the order is the argument order of fun_satis_recete_insert/update (built by reflection).
    /// </summary>
    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/RalsarelMessageLibrary")]
    [XmlRoot(Namespace = "http://tempuri.org/RalsarelMessageLibrary", IsNullable = false)]
    public class ralsarel_tbl_satis_recete : DataBaseTypes
    {
        /// <summary>
        /// Stays 0 until set; since it is a plain int, an unset id and an id of 0 look the same.
        /// </summary>
        private int idField;
        public int id { get { return this.idField; } set { this.idField = value; this.RaisePropertyChanged("id"); } }

        /// <summary>
        /// Like every id column here it is a non-nullable int, so an absent link is sent as 0.
        /// </summary>
        private int fatura_idField;
        public int fatura_id { get { return this.fatura_idField; } set { this.fatura_idField = value; this.RaisePropertyChanged("fatura_id"); } }

        private int hasta_idField;
        public int hasta_id { get { return this.hasta_idField; } set { this.hasta_idField = value; this.RaisePropertyChanged("hasta_id"); } }

        private int kurum_idField;
        public int kurum_id { get { return this.kurum_idField; } set { this.kurum_idField = value; this.RaisePropertyChanged("kurum_id"); } }

        private int hastane_idField;
        public int hastane_id { get { return this.hastane_idField; } set { this.hastane_idField = value; this.RaisePropertyChanged("hastane_id"); } }

        private int doktor_idField;
        public int doktor_id { get { return this.doktor_idField; } set { this.doktor_idField = value; this.RaisePropertyChanged("doktor_id"); } }

        /// <summary>
        /// The three dates are non-nullable; any date left unset is DateTime.MinValue and is sent
        /// as that value rather than as null.
        /// </summary>
        private DateTime ilac_alim_tarihiField;
        public DateTime ilac_alim_tarihi { get { return this.ilac_alim_tarihiField; } set { this.ilac_alim_tarihiField = value; this.RaisePropertyChanged("ilac_alim_tarihi"); } }

        private DateTime recete_tarihiField;
        public DateTime recete_tarihi { get { return this.recete_tarihiField; } set { this.recete_tarihiField = value; this.RaisePropertyChanged("recete_tarihi"); } }

        private DateTime islem_tarihiField;
        public DateTime islem_tarihi { get { return this.islem_tarihiField; } set { this.islem_tarihiField = value; this.RaisePropertyChanged("islem_tarihi"); } }

        /// <summary>
        /// String columns default to null, unlike the value columns, so code that reads a new row
        /// should expect null here.
        /// </summary>
        private string protokol_noField;
        public string protokol_no { get { return this.protokol_noField; } set { this.protokol_noField = value; this.RaisePropertyChanged("protokol_no"); } }

        private string erecete_noField;
        public string erecete_no { get { return this.erecete_noField; } set { this.erecete_noField = value; this.RaisePropertyChanged("erecete_no"); } }

        /// <summary>
        /// The sub-type is an int code, while recete_turu further down is a string.
        /// </summary>
        private int recete_alt_turuField;
        public int recete_alt_turu { get { return this.recete_alt_turuField; } set { this.recete_alt_turuField = value; this.RaisePropertyChanged("recete_alt_turu"); } }

        /// <summary>
        /// Money columns are decimal and default to 0, so sums over them start from zero with no
        /// extra setup.
        /// </summary>
        private decimal muayene_ucretField;
        public decimal muayene_ucret { get { return this.muayene_ucretField; } set { this.muayene_ucretField = value; this.RaisePropertyChanged("muayene_ucret"); } }

        private decimal hasta_katilim_payiField;
        public decimal hasta_katilim_payi { get { return this.hasta_katilim_payiField; } set { this.hasta_katilim_payiField = value; this.RaisePropertyChanged("hasta_katilim_payi"); } }

        /// <summary>
        /// provizyon_tipi and doktor_tipi are strings, unlike the int codes hasta_turu and
        /// kapsam_tip.
        /// </summary>
        private string provizyon_tipiField;
        public string provizyon_tipi { get { return this.provizyon_tipiField; } set { this.provizyon_tipiField = value; this.RaisePropertyChanged("provizyon_tipi"); } }

        private string doktor_diploma_tescil_noField;
        public string doktor_diploma_tescil_no { get { return this.doktor_diploma_tescil_noField; } set { this.doktor_diploma_tescil_noField = value; this.RaisePropertyChanged("doktor_diploma_tescil_no"); } }

        private string doktor_tipiField;
        public string doktor_tipi { get { return this.doktor_tipiField; } set { this.doktor_tipiField = value; this.RaisePropertyChanged("doktor_tipi"); } }

        private string doktor_diploma_noField;
        public string doktor_diploma_no { get { return this.doktor_diploma_noField; } set { this.doktor_diploma_noField = value; this.RaisePropertyChanged("doktor_diploma_no"); } }

        private string hasta_ad_soyadField;
        public string hasta_ad_soyad { get { return this.hasta_ad_soyadField; } set { this.hasta_ad_soyadField = value; this.RaisePropertyChanged("hasta_ad_soyad"); } }

        private string recete_turuField;
        public string recete_turu { get { return this.recete_turuField; } set { this.recete_turuField = value; this.RaisePropertyChanged("recete_turu"); } }

        /// <summary>
        /// Bool flags default to false, so a new row is neither raporlu nor majistral until set.
        /// </summary>
        private bool raporluField;
        public bool raporlu { get { return this.raporluField; } set { this.raporluField = value; this.RaisePropertyChanged("raporlu"); } }

        private bool majistralField;
        public bool majistral { get { return this.majistralField; } set { this.majistralField = value; this.RaisePropertyChanged("majistral"); } }

        private string islem_noField;
        public string islem_no { get { return this.islem_noField; } set { this.islem_noField = value; this.RaisePropertyChanged("islem_no"); } }

        private string renkli_recete_seri_noField;
        public string renkli_recete_seri_no { get { return this.renkli_recete_seri_noField; } set { this.renkli_recete_seri_noField = value; this.RaisePropertyChanged("renkli_recete_seri_no"); } }

        /// <summary>
        /// The participation amounts come in elden/maastan pairs, one pair for rec_ and one for
        /// mua_; each of the four is a separate decimal.
        /// </summary>
        private decimal rec_kat_payi_eldenField;
        public decimal rec_kat_payi_elden { get { return this.rec_kat_payi_eldenField; } set { this.rec_kat_payi_eldenField = value; this.RaisePropertyChanged("rec_kat_payi_elden"); } }

        private decimal rec_kat_payi_maastanField;
        public decimal rec_kat_payi_maastan { get { return this.rec_kat_payi_maastanField; } set { this.rec_kat_payi_maastanField = value; this.RaisePropertyChanged("rec_kat_payi_maastan"); } }

        private decimal mua_kat_payi_eldenField;
        public decimal mua_kat_payi_elden { get { return this.mua_kat_payi_eldenField; } set { this.mua_kat_payi_eldenField = value; this.RaisePropertyChanged("mua_kat_payi_elden"); } }

        private decimal mua_kat_payi_maastanField;
        public decimal mua_kat_payi_maastan { get { return this.mua_kat_payi_maastanField; } set { this.mua_kat_payi_maastanField = value; this.RaisePropertyChanged("mua_kat_payi_maastan"); } }

        private decimal ecz_indirim_tutariField;
        public decimal ecz_indirim_tutari { get { return this.ecz_indirim_tutariField; } set { this.ecz_indirim_tutariField = value; this.RaisePropertyChanged("ecz_indirim_tutari"); } }

        private decimal il_katki_payiField;
        public decimal il_katki_payi { get { return this.il_katki_payiField; } set { this.il_katki_payiField = value; this.RaisePropertyChanged("il_katki_payi"); } }

        private decimal fiyat_farkiField;
        public decimal fiyat_farki { get { return this.fiyat_farkiField; } set { this.fiyat_farkiField = value; this.RaisePropertyChanged("fiyat_farki"); } }

        /// <summary>
        /// AddKdv adds to whatever is already stored here and in kdv18, so a row reused for a new
        /// total must have both set back to 0 first.
        /// </summary>
        private decimal kdv8Field;
        public decimal kdv8 { get { return this.kdv8Field; } set { this.kdv8Field = value; this.RaisePropertyChanged("kdv8"); } }

        /// <summary>
        /// toplam_tutar sits between kdv8 and kdv18 in property order, and the argument list
        /// follows that order, so the two VAT columns must not be regrouped.
        /// </summary>
        private decimal toplam_tutarField;
        public decimal toplam_tutar { get { return this.toplam_tutarField; } set { this.toplam_tutarField = value; this.RaisePropertyChanged("toplam_tutar"); } }

        private decimal kdv18Field;
        public decimal kdv18 { get { return this.kdv18Field; } set { this.kdv18Field = value; this.RaisePropertyChanged("kdv18"); } }

        /// <summary>
        /// odenecek_tutar and hasta_toplam_tutar are stored as given; nothing in this class derives
        /// them from the other amounts.
        /// </summary>
        private decimal odenecek_tutarField;
        public decimal odenecek_tutar { get { return this.odenecek_tutarField; } set { this.odenecek_tutarField = value; this.RaisePropertyChanged("odenecek_tutar"); } }

        private decimal hasta_toplam_tutarField;
        public decimal hasta_toplam_tutar { get { return this.hasta_toplam_tutarField; } set { this.hasta_toplam_tutarField = value; this.RaisePropertyChanged("hasta_toplam_tutar"); } }

        private int hasta_turuField;
        public int hasta_turu { get { return this.hasta_turuField; } set { this.hasta_turuField = value; this.RaisePropertyChanged("hasta_turu"); } }

        private int kapsam_tipField;
        public int kapsam_tip { get { return this.kapsam_tipField; } set { this.kapsam_tipField = value; this.RaisePropertyChanged("kapsam_tip"); } }

        /// <summary>
        /// An int that defaults to 0, like the other id columns.
        /// </summary>
        private int kurum_indirim_idField;
        public int kurum_indirim_id { get { return this.kurum_indirim_idField; } set { this.kurum_indirim_idField = value; this.RaisePropertyChanged("kurum_indirim_id"); } }

        /// <summary>
        /// A bool flag, while rec_kat_payi_elden above is a decimal amount.
        /// </summary>
        private bool ilac_katilim_payi_eldenField;
        public bool ilac_katilim_payi_elden { get { return this.ilac_katilim_payi_eldenField; } set { this.ilac_katilim_payi_eldenField = value; this.RaisePropertyChanged("ilac_katilim_payi_elden"); } }

        private string medula_fatura_tipiField;
        public string medula_fatura_tipi { get { return this.medula_fatura_tipiField; } set { this.medula_fatura_tipiField = value; this.RaisePropertyChanged("medula_fatura_tipi"); } }

        /// <summary>
        /// faturalandirilma_tarihi is a plain DateTime and faturalandirilmis a separate flag;
        /// nothing here keeps the two in step, so callers must set both.
        /// </summary>
        private DateTime faturalandirilma_tarihiField;
        public DateTime faturalandirilma_tarihi { get { return this.faturalandirilma_tarihiField; } set { this.faturalandirilma_tarihiField = value; this.RaisePropertyChanged("faturalandirilma_tarihi"); } }

        private bool faturalandirilmisField;
        public bool faturalandirilmis { get { return this.faturalandirilmisField; } set { this.faturalandirilmisField = value; this.RaisePropertyChanged("faturalandirilmis"); } }

        private string dokum_noField;
        public string dokum_no { get { return this.dokum_noField; } set { this.dokum_noField = value; this.RaisePropertyChanged("dokum_no"); } }

        /// <summary>
        /// kurum_fatura_no is a string and kurum_fatura_id an int, and this class keeps the two
        /// independent.
        /// </summary>
        private string kurum_fatura_noField;
        public string kurum_fatura_no { get { return this.kurum_fatura_noField; } set { this.kurum_fatura_noField = value; this.RaisePropertyChanged("kurum_fatura_no"); } }

        private bool fiyat_farki_kuruma_yansitField;
        public bool fiyat_farki_kuruma_yansit { get { return this.fiyat_farki_kuruma_yansitField; } set { this.fiyat_farki_kuruma_yansitField = value; this.RaisePropertyChanged("fiyat_farki_kuruma_yansit"); } }

        private bool manuel_receteField;
        public bool manuel_recete { get { return this.manuel_receteField; } set { this.manuel_receteField = value; this.RaisePropertyChanged("manuel_recete"); } }

        private int kurum_fatura_idField;
        public int kurum_fatura_id { get { return this.kurum_fatura_idField; } set { this.kurum_fatura_idField = value; this.RaisePropertyChanged("kurum_fatura_id"); } }

        /// <summary>
        /// Stored as an int, so any leading zeros are not kept.
        /// </summary>
        private int recete_defter_numarasiField;
        public int recete_defter_numarasi { get { return this.recete_defter_numarasiField; } set { this.recete_defter_numarasiField = value; this.RaisePropertyChanged("recete_defter_numarasi"); } }

        private bool kontrol_edildiField;
        public bool kontrol_edildi { get { return this.kontrol_edildiField; } set { this.kontrol_edildiField = value; this.RaisePropertyChanged("kontrol_edildi"); } }

        /// <summary>
        /// sonlandirilmis is a bool and sonlandirilma_durum near the end is an int code; the class
        /// does not tie one to the other.
        /// </summary>
        private bool sonlandirilmisField;
        public bool sonlandirilmis { get { return this.sonlandirilmisField; } set { this.sonlandirilmisField = value; this.RaisePropertyChanged("sonlandirilmis"); } }

        private bool toplu_aktarimField;
        public bool toplu_aktarim { get { return this.toplu_aktarimField; } set { this.toplu_aktarimField = value; this.RaisePropertyChanged("toplu_aktarim"); } }

        private bool cezaevi_receteField;
        public bool cezaevi_recete { get { return this.cezaevi_receteField; } set { this.cezaevi_receteField = value; this.RaisePropertyChanged("cezaevi_recete"); } }

        private bool uyari_kontrolField;
        public bool uyari_kontrol { get { return this.uyari_kontrolField; } set { this.uyari_kontrolField = value; this.RaisePropertyChanged("uyari_kontrol"); } }

        /// <summary>
        /// The spelling evnoro_raporulu_recete is also the RaisePropertyChanged string and a
        /// reflection-built argument name, so a rename reaches both.
        /// </summary>
        private bool evnoro_raporulu_receteField;
        public bool evnoro_raporulu_recete { get { return this.evnoro_raporulu_receteField; } set { this.evnoro_raporulu_receteField = value; this.RaisePropertyChanged("evnoro_raporulu_recete"); } }

        /// <summary>
        /// This is the last property, so it is the last argument in the reflection-built lists.
        /// </summary>
        private int sonlandirilma_durumField;
        public int sonlandirilma_durum { get { return this.sonlandirilma_durumField; } set { this.sonlandirilma_durumField = value; this.RaisePropertyChanged("sonlandirilma_durum"); } }

        /// <summary>
        /// Adds a line's VAT to the total of its rate: the lower rate (8, now 10) is kept in kdv8 and
        /// the higher rate (18, now 20) in kdv18, as the Medula totals "10KDV" and "20KDV" are.
        /// </summary>
        public void AddKdv(decimal kdvOrani, decimal kdvTutar)
        {
            // A rate of 18 or above goes to kdv18, and any positive rate below 18 goes to kdv8.
            // For example, AddKdv(20, 5) adds 5 to kdv18 and AddKdv(10, 3) adds 3 to kdv8.
            // AddKdv(0, 4) or a negative rate adds nothing, so zero-rated lines appear in neither
            // total. Each += goes through the property setter and so raises the change notice.
            if (kdvOrani >= 18)
                this.kdv18 += kdvTutar;
            else if (kdvOrani > 0)
                this.kdv8 += kdvTutar;
        }

        /// <summary>
        /// Returns the sum of the two VAT totals: after AddKdv(10, 3) and AddKdv(20, 7) it returns
        /// 3 + 7 = 10. Amounts that AddKdv skipped for a non-positive rate are not included.
        /// </summary>
        public decimal GetKdvToplamTutar()
        {
            return this.kdv8 + this.kdv18;
        }
    }
}
