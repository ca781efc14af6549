// UBL-TR 2.1 invoice types that EInvoice writes and reads with XmlSerializer (the form xsd.exe
// generates), holding only the elements the invoice code uses, in schema order.
using System;
using System.Xml;
using System.Xml.Serialization;
using static RALSAREL.Entegration.EfaturaEDM.Invoice.UblNamespaces;

namespace RALSAREL.Entegration.EfaturaEDM.Invoice
{
    /// <summary>
    /// Namespace URIs for the UBL Invoice root and its aggregate, basic and extension components.
    /// The using static import lets every attribute below name them as InvoiceNs, Cac, Cbc and Ext.
    /// A UBL reader matches elements by namespace as well as name, so each property must keep the
    /// namespace its schema element belongs to.
    /// </summary>
    internal static class UblNamespaces
    {
        public const string InvoiceNs = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2";
        public const string Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        public const string Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        public const string Ext = "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2";
    }

    /// <summary>
    /// One UBLExtension entry. ExtensionContent holds a single arbitrary XML element as a DOM node,
    /// so XmlSerializer writes that node as it is instead of mapping it to a class, and content of
    /// any schema can sit there.
    /// </summary>
    [XmlType(Namespace = Ext)]
    public class UBLExtensionType
    {
        [XmlElement(Namespace = Ext)] public XmlElement ExtensionContent { get; set; }
    }

    /// <summary>
    /// Base for every identifier: schemeID becomes an attribute and Value the element text. For
    /// example, schemeID VKN with Value 123 on an ID property gives an ID element with attribute
    /// schemeID="VKN" and text 123; a null schemeID leaves the attribute out.
    /// </summary>
    [XmlType(Namespace = Cbc)]
    public class IdentifierType
    {
        [XmlAttribute] public string schemeID { get; set; }
        [XmlText] public string Value { get; set; }
    }

    /// <summary>
    /// Base for free-text elements. Value is the element text, so a non-null object with a null
    /// Value still writes an empty element.
    /// </summary>
    [XmlType(Namespace = Cbc)]
    public class TextType
    {
        [XmlText] public string Value { get; set; }
    }

    /// <summary>
    /// Base for coded values; the code is plain text and nothing here checks it against a code
    /// list.
    /// </summary>
    [XmlType(Namespace = Cbc)]
    public class CodeType
    {
        [XmlText] public string Value { get; set; }
    }

    /// <summary>
    /// Base for monetary amounts: currencyID is the attribute and Value the text. XmlSerializer
    /// writes a decimal in invariant culture and keeps its scale, so 100m is written as 100 and
    /// 100.00m as 100.00; nothing here rounds to two places.
    /// </summary>
    [XmlType(Namespace = Cbc)]
    public class AmountType
    {
        [XmlAttribute] public string currencyID { get; set; }
        [XmlText] public decimal Value { get; set; }
    }

    /// <summary>
    /// Like AmountType, but with unitCode as the attribute, so 2.5 of some unit gives that unitCode
    /// and the text 2.5.
    /// </summary>
    [XmlType(Namespace = Cbc)]
    public class QuantityType
    {
        [XmlAttribute] public string unitCode { get; set; }
        [XmlText] public decimal Value { get; set; }
    }

    /// <summary>
    /// Decimal written as plain text with no attribute; the line count, exchange rate, multiplier
    /// and percent types derive from it.
    /// </summary>
    [XmlType(Namespace = Cbc)]
    public class NumericType
    {
        [XmlText] public decimal Value { get; set; }
    }

    [XmlType(Namespace = Cbc)]
    public class DateType
    {
        /// <summary>
        /// DataType date makes XmlSerializer write only the calendar day and drop the time of day,
        /// so any two DateTime values on the same day give the same text.
        /// </summary>
        [XmlText(DataType = "date")] public DateTime Value { get; set; }
    }

