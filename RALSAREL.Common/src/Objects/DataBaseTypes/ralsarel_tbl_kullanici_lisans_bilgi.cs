using System;
namespace RALSAREL.Common.Objects.DataBaseTypes
{
 [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
 [System.SerializableAttribute()]
 [System.Diagnostics.DebuggerStepThroughAttribute()]
 [System.ComponentModel.DesignerCategoryAttribute("code")]
 [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary")]
 [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/RalsarelMessageLibrary", IsNullable=false)]
 public partial class ralsarel_tbl_kullanici_lisans_bilgi : DataBaseTypes
 {
  private string udidField;
  private string udid_keyField;
  private string runtime_versionField;
  private string licence_keyField;
  private int licence_countField;
  private string pc_nameField;
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string udid {
   get {
    return this.udidField;
   }
   set {
    this.udidField = value;
    this.RaisePropertyChanged("udid");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string udid_key {
   get {
    return this.udid_keyField;
   }
   set {
    this.udid_keyField = value;
    this.RaisePropertyChanged("udid_key");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string runtime_version {
   get {
    return this.runtime_versionField;
   }
   set {
    this.runtime_versionField = value;
    this.RaisePropertyChanged("runtime_version");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string licence_key {
   get {
    return this.licence_keyField;
   }
   set {
    this.licence_keyField = value;
    this.RaisePropertyChanged("licence_key");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public int licence_count {
   get {
    return this.licence_countField;
   }
   set {
    this.licence_countField = value;
    this.RaisePropertyChanged("licence_count");
   }
  }
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
  public string pc_name {
   get {
    return this.pc_nameField;
   }
   set {
    this.pc_nameField = value;
    this.RaisePropertyChanged("pc_name");
   }
  }
  public ralsarel_tbl_kullanici_lisans_bilgi(){
  }
  public partial class ColumnNames
  {
   public const string udid = "udid";
   public const string udid_key = "udid_key";
   public const string runtime_version = "runtime_version";
   public const string licence_key = "licence_key";
   public const string licence_count = "licence_count";
   public const string pc_name = "pc_name";
  }
 }
}
