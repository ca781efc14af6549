using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true)]
[XmlRoot(Namespace = "", IsNullable = false)]
public class Tarih_Date
{
    private Tarih_DateCurrency[] currencyField;
    private string tarihField;
    private string dateField;

    [XmlElement("Currency", Form = XmlSchemaForm.Unqualified)]
    public Tarih_DateCurrency[] Currency
    {
        get { return currencyField; }
        set { currencyField = value; }
    }

    [XmlAttribute]
    public string Tarih
    {
        get { return tarihField; }
        set { tarihField = value; }
    }

    [XmlAttribute]
    public string Date
    {
        get { return dateField; }
        set { dateField = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true)]
public class Tarih_DateCurrency
{
    private string unitField;
    private string isimField;
    private string currencyNameField;
    private string crossRateEuroField;
    private string forexBuyingField;
    private string forexSellingField;
    private string banknoteBuyingField;
    private string banknoteSellingField;
    private string crossRateUSDField;
    private string crossRateOtherField;
    private string kodField;
    private string currencyCodeField;

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public string Unit
    {
        get { return unitField; }
        set { unitField = value; }
    }

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public string Isim
    {
        get { return isimField; }
        set { isimField = value; }
    }

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public string CurrencyName
    {
        get { return currencyNameField; }
        set { currencyNameField = value; }
    }

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public string CrossRateEuro
    {
        get { return crossRateEuroField; }
        set { crossRateEuroField = value; }
    }

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public string ForexBuying
    {
        get { return forexBuyingField; }
        set { forexBuyingField = value; }
    }

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public string ForexSelling
    {
        get { return forexSellingField; }
        set { forexSellingField = value; }
    }

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public string BanknoteBuying
    {
        get { return banknoteBuyingField; }
        set { banknoteBuyingField = value; }
    }

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public string BanknoteSelling
    {
        get { return banknoteSellingField; }
        set { banknoteSellingField = value; }
    }

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public string CrossRateUSD
    {
        get { return crossRateUSDField; }
        set { crossRateUSDField = value; }
    }

    [XmlElement(Form = XmlSchemaForm.Unqualified)]
    public string CrossRateOther
    {
        get { return crossRateOtherField; }
        set { crossRateOtherField = value; }
    }

    [XmlAttribute]
    public string Kod
    {
        get { return kodField; }
        set { kodField = value; }
    }

    [XmlAttribute]
    public string CurrencyCode
    {
        get { return currencyCodeField; }
        set { currencyCodeField = value; }
    }
}

[Serializable]
[GeneratedCode("xsd", "4.0.30319.1")]
[DebuggerStepThrough]
[DesignerCategory("code")]
[XmlType(AnonymousType = true)]
[XmlRoot(Namespace = "", IsNullable = false)]
public class NewDataSet
{
    private Tarih_Date[] itemsField;

    [XmlElement("Tarih_Date")]
    public Tarih_Date[] Items
    {
        get { return itemsField; }
        set { itemsField = value; }
    }
}