    [XmlType(Namespace = Cbc)]
    public class TimeType
    {
        /// <summary>
        /// DataType time writes only the time of day and not the date part, which is why an issue
        /// moment needs both IssueDate and IssueTime set.
        /// </summary>
        [XmlText(DataType = "time")] public DateTime Value { get; set; }
    }

    [XmlType(Namespace = Cbc)]
    public class IndicatorType
    {
        /// <summary>
        /// Written as the text true or false.
        /// </summary>
        [XmlText] public bool Value { get; set; }
    }

    /// <summary>
    /// These subclasses add no members. Each gives one schema type its own .NET name in the
    /// basic-components namespace and inherits the attribute and text of its base, so a
    /// PayableAmountType still carries currencyID. Because each property is declared with its exact
    /// subclass, XmlSerializer writes it without an xsi:type attribute.
    /// </summary>
    [XmlType(Namespace = Cbc)] public class IDType : IdentifierType { }
    [XmlType(Namespace = Cbc)] public class UBLVersionIDType : IdentifierType { }
    [XmlType(Namespace = Cbc)] public class CustomizationIDType : IdentifierType { }
    [XmlType(Namespace = Cbc)] public class ProfileIDType : IdentifierType { }
    [XmlType(Namespace = Cbc)] public class UUIDType : IdentifierType { }
    [XmlType(Namespace = Cbc)] public class URIType : IdentifierType { }
    [XmlType(Namespace = Cbc)] public class AccountingCostType : TextType { }
    [XmlType(Namespace = Cbc)] public class NoteType : TextType { }
    [XmlType(Namespace = Cbc)] public class DocumentTypeType : TextType { }
    [XmlType(Namespace = Cbc)] public class DocumentDescriptionType : TextType { }
    [XmlType(Namespace = Cbc)] public class NameType1 : TextType { }
    [XmlType(Namespace = Cbc)] public class FirstNameType : TextType { }
    [XmlType(Namespace = Cbc)] public class FamilyNameType : TextType { }
    [XmlType(Namespace = Cbc)] public class StreetNameType : TextType { }
    [XmlType(Namespace = Cbc)] public class CityNameType : TextType { }
    [XmlType(Namespace = Cbc)] public class CitySubdivisionNameType : TextType { }
    [XmlType(Namespace = Cbc)] public class RoomType : TextType { }
    [XmlType(Namespace = Cbc)] public class BuildingNameType : TextType { }
    [XmlType(Namespace = Cbc)] public class BuildingNumberType : TextType { }
    [XmlType(Namespace = Cbc)] public class PostalZoneType : TextType { }
    [XmlType(Namespace = Cbc)] public class RegionType : TextType { }
    [XmlType(Namespace = Cbc)] public class TelephoneType : TextType { }
    [XmlType(Namespace = Cbc)] public class TelefaxType : TextType { }
    [XmlType(Namespace = Cbc)] public class ElectronicMailType : TextType { }
    [XmlType(Namespace = Cbc)] public class AllowanceChargeReasonType : TextType { }
    [XmlType(Namespace = Cbc)] public class InvoiceTypeCodeType : CodeType { }
    [XmlType(Namespace = Cbc)] public class DocumentCurrencyCodeType : CodeType { }
    [XmlType(Namespace = Cbc)] public class DocumentTypeCodeType : CodeType { }
    [XmlType(Namespace = Cbc)] public class PricingCurrencyCodeType : CodeType { }
    [XmlType(Namespace = Cbc)] public class PaymentCurrencyCodeType : CodeType { }
    [XmlType(Namespace = Cbc)] public class SourceCurrencyCodeType : CodeType { }
    [XmlType(Namespace = Cbc)] public class TargetCurrencyCodeType : CodeType { }
    [XmlType(Namespace = Cbc)] public class PaymentMeansCodeType : CodeType { }
    [XmlType(Namespace = Cbc)] public class PaymentChannelCodeType : CodeType { }
    [XmlType(Namespace = Cbc)] public class CurrencyCodeType : CodeType { }
    [XmlType(Namespace = Cbc)] public class TaxTypeCodeType : CodeType { }
    [XmlType(Namespace = Cbc)] public class TaxAmountType : AmountType { }
    [XmlType(Namespace = Cbc)] public class TaxableAmountType : AmountType { }
    [XmlType(Namespace = Cbc)] public class LineExtensionAmountType : AmountType { }
    [XmlType(Namespace = Cbc)] public class AllowanceTotalAmountType : AmountType { }
    [XmlType(Namespace = Cbc)] public class TaxExclusiveAmountType : AmountType { }
    [XmlType(Namespace = Cbc)] public class TaxInclusiveAmountType : AmountType { }
    [XmlType(Namespace = Cbc)] public class PayableAmountType : AmountType { }
    [XmlType(Namespace = Cbc)] public class AmountType2 : AmountType { }
    [XmlType(Namespace = Cbc)] public class PriceAmountType : AmountType { }
    [XmlType(Namespace = Cbc)] public class InvoicedQuantityType : QuantityType { }
    [XmlType(Namespace = Cbc)] public class LineCountNumericType : NumericType { }
    [XmlType(Namespace = Cbc)] public class CalculationRateType : NumericType { }
    [XmlType(Namespace = Cbc)] public class MultiplierFactorNumericType : NumericType { }
    [XmlType(Namespace = Cbc)] public class PercentType1 : NumericType { }
    [XmlType(Namespace = Cbc)] public class IssueDateType : DateType { }
    [XmlType(Namespace = Cbc)] public class StartDateType : DateType { }
    [XmlType(Namespace = Cbc)] public class EndDateType : DateType { }
    [XmlType(Namespace = Cbc)] public class DateType1 : DateType { }
    [XmlType(Namespace = Cbc)] public class IssueTimeType : TimeType { }
    [XmlType(Namespace = Cbc)] public class CopyIndicatorType : IndicatorType { }
    [XmlType(Namespace = Cbc)] public class ChargeIndicatorType : IndicatorType { }

