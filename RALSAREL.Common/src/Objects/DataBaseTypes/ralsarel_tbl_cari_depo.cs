using System;
namespace RALSAREL.Common.Objects.DataBaseTypes
{
 [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
 [System.SerializableAttribute()]
 [System.Diagnostics.DebuggerStepThroughAttribute()]
 [System.ComponentModel.DesignerCategoryAttribute("code")]
 [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
 [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
 public partial class ralsarel_tbl_cari_depo : DataBaseTypes
 {
  private int idField;
  private string depoadiField;
  private string adresField;
  private string tel1Field;
  private string tel2Field;
  private string faxField;
  private string epostaField;
  private string webField;
  private bool efaturalistedegosterField;
  private string xmlField;
  private string muhasebekoduField;
  private string glnnoField;
  private string vergidaireadiField;
  private string verginoField;
  private bool malfazlasindankdvalField;
  private string deposorumluadiField;
  private string deposorumlutelField;
  private string muhasebeyetkiliadiField;
  private string muhasebeyetkilitelField;
  private string sevkiyatyetkiliadiField;
  private string sevkiyatyetkilitelField;
  private string kullaniciadiField;
  private string sifreField;
  private string ilField;
  private bool depodangelenislensinField;
  private string eczanekoduField;
  private string depo_notuField;
  private bool cari_listede_gosterField;
  private string search_textField;
  private string ticariunvanField;
  private string ilceField;
  private string firmayetkiliadField;
  private string firmayetkilisoyadField;
  private string uts_kurum_koduField;
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public int id {
   get {
    return this.idField;
   }
   set {
    this.idField = value;
    this.RaisePropertyChanged("id");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string depoadi {
   get {
    return this.depoadiField;
   }
   set {
    this.depoadiField = value;
    this.RaisePropertyChanged("depoadi");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string adres {
   get {
    return this.adresField;
   }
   set {
    this.adresField = value;
    this.RaisePropertyChanged("adres");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string tel1 {
   get {
    return this.tel1Field;
   }
   set {
    this.tel1Field = value;
    this.RaisePropertyChanged("tel1");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string tel2 {
   get {
    return this.tel2Field;
   }
   set {
    this.tel2Field = value;
    this.RaisePropertyChanged("tel2");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string fax {
   get {
    return this.faxField;
   }
   set {
    this.faxField = value;
    this.RaisePropertyChanged("fax");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string eposta {
   get {
    return this.epostaField;
   }
   set {
    this.epostaField = value;
    this.RaisePropertyChanged("eposta");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string web {
   get {
    return this.webField;
   }
   set {
    this.webField = value;
    this.RaisePropertyChanged("web");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public bool efaturalistedegoster {
   get {
    return this.efaturalistedegosterField;
   }
   set {
    this.efaturalistedegosterField = value;
    this.RaisePropertyChanged("efaturalistedegoster");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string xml {
   get {
    return this.xmlField;
   }
   set {
    this.xmlField = value;
    this.RaisePropertyChanged("xml");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string muhasebekodu {
   get {
    return this.muhasebekoduField;
   }
   set {
    this.muhasebekoduField = value;
    this.RaisePropertyChanged("muhasebekodu");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string glnno {
   get {
    return this.glnnoField;
   }
   set {
    this.glnnoField = value;
    this.RaisePropertyChanged("glnno");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string vergidaireadi {
   get {
    return this.vergidaireadiField;
   }
   set {
    this.vergidaireadiField = value;
    this.RaisePropertyChanged("vergidaireadi");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string vergino {
   get {
    return this.verginoField;
   }
   set {
    this.verginoField = value;
    this.RaisePropertyChanged("vergino");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public bool malfazlasindankdval {
   get {
    return this.malfazlasindankdvalField;
   }
   set {
    this.malfazlasindankdvalField = value;
    this.RaisePropertyChanged("malfazlasindankdval");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string deposorumluadi {
   get {
    return this.deposorumluadiField;
   }
   set {
    this.deposorumluadiField = value;
    this.RaisePropertyChanged("deposorumluadi");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string deposorumlutel {
   get {
    return this.deposorumlutelField;
   }
   set {
    this.deposorumlutelField = value;
    this.RaisePropertyChanged("deposorumlutel");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string muhasebeyetkiliadi {
   get {
    return this.muhasebeyetkiliadiField;
   }
   set {
    this.muhasebeyetkiliadiField = value;
    this.RaisePropertyChanged("muhasebeyetkiliadi");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string muhasebeyetkilitel {
   get {
    return this.muhasebeyetkilitelField;
   }
   set {
    this.muhasebeyetkilitelField = value;
    this.RaisePropertyChanged("muhasebeyetkilitel");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string sevkiyatyetkiliadi {
   get {
    return this.sevkiyatyetkiliadiField;
   }
   set {
    this.sevkiyatyetkiliadiField = value;
    this.RaisePropertyChanged("sevkiyatyetkiliadi");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string sevkiyatyetkilitel {
   get {
    return this.sevkiyatyetkilitelField;
   }
   set {
    this.sevkiyatyetkilitelField = value;
    this.RaisePropertyChanged("sevkiyatyetkilitel");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string kullaniciadi {
   get {
    return this.kullaniciadiField;
   }
   set {
    this.kullaniciadiField = value;
    this.RaisePropertyChanged("kullaniciadi");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string sifre {
   get {
    return this.sifreField;
   }
   set {
    this.sifreField = value;
    this.RaisePropertyChanged("sifre");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string il {
   get {
    return this.ilField;
   }
   set {
    this.ilField = value;
    this.RaisePropertyChanged("il");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public bool depodangelenislensin {
   get {
    return this.depodangelenislensinField;
   }
   set {
    this.depodangelenislensinField = value;
    this.RaisePropertyChanged("depodangelenislensin");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string eczanekodu {
   get {
    return this.eczanekoduField;
   }
   set {
    this.eczanekoduField = value;
    this.RaisePropertyChanged("eczanekodu");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string depo_notu {
   get {
    return this.depo_notuField;
   }
   set {
    this.depo_notuField = value;
    this.RaisePropertyChanged("depo_notu");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public bool cari_listede_goster {
   get {
    return this.cari_listede_gosterField;
   }
   set {
    this.cari_listede_gosterField = value;
    this.RaisePropertyChanged("cari_listede_goster");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string search_text {
   get {
    return this.search_textField;
   }
   set {
    this.search_textField = value;
    this.RaisePropertyChanged("search_text");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string ticariunvan {
   get {
    return this.ticariunvanField;
   }
   set {
    this.ticariunvanField = value;
    this.RaisePropertyChanged("ticariunvan");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string ilce {
   get {
    return this.ilceField;
   }
   set {
    this.ilceField = value;
    this.RaisePropertyChanged("ilce");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string firmayetkiliad {
   get {
    return this.firmayetkiliadField;
   }
   set {
    this.firmayetkiliadField = value;
    this.RaisePropertyChanged("firmayetkiliad");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string firmayetkilisoyad {
   get {
    return this.firmayetkilisoyadField;
   }
   set {
    this.firmayetkilisoyadField = value;
    this.RaisePropertyChanged("firmayetkilisoyad");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string uts_kurum_kodu {
   get {
    return this.uts_kurum_koduField;
   }
   set {
    this.uts_kurum_koduField = value;
    this.RaisePropertyChanged("uts_kurum_kodu");
   }
  }
  public ralsarel_tbl_cari_depo(){
  }
  public partial class ColumnNames
  {
   public const string id = "id";
   public const string depoadi = "depoadi";
   public const string adres = "adres";
   public const string tel1 = "tel1";
   public const string tel2 = "tel2";
   public const string fax = "fax";
   public const string eposta = "eposta";
   public const string web = "web";
   public const string efaturalistedegoster = "efaturalistedegoster";
   public const string xml = "xml";
   public const string muhasebekodu = "muhasebekodu";
   public const string glnno = "glnno";
   public const string vergidaireadi = "vergidaireadi";
   public const string vergino = "vergino";
   public const string malfazlasindankdval = "malfazlasindankdval";
   public const string deposorumluadi = "deposorumluadi";
   public const string deposorumlutel = "deposorumlutel";
   public const string muhasebeyetkiliadi = "muhasebeyetkiliadi";
   public const string muhasebeyetkilitel = "muhasebeyetkilitel";
   public const string sevkiyatyetkiliadi = "sevkiyatyetkiliadi";
   public const string sevkiyatyetkilitel = "sevkiyatyetkilitel";
   public const string kullaniciadi = "kullaniciadi";
   public const string sifre = "sifre";
   public const string il = "il";
   public const string depodangelenislensin = "depodangelenislensin";
   public const string eczanekodu = "eczanekodu";
   public const string depo_notu = "depo_notu";
   public const string cari_listede_goster = "cari_listede_goster";
   public const string search_text = "search_text";
   public const string ticariunvan = "ticariunvan";
   public const string ilce = "ilce";
   public const string firmayetkiliad = "firmayetkiliad";
   public const string firmayetkilisoyad = "firmayetkilisoyad";
   public const string uts_kurum_kodu = "uts_kurum_kodu";
  }
 }
}
