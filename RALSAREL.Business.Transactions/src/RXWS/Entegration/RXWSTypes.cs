// The data types of the RXWS drug information service (the client side of its contract; only the
// members the callers use). The lists are created with the object, so callers may Add at once.
namespace RALSAREL.Entegration.RXWSEntegration.RXWS
{
    using System.Collections.Generic;

    /// <summary>
    /// Holds two string fields. arr_kodmadde and kodmadde_bul_Response carry lists of this type.
    /// </summary>
    public class kodmadde
    {
        public string kod { get; set; }
        public string madde { get; set; }
    }

    /// <summary>
    /// The int id defaults to 0 when the reply leaves it out, so a 0 here cannot be told apart from
    /// a missing id.
    /// </summary>
    public class kodtanimid
    {
        public string kod { get; set; }
        public string tanim { get; set; }
        public int id { get; set; }
    }

    /// <summary>
    /// Unlike kodmadde, the code field here is an int, so it reads 0 rather than null when unset.
    /// </summary>
    public class ikodmaddedurum
    {
        public int ikod { get; set; }
        public string madde { get; set; }
        public string durum { get; set; }
    }

    /// <summary>
    /// Declares no members. Lists of it (arr_str2, str_arr_str2.arr_str2, str2_Response.yanit) can
    /// be counted and passed on, but their items have no fields to read.
    /// </summary>
    public class str2
    {
    }

    public class str_arrstr
    {
        public string str { get; set; }
        /// <summary>
        /// The list is created with the object, so it is empty rather than null unless a caller
        /// assigns null.
        /// </summary>
        public List<string> arrstr { get; set; } = new List<string>();
    }

    public class str_arr_str2
    {
        public string str { get; set; }
        public List<str2> arr_str2 { get; set; } = new List<str2>();
    }

    public class onemgrup_arrstr
    {
        /// <summary>
        /// onem is an int and reads 0 when unset, while grup reads null.
        /// </summary>
        public int onem { get; set; }
        public string grup { get; set; }
        public List<string> arrstr { get; set; } = new List<string>();
    }

    /// <summary>
    /// Has no members, like str2. The sutanaliz lists in arr_sutanaliz and sutanaliz_Response can
    /// only be counted.
    /// </summary>
    public class sutanaliz
    {
    }

    public class proskubkt_baslik
    {
        public string baslik { get; set; }
    }

    /// <summary>
    /// Most arr_ wrappers expose their list as liste. arr_str2 and arr_str_arr_str2 name it item
    /// instead, so reading code must use the property each type declares.
    /// </summary>
    public class arr_kodmadde { public List<kodmadde> liste { get; set; } = new List<kodmadde>(); }

    public class arr_kodtanimid { public List<kodtanimid> liste { get; set; } = new List<kodtanimid>(); }

    public class arr_ikodmaddedurum { public List<ikodmaddedurum> liste { get; set; } = new List<ikodmaddedurum>(); }

    public class arr_str2 { public List<str2> item { get; set; } = new List<str2>(); }

    public class arr_str_arr_str2 { public List<str_arr_str2> item { get; set; } = new List<str_arr_str2>(); }

    public class arr_str_arrstr { public List<str_arrstr> liste { get; set; } = new List<str_arrstr>(); }

    public class arr_str { public List<string> liste { get; set; } = new List<string>(); }

    public class arr_sutanaliz { public List<sutanaliz> liste { get; set; } = new List<sutanaliz>(); }

    public class arr_proskubkt_baslik { public List<proskubkt_baslik> liste { get; set; } = new List<proskubkt_baslik>(); }

    public class arr_mustahzar_fiyat { public List<mustahzar_fiyat> liste { get; set; } = new List<mustahzar_fiyat>(); }

    public class arr_mustahzar_em { public List<mustahzar_em> liste { get; set; } = new List<mustahzar_em>(); }

    public class arr_grupmustahzarkamu { public List<grupmustahzarkamu> liste { get; set; } = new List<grupmustahzarkamu>(); }

    public class arr_onemgrup_arrstr { public List<onemgrup_arrstr> liste { get; set; } = new List<onemgrup_arrstr>(); }

    public class esanlamlar
    {
    }

    public class em_temelbilgiler
    {
    }

    /// <summary>One product (package) as the service lists it; ambalaj is the product id.</summary>
    public class mustahzar
    {
        public int ambalaj { get; set; }
        public string tanim { get; set; }
        public string uretici { get; set; }
        public string durum { get; set; }
    }

    /// <summary>
    /// Four separate lists of the same mustahzar type, all created empty. Nothing in this type
    /// stops one ambalaj from appearing in more than one of them.
    /// </summary>
    public class mustahzar_esdeger_hepsi
    {
        public List<mustahzar> tam { get; set; } = new List<mustahzar>();
        public List<mustahzar> tamff { get; set; } = new List<mustahzar>();
        public List<mustahzar> yakin { get; set; } = new List<mustahzar>();
        public List<mustahzar> yakinff { get; set; } = new List<mustahzar>();
    }