    /// <summary>
    /// Root serialized as Invoice in the UBL Invoice namespace. XmlSerializer writes the properties
    /// in declaration order, which follows the schema's sequence, so moving a property changes
    /// element order and can break schema validation. A null property or array writes no element,
    /// which is how optional parts are left out. When reading, elements with no matching property
    /// are skipped, so reading and rewriting a full invoice drops them.
    /// </summary>
    [XmlType(Namespace = InvoiceNs)]
    [XmlRoot("Invoice", Namespace = InvoiceNs)]
    public class InvoiceType
    {
        /// <summary>
        /// XmlArray gives a UBLExtensions wrapper in the extension namespace with one UBLExtension
        /// child per entry; with IsNullable false, a null entry writes no element.
        /// </summary>
        [XmlArray(Namespace = Ext), XmlArrayItem("UBLExtension", IsNullable = false)] public UBLExtensionType[] UBLExtensions { get; set; }
        [XmlElement(Namespace = Cbc)] public UBLVersionIDType UBLVersionID { get; set; }
        [XmlElement(Namespace = Cbc)] public CustomizationIDType CustomizationID { get; set; }
        [XmlElement(Namespace = Cbc)] public ProfileIDType ProfileID { get; set; }
        [XmlElement(Namespace = Cbc)] public IDType ID { get; set; }
        [XmlElement(Namespace = Cbc)] public CopyIndicatorType CopyIndicator { get; set; }
        [XmlElement(Namespace = Cbc)] public UUIDType UUID { get; set; }
        [XmlElement(Namespace = Cbc)] public IssueDateType IssueDate { get; set; }
        [XmlElement(Namespace = Cbc)] public IssueTimeType IssueTime { get; set; }
        [XmlElement(Namespace = Cbc)] public InvoiceTypeCodeType InvoiceTypeCode { get; set; }
        /// <summary>
        /// Unlike UBLExtensions, Note uses XmlElement on an array, so entries are flattened: two
        /// notes give two Note elements directly under Invoice. Each XmlElement array below behaves
        /// the same way.
        /// </summary>
        [XmlElement(Namespace = Cbc)] public NoteType[] Note { get; set; }
        [XmlElement(Namespace = Cbc)] public DocumentCurrencyCodeType DocumentCurrencyCode { get; set; }
        [XmlElement(Namespace = Cbc)] public PricingCurrencyCodeType PricingCurrencyCode { get; set; }
        [XmlElement(Namespace = Cbc)] public PaymentCurrencyCodeType PaymentCurrencyCode { get; set; }
        [XmlElement(Namespace = Cbc)] public AccountingCostType AccountingCost { get; set; }
        /// <summary>
        /// Set apart from InvoiceLine; nothing here counts the lines, so an invoice with three
        /// lines needs 3 set here by the caller.
        /// </summary>
        [XmlElement(Namespace = Cbc)] public LineCountNumericType LineCountNumeric { get; set; }
        [XmlElement(Namespace = Cac)] public PeriodType InvoicePeriod { get; set; }
        /// <summary>
        /// BillingReference and AdditionalDocumentReference both use DocumentReferenceType;
        /// BillingReference wraps it one level deeper, in InvoiceDocumentReference.
        /// </summary>
        [XmlElement(Namespace = Cac)] public BillingReferenceType[] BillingReference { get; set; }
        [XmlElement(Namespace = Cac)] public DocumentReferenceType[] AdditionalDocumentReference { get; set; }
        [XmlElement(Namespace = Cac)] public SignatureType[] Signature { get; set; }
        [XmlElement(Namespace = Cac)] public SupplierPartyType AccountingSupplierParty { get; set; }
        /// <summary>
        /// AccountingCustomerParty and BuyerCustomerParty share CustomerPartyType, and each is
        /// written only when it is set.
        /// </summary>
        [XmlElement(Namespace = Cac)] public CustomerPartyType AccountingCustomerParty { get; set; }
        [XmlElement(Namespace = Cac)] public CustomerPartyType BuyerCustomerParty { get; set; }
        [XmlElement(Namespace = Cac)] public PaymentMeansType[] PaymentMeans { get; set; }
        [XmlElement(Namespace = Cac)] public AllowanceChargeType[] AllowanceCharge { get; set; }
        /// <summary>
        /// Three optional slots of the same exchange-rate type. Their four fields have the same
        /// names as four of the EInvoiceCurrency properties.
        /// </summary>
        [XmlElement(Namespace = Cac)] public ExchangeRateType PricingExchangeRate { get; set; }
        [XmlElement(Namespace = Cac)] public ExchangeRateType PaymentExchangeRate { get; set; }
        [XmlElement(Namespace = Cac)] public ExchangeRateType PaymentAlternativeExchangeRate { get; set; }
        /// <summary>
        /// An array at invoice level, while each InvoiceLineType holds a single TaxTotalType.
        /// </summary>
        [XmlElement(Namespace = Cac)] public TaxTotalType[] TaxTotal { get; set; }
        /// <summary>
        /// None of these totals is derived from the lines or tax totals here; each amount is
        /// written exactly as it was set.
        /// </summary>
        [XmlElement(Namespace = Cac)] public MonetaryTotalType LegalMonetaryTotal { get; set; }
        /// <summary>
        /// Last element of the sequence; each line is flattened as a sibling InvoiceLine element.
        /// </summary>
        [XmlElement(Namespace = Cac)] public InvoiceLineType[] InvoiceLine { get; set; }
    }

