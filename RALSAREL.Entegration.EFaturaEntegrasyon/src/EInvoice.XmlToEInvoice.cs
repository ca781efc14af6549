/*
 * Converts between the EfaturaEDM UBL invoice classes and the EInvoice model. XmlToEInvoice
 * deserializes an XML string and parses the profile and type codes into enums. It then copies
 * header fields, additional references, notes, period, customer party, first payment means, lines,
 * totals and return references onto a new EInvoice. CreateSGKDosyaNo and CreateBuyerCustomerParty
 * work in the opposite direction, building UBL parts from model values, and the DOSYA_NO code and
 * the VKN/TCKN layout they write are what XmlToEInvoice reads back. GetDiffAsString reports date
 * and note changes between two EInvoice instances as text.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Logs;
using Invoice = RALSAREL.Entegration.EfaturaEDM.Invoice;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Entegration.EFaturaEntegrasyon
{
    public partial class EInvoice
    {
        #region OZEL XML GeneratorFunctions

        /// <summary>
        /// Logger for this type, resolved once through reflection on the declaring type of the
        /// static initializer.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Builds the additional document reference that carries the SGK file number: the caller's
        /// id, the invoice date, the DOSYA_NO type code, and eFatura.FileNo as the document type.
        /// XmlToEInvoice recovers FileNo from exactly this pair by matching DOSYA_NO and reading
        /// DocumentType.
        /// </summary>
        private static Invoice.DocumentReferenceType CreateSGKDosyaNo(EInvoice eFatura, string DocumentReferenceTypeId)
        {
            
            // The description is a single fixed text, and XmlToEInvoice does not read it back.
            var sgkDossierNo = new Invoice.DocumentReferenceType()
            {
                ID = new Invoice.IDType() { Value = DocumentReferenceTypeId },
                IssueDate = new Invoice.IssueDateType() { Value = eFatura.InvoinceDate },
                DocumentTypeCode = new Invoice.DocumentTypeCodeType() { Value = EFaturaSGKConstants.DOSYA_NO },
                DocumentType = new Invoice.DocumentTypeType() { Value = eFatura.FileNo },
                DocumentDescription = new Invoice.DocumentDescriptionType[1] { new Invoice.DocumentDescriptionType() { Value = "Döküm No" } }//Not required bilgi amaçlı sabit yazılabilir.
            };

            return sgkDossierNo;
        }

        /// <summary>
        /// Rebuilds an EInvoice from UBL invoice XML. Many elements are dereferenced without null
        /// checks: ProfileID, UUID, ID, type code, issue date and time, currency, customer party,
        /// tax scheme, TaxTotal, InvoiceLine and LegalMonetaryTotal. A document missing any of them
        /// fails with NullReferenceException instead of giving a partial result.
        /// </summary>
        public static EInvoice XmlToEInvoice(string xml)
        {
            Invoice.InvoiceType invoiceObj = Serializer.Deserialize<Invoice.InvoiceType>(xml);

            // Enum.Parse here is case-sensitive and throws ArgumentException when the profile text
            // is not a member name of EInvoiceProfileCode, for example a lowercase profile id.
            EInvoiceProfileCode enumType = (EInvoiceProfileCode)Enum.Parse(typeof(EInvoiceProfileCode), invoiceObj.ProfileID.Value);
            #region OZEL GENERATORS

            var eInvoice = new EInvoice(enumType);
            // A currency holder is created only if the constructor left none; an existing instance
            // is kept and only gets its code overwritten.
            if (eInvoice.Currency == null)
                eInvoice.Currency = new EInvoiceCurrency(); 
            eInvoice.Currency.CurrencyCode= invoiceObj.DocumentCurrencyCode.Value;
            // AccountingCost is optional, and the null-conditional leaves the model value null
            // when the element is absent.
            eInvoice.AccountingCost = invoiceObj.AccountingCost?.Value;
            eInvoice.ProfileID = enumType;
            eInvoice.UUID = invoiceObj.UUID.Value;
            eInvoice.DocumentID = invoiceObj.ID.Value;
            // Same parse rule as the profile: the type code text must equal an EInvoiceTypeCode
            // member name.
            eInvoice.InvoiceTypeCode = (EInvoiceTypeCode)Enum.Parse(typeof(EInvoiceTypeCode), invoiceObj.InvoiceTypeCode.Value);
            eInvoice.InvoinceDate = invoiceObj.IssueDate.Value;
            eInvoice.InvoinceTime = invoiceObj.IssueTime.Value;

            // Scans every additional reference and routes it by type code. A reference whose code
            // matches none of the four is ignored, and when a code appears twice the later
            // reference wins. A matching reference must have DocumentType, otherwise the read
            // throws.
            if (invoiceObj.AdditionalDocumentReference != null)
            {
                foreach (var item in invoiceObj.AdditionalDocumentReference)
                {
                    if (item.DocumentTypeCode != null)
                    {
                        if (item.DocumentTypeCode.Value.Equals(EFaturaSGKConstants.DOSYA_NO))
                            eInvoice.FileNo = item.DocumentType.Value;
                        if (item.DocumentTypeCode.Value.Equals(EFaturaSGKConstants.MUKELLEF_KODU))
                            eInvoice.MukellefKodu = item.DocumentType.Value;
                        if (item.DocumentTypeCode.Value.Equals(EFaturaSGKConstants.MUKELLEF_ADI))
                            eInvoice.MukellefAdi = item.DocumentType.Value;
                        // The sending mode is stored as text and parsed by name into
                        // EArsivGonderimTuru, with the same ArgumentException on an unknown name.
                        if (item.DocumentTypeCode.Value.Equals(EFaturaCodeConstants.EARSIV_GONDERIM_SEKLI))
                            eInvoice.GonderimTuru = (Models.EArsivGonderimTuru)Enum.Parse(typeof(Models.EArsivGonderimTuru), item.DocumentType.Value);
                    }
                }
            }
            // Appends to the existing Notes collection in document order, so anything already in
            // the list stays ahead of these notes.
            if (invoiceObj.Note != null)
                for (int i = 0; i < invoiceObj.Note.Length; i++)
                    eInvoice.Notes.Add(invoiceObj.Note[i].Value);

            // Each period date is copied only when InvoicePeriod and that date both exist, so a
            // missing bound does not affect the other one.
            if (invoiceObj.InvoicePeriod != null && invoiceObj.InvoicePeriod.StartDate != null)
                eInvoice.PeriodStartDate = invoiceObj.InvoicePeriod.StartDate.Value;

            if (invoiceObj.InvoicePeriod != null && invoiceObj.InvoicePeriod.EndDate != null)
                eInvoice.PeriodEndDate = invoiceObj.InvoicePeriod.EndDate.Value;

            #region CustomerInfoFill
            // Address parts use null-conditionals and end up null when absent. Party itself is
            // still required, because later lines dereference it directly.
            eInvoice.CustomerInfo = new EInvoiceCustomerInfo();
            eInvoice.CustomerInfo.Region = invoiceObj.AccountingCustomerParty.Party?.PostalAddress?.Region?.Value;
            eInvoice.CustomerInfo.City = invoiceObj.AccountingCustomerParty.Party?.PostalAddress?.CityName?.Value;
            eInvoice.CustomerInfo.CitySubdivisionName = invoiceObj.AccountingCustomerParty.Party?.PostalAddress?.CitySubdivisionName?.Value;
            eInvoice.CustomerInfo.Country = invoiceObj.AccountingCustomerParty.Party?.PostalAddress?.Country?.Name?.Value;
            // Person names are read only for a person party, which CreateBuyerCustomerParty writes
            // for an 11-digit TCKN. In that case FirstName and FamilyName must both be present.
            if (invoiceObj.AccountingCustomerParty.Party.Person != null)
            {
                eInvoice.CustomerInfo.Name = invoiceObj.AccountingCustomerParty.Party.Person.FirstName.Value;
                eInvoice.CustomerInfo.Surname = invoiceObj.AccountingCustomerParty.Party.Person.FamilyName.Value;
            }

            // The tax office name is required: PartyTaxScheme, TaxScheme and Name are all
            // dereferenced without checks.
            eInvoice.CustomerInfo.TaxAdministration = invoiceObj.AccountingCustomerParty.Party.PartyTaxScheme.TaxScheme.Name.Value;

            // Takes the first identification, falling back to the second slot only when the first
            // array element is null. The array needs at least one element, and two when the first
            // is null, or indexing throws.
            if (invoiceObj.AccountingCustomerParty.Party.PartyIdentification[0] == null)
                eInvoice.CustomerInfo.VknTckn = invoiceObj.AccountingCustomerParty.Party.PartyIdentification[1].ID.Value;
            else
                eInvoice.CustomerInfo.VknTckn = invoiceObj.AccountingCustomerParty.Party.PartyIdentification[0].ID.Value;

            // The title comes only from PartyName, which CreateBuyerCustomerParty sets only for a
            // 10-digit VKN, so person customers get a null title.
            eInvoice.CustomerInfo.Title = invoiceObj.AccountingCustomerParty.Party.PartyName?.Name?.Value;

            eInvoice.CustomerInfo.Telephone = invoiceObj.AccountingCustomerParty.Party?.Contact?.Telephone?.Value;
            eInvoice.CustomerInfo.Telefax = invoiceObj.AccountingCustomerParty.Party?.Contact?.Telefax?.Value;
            eInvoice.CustomerInfo.ElectronicMail = invoiceObj.AccountingCustomerParty.Party?.Contact?.ElectronicMail?.Value;

            #region PaymentMeansFill
            // Only the first payment means is read. Within it, the payee account id, means code
            // and channel code are all required.
            if (invoiceObj.PaymentMeans != null && invoiceObj.PaymentMeans.Length > 0)
            {
                eInvoice.PayeeFinancialAccountId = invoiceObj.PaymentMeans[0].PayeeFinancialAccount.ID.Value;
                eInvoice.PaymentMeansCode = invoiceObj.PaymentMeans[0].PaymentMeansCode.Value;
                eInvoice.PaymentChannelCode = invoiceObj.PaymentMeans[0].PaymentChannelCode.Value;
            }
            #endregion
            #endregion
            #region TotalPriceFill
            // The invoice-level tax type is taken only from the first subtotal of the first tax
            // total, so other tax schemes do not show in TaxType.
            eInvoice.TaxType = invoiceObj.TaxTotal[0].TaxSubtotal[0].TaxCategory.TaxScheme.Name.Value;
            eInvoice.Items = new List<EInvoiceItem>();
            // Maps each invoice line in order, and InvoiceLine must be non-null. The first
            // allowance charge of each line is required and is read as the line discount.
            for (int i = 0; i < invoiceObj.InvoiceLine.Length; i++)
            {
                var item = new EInvoiceItem();
                item.Unit = invoiceObj.InvoiceLine[i].InvoicedQuantity.unitCode;
                item.UnitPrice = invoiceObj.InvoiceLine[i].Price.PriceAmount.Value;
                item.TotalPrice = invoiceObj.InvoiceLine[i].LineExtensionAmount.Value;
                // A second charge, when present, fills the general discount fields; otherwise they
                // keep their default of 0. For example, a line with one charge of rate 0.10 and
                // amount 5 gets DiscountRate 0.10, DiscountPrice 5 and DiscountRateForGeneral 0.
                item.DiscountRate = invoiceObj.InvoiceLine[i].AllowanceCharge[0].MultiplierFactorNumeric.Value;
                item.DiscountPrice = invoiceObj.InvoiceLine[i].AllowanceCharge[0].Amount.Value;
                if (invoiceObj.InvoiceLine[i].AllowanceCharge.Length > 1)
                {
                    item.DiscountRateForGeneral = invoiceObj.InvoiceLine[i].AllowanceCharge[1].MultiplierFactorNumeric.Value;
                    item.DiscountAmountForGeneral = invoiceObj.InvoiceLine[i].AllowanceCharge[1].Amount.Value;
                }
                // Only the first tax subtotal of each line is mapped.
                item.TaxType = invoiceObj.InvoiceLine[i].TaxTotal.TaxSubtotal[0].TaxCategory.TaxScheme.Name.Value;
                item.TaxRate = invoiceObj.InvoiceLine[i].TaxTotal.TaxSubtotal[0].Percent.Value;
                item.TaxPrice = invoiceObj.InvoiceLine[i].TaxTotal.TaxSubtotal[0].TaxAmount.Value;
                item.Quantity = invoiceObj.InvoiceLine[i].InvoicedQuantity.Value;
                item.ItemName = invoiceObj.InvoiceLine[i].Item.Name.Value;
                eInvoice.Items.Add(item);
            }
            // The line, allowance, exclusive, inclusive and payable totals come straight from
            // LegalMonetaryTotal. The tax total is instead summed over every TaxTotal entry:
            // entries of 18.00 and 1.50 give TotalTaxAmout 19.50.
            eInvoice.TotalPrice = new EInvoiceTotalPrice()
            {
                TotalLineExtensionAmount = invoiceObj.LegalMonetaryTotal.LineExtensionAmount.Value,
                TotalAllowanceTotalAmount = invoiceObj.LegalMonetaryTotal.AllowanceTotalAmount.Value,
                TotalTaxExclusiveAmount = invoiceObj.LegalMonetaryTotal.TaxExclusiveAmount.Value,
                TotalTaxAmout = invoiceObj.TaxTotal.ToList().Sum(x => x.TaxAmount.Value),
                TotalTaxInclusiveAmount = invoiceObj.LegalMonetaryTotal.TaxInclusiveAmount.Value,
                TotalPayableAmount = invoiceObj.LegalMonetaryTotal.PayableAmount.Value
            };
            #endregion
            #region IadeIlgiliBilgiUretimi
            // EInvoiceIades is replaced only when billing references exist; otherwise it keeps
            // whatever the constructor set.
            if (invoiceObj.BillingReference != null && invoiceObj.BillingReference.Count() > 0)
            {

                // References without an invoice document reference are skipped, and each kept one
                // must carry ID and IssueDate.
                var iadeKayitlari = invoiceObj.BillingReference.Where(t => t.InvoiceDocumentReference != null).ToList();
                eInvoice.EInvoiceIades = new List<EInvoiceIade>();
                foreach (var item in iadeKayitlari)
                    eInvoice.EInvoiceIades.Add(new EInvoiceIade()
                    {
                        IadeInvoinceNo = item.InvoiceDocumentReference.ID.Value,
                        IadeInvoinceDate = item.InvoiceDocumentReference.IssueDate.Value
                    });
            }
            #endregion
            #endregion
            return eInvoice;
        }

        /// <summary>
        /// Returns an empty string when both the invoice date and the notes match, otherwise one
        /// text segment per change. The date segment ends in a newline and the notes segment does
        /// not.
        /// </summary>
        public string GetDiffAsString(EInvoice oldRecord)
        {
            string ret = "";
            if (this.InvoinceDate != oldRecord.InvoinceDate)
                ret += string.Format("Eski tarih: {0}, Yeni tarih: {1} \n", oldRecord.InvoinceDate, this.InvoinceDate);
            // Notes are compared as comma-joined strings. So ["a,b"] and ["a", "b"] count as
            // equal, while the same notes in a different order count as different.
            if (string.Join(",", oldRecord.Notes) != string.Join(",", this.Notes))
                ret += $"Eski not: {string.Join(", ", oldRecord.Notes)}, \nYeni not: {string.Join(", ", this.Notes)}";
            return ret;
        }

        /// <summary>
        /// Builds the buyer party from customer info and picks the layout by identifier length. Ten
        /// characters means a VKN with the title in PartyName, and eleven means a TCKN with a
        /// Person holding name and surname. Any other length throws EInvoiceException, which logs
        /// its message on construction, and a null VknTckn throws NullReferenceException at the
        /// length check.
        /// </summary>
        private Invoice.CustomerPartyType CreateBuyerCustomerParty(EInvoiceCustomerInfo customerInfo)
        {
            string schemeID = "VKN";
            EfaturaEDM.Invoice.PersonType person = null;
            EfaturaEDM.Invoice.PartyNameType partyName = null;
            if (customerInfo.VknTckn.Length == 10)
                partyName = new Invoice.PartyNameType() { Name = new Invoice.NameType1() { Value = customerInfo.Title } };
            else if (customerInfo.VknTckn.Length == 11)
            {
                schemeID = "TCKN";
                person = new EfaturaEDM.Invoice.PersonType()
                {
                    FirstName = new Invoice.FirstNameType() { Value = customerInfo.Name },
                    FamilyName = new Invoice.FamilyNameType() { Value = customerInfo.Surname }
                };
            }
            else
                throw new EInvoiceException("Hatalı Vkn/Tckn bilgisi.VKN 10 haneli , TCKN 11 haneli olmalı.");
            // Only one identification entry is written. The postal address is always created and
            // carries nulls for missing customer values, and region, tax office and contact data
            // are not written here.
            var buyingCustomerParty = new EfaturaEDM.Invoice.CustomerPartyType()
            {
                Party = new EfaturaEDM.Invoice.PartyType()
                {
                    PartyName = partyName,
                    PartyIdentification = new EfaturaEDM.Invoice.PartyIdentificationType[]
                    {
                        new EfaturaEDM.Invoice.PartyIdentificationType()
                        {
                            ID = new  EfaturaEDM.Invoice.IDType() {
                                    Value = customerInfo.VknTckn,
                                    schemeID=schemeID //["VKN"|"TCKN" ||  "TICARETSICILNO"|| "MERSISNO"]
                            }
                        },
                    },
                    PostalAddress = new EfaturaEDM.Invoice.AddressType()
                    {
                        CitySubdivisionName = new Invoice.CitySubdivisionNameType() { Value = customerInfo.CitySubdivisionName },
                        CityName = new Invoice.CityNameType() { Value = customerInfo.City },
                        Country = new Invoice.CountryType() { Name = new Invoice.NameType1() { Value = customerInfo.Country } }
                    },
                    Person = person
                }
            };
            return buyingCustomerParty;
        }
        #endregion
    }
}