    public class mustahzar_em
    {
        public string kod { get; set; }
    }

    /// <summary>The active (etkin) and auxiliary (yardimci) ingredients of a product.</summary>
    public class mustahzar_emyrd
    {
        public List<mustahzar_em> etkin { get; set; } = new List<mustahzar_em>();
        public List<mustahzar_em> yardimci { get; set; } = new List<mustahzar_em>();
    }

    /// <summary>
    /// Prices are float and their dates are plain strings, so this type does no date parsing or
    /// decimal rounding. esgrupliste keeps its prices as double, and comparing values across the
    /// two types can show small differences in the last digits.
    /// </summary>
    public class mustahzar_fiyat
    {
        public float fiyat { get; set; }
        public string fiyattarih { get; set; }
        public float kamufiyat { get; set; }
        public string kamutarih { get; set; }
        public float imalatindirim { get; set; }
        public float imalatcifiyat { get; set; }
        public float eczindirim { get; set; }
        public float depocufiyat { get; set; }
    }

    public class grupmustahzarkamu
    {
        /// <summary>
        /// Same field names as esgrupliste (fiyatfark, kamuodenen), but these are float where
        /// esgrupliste uses double.
        /// </summary>
        public string esdegergrup { get; set; }
        public float fiyatfark { get; set; }
        public float kamuodenen { get; set; }
    }

    public class mustahzargruplar
    {
    }

    public class hastane
    {
    }

    public class ambalajbarkodtanim
    {
    }

    public class mustahzar_bilgiler
    {
        /// <summary>
        /// The bool, int and float members read false or 0 when the reply leaves them out. For
        /// example, pasif false cannot be told apart from a missing value.
        /// </summary>
        public string uretici { get; set; }
        public float kdv { get; set; }
        public string recete { get; set; }
        public bool pasif { get; set; }
        public string cinsiyet { get; set; }
        public int ozel { get; set; }
        public string uretim { get; set; }
        public string aciklama { get; set; }
        public int proskubkt { get; set; }
        public int resimno { get; set; }
        public int rxesdeger { get; set; }
        public int kullanim { get; set; }
        public string sgketkinkodu { get; set; }
        public bool kisitlirecete { get; set; }
        public string yerli { get; set; }
        public string esdegergrup { get; set; }
    }

    /// <summary>
    /// Unlike the arr_ wrappers and the list replies, none of these lists is created with the
    /// object. They and the object members stay null until assigned, so readers must check for null
    /// and writers must assign a list before Add.
    /// </summary>
    public class mustahzar_tumveriler_sonuc
    {
        public mustahzar_bilgiler temelbilgiler { get; set; }
        public List<mustahzar_em> etkinmaddeler { get; set; }
        public List<mustahzar_fiyat> fiyatlar { get; set; }
        public List<grupmustahzarkamu> kamuanaliz { get; set; }
        public List<string> ozellikler { get; set; }
        public List<onemgrup_arrstr> uyarilar { get; set; }
        public mustahzargruplar gruplar { get; set; }
        public hastane hastane { get; set; }
        public ambalajbarkodtanim parametre { get; set; }
        public string gebelik { get; set; }
    }

    public class mustahzar_sut
    {
        public string ayakta { get; set; }
        public string yatan { get; set; }
        public string ozet { get; set; }
        public string ek2icd { get; set; }
    }

    /// <summary>One product of an equivalence group with its public price analysis.</summary>
    public class esgrupliste
    {
        public int ambalaj { get; set; }
        public string mustahzar { get; set; }
        public string barkod { get; set; }
        public double kamufiyat { get; set; }
        public double kamuodenen { get; set; }
        public double fiyatfark { get; set; }
    }

    public class mustahzar_etkilesme_rapor
    {
    }

    public class recete_etkilesmeler_sonuc
    {
    }

    /// <summary>One SUT (reimbursement rule) finding for a product of the prescription.</summary>
    public class ml_sonuc
    {
        /// <summary>
        /// Carries only ambalaj, the same int field that mustahzar and esgrupliste declare.
        /// </summary>
        public int ambalaj { get; set; }
    }

    /// <summary>
    /// grup2 and grup3 start null, unlike the reply lists, so a caller must assign a
    /// List&lt;int&gt; before adding to them. grup1 is a single int that reads 0 when unset.
    /// </summary>
    public class sut_sorgula_Request
    {
        public int grup1 { get; set; }
        public List<int> grup2 { get; set; }
        public List<int> grup3 { get; set; }
    }

    public class gelecekfiyat
    {
    }

    public class pcuser_register_Response
    {
    }

    #region Service replies