    /// <summary>
    /// Both dates are date-only, through DateType.
    /// </summary>
    [XmlType(Namespace = Cac)]
    public class PeriodType
    {
        [XmlElement(Namespace = Cbc)] public StartDateType StartDate { get; set; }
        [XmlElement(Namespace = Cbc)] public EndDateType EndDate { get; set; }
    }

    [XmlType(Namespace = Cac)]
    public class BillingReferenceType
    {
        [XmlElement(Namespace = Cac)] public DocumentReferenceType InvoiceDocumentReference { get; set; }
    }

    /// <summary>
    /// DocumentDescription is a flattened array, so each description is its own sibling element.
    /// </summary>
    [XmlType(Namespace = Cac)]
    public class DocumentReferenceType
    {
        [XmlElement(Namespace = Cbc)] public IDType ID { get; set; }
        [XmlElement(Namespace = Cbc)] public IssueDateType IssueDate { get; set; }
        [XmlElement(Namespace = Cbc)] public DocumentTypeCodeType DocumentTypeCode { get; set; }
        [XmlElement(Namespace = Cbc)] public DocumentTypeType DocumentType { get; set; }
        [XmlElement(Namespace = Cbc)] public DocumentDescriptionType[] DocumentDescription { get; set; }
    }

    /// <summary>
    /// The signatory is a full PartyType, and the attachment reaches a URI through
    /// ExternalReference; these classes hold no signature bytes.
    /// </summary>
    [XmlType(Namespace = Cac)]
    public class SignatureType
    {
        [XmlElement(Namespace = Cbc)] public IDType ID { get; set; }
        [XmlElement(Namespace = Cac)] public PartyType SignatoryParty { get; set; }
        [XmlElement(Namespace = Cac)] public AttachmentType DigitalSignatureAttachment { get; set; }
    }

    [XmlType(Namespace = Cac)]
    public class AttachmentType
    {
        [XmlElement(Namespace = Cac)] public ExternalReferenceType ExternalReference { get; set; }
    }

    [XmlType(Namespace = Cac)]
    public class ExternalReferenceType
    {
        [XmlElement(Namespace = Cbc)] public URIType URI { get; set; }
    }

    [XmlType(Namespace = Cac)]
    public class SupplierPartyType
    {
        [XmlElement(Namespace = Cac)] public PartyType Party { get; set; }
    }

    [XmlType(Namespace = Cac)]
    public class CustomerPartyType
    {
        [XmlElement(Namespace = Cac)] public PartyType Party { get; set; }
    }

    /// <summary>
    /// One type for supplier, customer, buyer and signatory parties; its elements keep the schema
    /// order PartyIdentification, PartyName, PostalAddress, PartyTaxScheme, Contact, Person.
    /// </summary>
    [XmlType(Namespace = Cac)]
    public class PartyType
    {
        /// <summary>
        /// Flattened; each entry's ID carries its own schemeID, so a party with two identifier
        /// schemes gets two PartyIdentification elements.
        /// </summary>
        [XmlElement(Namespace = Cac)] public PartyIdentificationType[] PartyIdentification { get; set; }
        [XmlElement(Namespace = Cac)] public PartyNameType PartyName { get; set; }
        [XmlElement(Namespace = Cac)] public AddressType PostalAddress { get; set; }
        [XmlElement(Namespace = Cac)] public PartyTaxSchemeType PartyTaxScheme { get; set; }
        [XmlElement(Namespace = Cac)] public ContactType Contact { get; set; }
        [XmlElement(Namespace = Cac)] public PersonType Person { get; set; }
    }

    [XmlType(Namespace = Cac)]
    public class PartyIdentificationType
    {
        [XmlElement(Namespace = Cbc)] public IDType ID { get; set; }
    }

    [XmlType(Namespace = Cac)]
    public class PartyNameType
    {
        [XmlElement(Namespace = Cbc)] public NameType1 Name { get; set; }
    }

    /// <summary>
    /// Field order follows the schema sequence for an address, from Room to Country; keep it when
    /// adding fields.
    /// </summary>
    [XmlType(Namespace = Cac)]
    public class AddressType
    {
        [XmlElement(Namespace = Cbc)] public RoomType Room { get; set; }
        [XmlElement(Namespace = Cbc)] public StreetNameType StreetName { get; set; }
        [XmlElement(Namespace = Cbc)] public BuildingNameType BuildingName { get; set; }
        [XmlElement(Namespace = Cbc)] public BuildingNumberType BuildingNumber { get; set; }
        [XmlElement(Namespace = Cbc)] public CitySubdivisionNameType CitySubdivisionName { get; set; }
        [XmlElement(Namespace = Cbc)] public CityNameType CityName { get; set; }
        [XmlElement(Namespace = Cbc)] public PostalZoneType PostalZone { get; set; }
        [XmlElement(Namespace = Cbc)] public RegionType Region { get; set; }
        /// <summary>
        /// Country is an aggregate in the Cac namespace that wraps a Name, unlike the plain text
        /// fields above it.
        /// </summary>
        [XmlElement(Namespace = Cac)] public CountryType Country { get; set; }
    }