    /// <summary>
    /// Each reply keeps its payload in yanit. Where yanit is a list it starts empty. Where it is a
    /// single object or string it starts null, so those replies (for example esanlamlar_Response,
    /// mustahzar_bilgiler_Response, mustahzar_tumveriler_Response) need a null check before use.
    /// </summary>
    public class echo_Response { public string yanit { get; set; } }

    public class kodmadde_bul_Response
    {
        public List<kodmadde> yanit { get; set; } = new List<kodmadde>();
        /// <summary>
        /// A separate int beside the list. Nothing here ties it to yanit.Count.
        /// </summary>
        public int toplamkayit { get; set; }
    }

    public class kodtanimid_Response { public List<kodtanimid> yanit { get; set; } = new List<kodtanimid>(); }

    /// <summary>
    /// Reaching these rows through sut_sorgulaResponse takes two steps. Its sut_sorgulaResult
    /// starts null, so check it before reading yanit.
    /// </summary>
    public class sut_sorgula_Response { public List<ml_sonuc> yanit { get; set; } = new List<ml_sonuc>(); }

    /// <summary>The operation's reply wrapper, as the generated proxy named it.</summary>
    public class sut_sorgulaResponse { public sut_sorgula_Response sut_sorgulaResult { get; set; } }

    public class ikodmaddedurum_Response { public List<ikodmaddedurum> yanit { get; set; } = new List<ikodmaddedurum>(); }

    public class esanlamlar_Response { public esanlamlar yanit { get; set; } }

    public class str2_Response { public List<str2> yanit { get; set; } = new List<str2>(); }

    public class em_temelbilgiler_Response { public em_temelbilgiler yanit { get; set; } }

    public class str_arrstr_Response { public List<str_arrstr> yanit { get; set; } = new List<str_arrstr>(); }

    public class mustahzar_Response { public List<mustahzar> yanit { get; set; } = new List<mustahzar>(); }

    /// <summary>
    /// yanit is null until set. Once it exists, its four lists are created empty.
    /// </summary>
    public class mustahzar_esdeger_hepsi_Response { public mustahzar_esdeger_hepsi yanit { get; set; } }

    public class mustahzar_emyrd_Response { public mustahzar_emyrd yanit { get; set; } }

    public class mustahzar_fiyat_Response { public List<mustahzar_fiyat> yanit { get; set; } = new List<mustahzar_fiyat>(); }

    public class string_Response { public string yanit { get; set; } }

    public class proskubkt_baslik_Response { public List<proskubkt_baslik> yanit { get; set; } = new List<proskubkt_baslik>(); }

    public class mustahzar_sut_Response { public mustahzar_sut yanit { get; set; } }

    public class mustahzar_bilgiler_Response { public mustahzar_bilgiler yanit { get; set; } }

    public class onemgrup_arrstr_Response { public List<onemgrup_arrstr> yanit { get; set; } = new List<onemgrup_arrstr>(); }

    public class mustahzar_tumveriler_Response { public mustahzar_tumveriler_sonuc yanit { get; set; } }

    /// <summary>
    /// Each row holds its prices as double, unlike the float prices of grupmustahzarkamu.
    /// </summary>
    public class esdegergrup_analiz_Response { public List<esgrupliste> yanit { get; set; } = new List<esgrupliste>(); }

    public class mustahzar_etkilesme_rapor_Response { public mustahzar_etkilesme_rapor yanit { get; set; } }

    public class recete_etkilesmeler_Response { public recete_etkilesmeler_sonuc yanit { get; set; } }

    public class str_arr_str2_Response { public List<str_arr_str2> yanit { get; set; } = new List<str_arr_str2>(); }

    /// <summary>Special-case flags of a prescription's products: each tells whether the check found a hit of that kind.</summary>
    public class mustahzar_recete_ozeldurumlar
    {
        /// <summary>
        /// All nine flags are bool and default to false. A flag that the reply leaves unset
        /// therefore reads the same as a check that found no hit.
        /// </summary>
        public bool etkilesme_rapor { get; set; }
        public bool endikasyontekrar_rapor { get; set; }
        public bool kontrendikasyon_rapor { get; set; }
        public bool onemli_uyarilar { get; set; }
        public bool klinik_rapor_emzirme { get; set; }
        public bool klinik_rapor_gebelik { get; set; }
        public bool klinik_rapor_karaciger { get; set; }
        public bool klinik_rapor_bobrek { get; set; }
        public bool klinik_rapor_diyaliz { get; set; }
    }

    /// <summary>
    /// yanit starts null, so a reply without a payload gives no flags at all rather than nine false
    /// values.
    /// </summary>
    public class mustahzar_recete_ozeldurumlar_Response { public mustahzar_recete_ozeldurumlar yanit { get; set; } }

    /// <summary>
    /// The list is created empty, but its items are memberless sutanaliz objects.
    /// </summary>
    public class sutanaliz_Response { public List<sutanaliz> yanit { get; set; } = new List<sutanaliz>(); }

    #endregion
}