    [XmlType(Namespace = Cac)]
    public class CountryType
    {
        [XmlElement(Namespace = Cbc)] public NameType1 Name { get; set; }
    }

    [XmlType(Namespace = Cac)]
    public class PartyTaxSchemeType
    {
        [XmlElement(Namespace = Cac)] public TaxSchemeType TaxScheme { get; set; }
    }

    /// <summary>
    /// Used both under PartyTaxScheme and under TaxCategory; TaxTypeCode is written only when it is
    /// set.
    /// </summary>
    [XmlType(Namespace = Cac)]
    public class TaxSchemeType
    {
        [XmlElement(Namespace = Cbc)] public NameType1 Name { get; set; }
        [XmlElement(Namespace = Cbc)] public TaxTypeCodeType TaxTypeCode { get; set; }
    }

    [XmlType(Namespace = Cac)]
    public class ContactType
    {
        [XmlElement(Namespace = Cbc)] public TelephoneType Telephone { get; set; }
        [XmlElement(Namespace = Cbc)] public TelefaxType Telefax { get; set; }
        [XmlElement(Namespace = Cbc)] public ElectronicMailType ElectronicMail { get; set; }
    }

    [XmlType(Namespace = Cac)]
    public class PersonType
    {
        [XmlElement(Namespace = Cbc)] public FirstNameType FirstName { get; set; }
        [XmlElement(Namespace = Cbc)] public FamilyNameType FamilyName { get; set; }
    }

    /// <summary>
    /// PaymentMeansCode and PaymentChannelCode are plain coded text; PayeeFinancialAccount adds an
    /// account ID and its currency code.
    /// </summary>
    [XmlType(Namespace = Cac)]
    public class PaymentMeansType
    {
        [XmlElement(Namespace = Cbc)] public PaymentMeansCodeType PaymentMeansCode { get; set; }
        [XmlElement(Namespace = Cbc)] public PaymentChannelCodeType PaymentChannelCode { get; set; }
        [XmlElement(Namespace = Cac)] public FinancialAccountType PayeeFinancialAccount { get; set; }
    }

    [XmlType(Namespace = Cac)]
    public class FinancialAccountType
    {
        [XmlElement(Namespace = Cbc)] public IDType ID { get; set; }
        [XmlElement(Namespace = Cbc)] public CurrencyCodeType CurrencyCode { get; set; }
    }

    /// <summary>
    /// Source currency, target currency, rate and date, in that order.
    /// </summary>
    [XmlType(Namespace = Cac)]
    public class ExchangeRateType
    {
        [XmlElement(Namespace = Cbc)] public SourceCurrencyCodeType SourceCurrencyCode { get; set; }
        [XmlElement(Namespace = Cbc)] public TargetCurrencyCodeType TargetCurrencyCode { get; set; }
        /// <summary>
        /// The rate is a decimal written as given, so 32.1234m goes out as 32.1234, without
        /// rounding.
        /// </summary>
        [XmlElement(Namespace = Cbc)] public CalculationRateType CalculationRate { get; set; }
        [XmlElement(Namespace = Cbc)] public DateType1 Date { get; set; }
    }

    /// <summary>
    /// TaxAmount is not summed from TaxSubtotal here; the caller sets both.
    /// </summary>
    [XmlType(Namespace = Cac)]
    public class TaxTotalType
    {
        [XmlElement(Namespace = Cbc)] public TaxAmountType TaxAmount { get; set; }
        [XmlElement(Namespace = Cac)] public TaxSubtotalType[] TaxSubtotal { get; set; }
    }

    [XmlType(Namespace = Cac)]
    public class TaxSubtotalType
    {
        [XmlElement(Namespace = Cbc)] public TaxableAmountType TaxableAmount { get; set; }
        [XmlElement(Namespace = Cbc)] public TaxAmountType TaxAmount { get; set; }
        /// <summary>
        /// Percent is a plain decimal, so 18 is written as 18, not as a fraction.
        /// </summary>
        [XmlElement(Namespace = Cbc)] public PercentType1 Percent { get; set; }
        [XmlElement(Namespace = Cac)] public TaxCategoryType TaxCategory { get; set; }
    }

    [XmlType(Namespace = Cac)]
    public class TaxCategoryType
    {
        [XmlElement(Namespace = Cac)] public TaxSchemeType TaxScheme { get; set; }
    }

    [XmlType(Namespace = Cac)]
    public class MonetaryTotalType
    {
        [XmlElement(Namespace = Cbc)] public LineExtensionAmountType LineExtensionAmount { get; set; }
        [XmlElement(Namespace = Cbc)] public TaxExclusiveAmountType TaxExclusiveAmount { get; set; }
        [XmlElement(Namespace = Cbc)] public TaxInclusiveAmountType TaxInclusiveAmount { get; set; }
        [XmlElement(Namespace = Cbc)] public AllowanceTotalAmountType AllowanceTotalAmount { get; set; }
        [XmlElement(Namespace = Cbc)] public PayableAmountType PayableAmount { get; set; }
    }

    /// <summary>
    /// Used at invoice level and on each line. ChargeIndicator is written as true or false, and
    /// Amount uses AmountType2 with its currencyID.
    /// </summary>
    [XmlType(Namespace = Cac)]
    public class AllowanceChargeType
    {
        [XmlElement(Namespace = Cbc)] public ChargeIndicatorType ChargeIndicator { get; set; }
        [XmlElement(Namespace = Cbc)] public AllowanceChargeReasonType AllowanceChargeReason { get; set; }
        [XmlElement(Namespace = Cbc)] public MultiplierFactorNumericType MultiplierFactorNumeric { get; set; }
        [XmlElement(Namespace = Cbc)] public AmountType2 Amount { get; set; }
    }

    /// <summary>
    /// Elements are written as ID, InvoicedQuantity, LineExtensionAmount, AllowanceCharge entries,
    /// TaxTotal, Item, Price.
    /// </summary>
    [XmlType(Namespace = Cac)]
    public class InvoiceLineType
    {
        [XmlElement(Namespace = Cbc)] public IDType ID { get; set; }
        [XmlElement(Namespace = Cbc)] public InvoicedQuantityType InvoicedQuantity { get; set; }
        [XmlElement(Namespace = Cbc)] public LineExtensionAmountType LineExtensionAmount { get; set; }
        [XmlElement(Namespace = Cac)] public AllowanceChargeType[] AllowanceCharge { get; set; }
        /// <summary>
        /// A single tax total per line, unlike the TaxTotal array on InvoiceType.
        /// </summary>
        [XmlElement(Namespace = Cac)] public TaxTotalType TaxTotal { get; set; }
        [XmlElement(Namespace = Cac)] public ItemType Item { get; set; }
        [XmlElement(Namespace = Cac)] public PriceType Price { get; set; }
    }

    /// <summary>
    /// Only the item name is carried.
    /// </summary>
    [XmlType(Namespace = Cac)]
    public class ItemType
    {
        [XmlElement(Namespace = Cbc)] public NameType1 Name { get; set; }
    }

    /// <summary>
    /// Only the unit price amount, with its currencyID attribute.
    /// </summary>
    [XmlType(Namespace = Cac)]
    public class PriceType
    {
        [XmlElement(Namespace = Cbc)] public PriceAmountType PriceAmount { get; set; }
    }

}
