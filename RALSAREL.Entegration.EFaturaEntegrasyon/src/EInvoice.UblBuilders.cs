/*
 * Builds the UBL objects of an outgoing e-invoice: the sender party from the static pharmacy
 * settings, the customer party from an EInvoiceCustomerInfo, one invoice line per item with its
 * tax and allowances, and several document references filled from the EInvoice instance. Each
 * helper builds a fresh object and returns it, with no state shared between calls. The instance
 * helpers read only their arguments and the settings. The static reference builders take the
 * EInvoice explicitly and copy its invoice date into every reference they create, so the caller
 * must set that date before calling them.
 */
using RALSAREL.Common.StaticData.Ayarlar;
using System;
using System.Collections.Generic;
using System.Linq;
using Invoice = RALSAREL.Entegration.EfaturaEDM.Invoice;

namespace RALSAREL.Entegration.EFaturaEntegrasyon
{
    /// <summary>
    /// eArsiv ve eFatura için oluşturulacak entegrasyon nesnesindeki ortak özelliklerin bulunduğu classtır. eArsiv ve eFatura ayrı classlarda olduğu için ortak bir entegre özelliklerini bu class altında topladık.
    /// </summary>
    public partial class EInvoice
    {
        /// <summary>
        /// eFatura ve eArsiv ın gönderileceği Supplier Information yani gönderen bilgilerinin toplanıp sokunacağı methoddur.
        /// </summary>
        private Invoice.SupplierPartyType CreateSenderInformation()
        {
            // Collects the sender's identifiers in a fixed order: the VKN/TCKN entry first, then
            // the trade registry number, then the MERSIS number, each only when present.
            List<Invoice.PartyIdentificationType> partyIdentificationList = new List<Invoice.PartyIdentificationType>();

            // Settings are read once into locals. vknTckn, taxAdministration, telephone, telefax
            // and electronicMail must not be null, because Length or Trim is called on them below.
            string vknTckn = EczaneAyarlari.Ayarlar.efatura_vkn;
            string eczane_adi = EczaneAyarlari.Ayarlar.eczane_adi;
            string city = EczaneAyarlari.Ayarlar.eczane_il;
            string citySubdivisionName = EczaneAyarlari.Ayarlar.eczane_ilce;
            // The country name is a fixed literal, not taken from the settings, so every sender
            // address carries the same country.
            string countryName = "TÜRKİYE";
            string taxAdministration = EczaneAyarlari.Ayarlar.efatura_vergidairesi;
            string telephone = EczaneAyarlari.Ayarlar.eczane_tel;
            string telefax = EczaneAyarlari.Ayarlar.eczane_fax;
            string electronicMail = EczaneAyarlari.Ayarlar.efatura_sorumlu_eposta;
            string ticaret_sicilno = EczaneAyarlari.Ayarlar.efatura_ticaret_sicilno;
            string mersisno = EczaneAyarlari.Ayarlar.efatura_mersisno;
            string sorumlu_ad = EczaneAyarlari.Ayarlar.efatura_sorumlu_ad;
            string sorumlu_soyad = EczaneAyarlari.Ayarlar.efatura_sorumlu_soyad;
            string eczane_adresi = EczaneAyarlari.Ayarlar.eczane_adresi;

            // Stays null unless the sender is an individual, and is then passed as-is into
            // Party.Person.
            Invoice.PersonType person = null;

            // Only an 11-character value is treated as a personal ID (TCKN) and gets a Person
            // built from the responsible person's first and last name. Every other length,
            // including malformed ones, falls to the else branch and is labelled VKN. Unlike the
            // customer builder, this method never rejects a bad length.
            if (vknTckn.Length == 11)
            {
                partyIdentificationList.Add(new Invoice.PartyIdentificationType() { ID = new Invoice.IDType() { Value = vknTckn, schemeID = "TCKN" } });

                person = new Invoice.PersonType()
                {
                    FirstName = new Invoice.FirstNameType()
                    {
                        Value = sorumlu_ad
                    },
                    FamilyName = new Invoice.FamilyNameType()
                    {
                        Value = sorumlu_soyad
                    }
                };
            }
            else
                partyIdentificationList.Add(new Invoice.PartyIdentificationType() { ID = new Invoice.IDType() { Value = vknTckn, schemeID = "VKN" } });

            // Optional identifiers are added only when non-null and non-empty. For example, with a
            // trade registry number but no MERSIS number the array ends with two entries: VKN or
            // TCKN, then TICARETSICILNO.
            if (!string.IsNullOrEmpty(ticaret_sicilno))
                partyIdentificationList.Add(new Invoice.PartyIdentificationType() { ID = new Invoice.IDType() { Value = ticaret_sicilno, schemeID = "TICARETSICILNO" } });

            if (!string.IsNullOrEmpty(mersisno))
                partyIdentificationList.Add(new Invoice.PartyIdentificationType() { ID = new Invoice.IDType() { Value = mersisno, schemeID = "MERSISNO" } });




            // Name and postal address are always set, even when the underlying settings are empty.
            // Tax scheme and contact are attached afterwards, only when their values pass the
            // length checks below.
            Invoice.SupplierPartyType supplierPartyType = new Invoice.SupplierPartyType()
            {
                Party = new Invoice.PartyType()
                {
                    PartyIdentification = partyIdentificationList.ToArray(),
                    Person = person,
                    PartyName = new Invoice.PartyNameType()
                    {
                        Name = new Invoice.NameType1()
                        {
                            Value = eczane_adi
                        }
                    },
                    PostalAddress = new Invoice.AddressType()
                    {
                        StreetName = new Invoice.StreetNameType()
                        {
                            Value = eczane_adresi
                        },
                        CityName = new Invoice.CityNameType()
                        {
                            Value = city
                        },
                        CitySubdivisionName = new Invoice.CitySubdivisionNameType()
                        {
                            Value = citySubdivisionName
                        },
                        Country = new Invoice.CountryType()
                        {
                            Name = new Invoice.NameType1()
                            {
                                Value = countryName
                            }
                        }
                    }
                }
            };
            // The tax office is attached only when its trimmed text is longer than 4 characters;
            // shorter or blank values leave PartyTaxScheme null. The untrimmed original is what
            // gets stored.
            if (taxAdministration.Trim().Length > 4)
            {
                supplierPartyType.Party.PartyTaxScheme = new Invoice.PartyTaxSchemeType()
                {
                    TaxScheme = new Invoice.TaxSchemeType()
                    {
                        Name = new Invoice.NameType1()
                        {
                            Value = taxAdministration
                        }
                    }
                };
            }

            // Telephone, fax and e-mail each use the same longer-than-4-after-trim test. Contact
            // is created by whichever of them qualifies first, and the null checks keep later
            // fields on that same object instead of replacing it. If none qualifies, Contact stays
            // null.
            if (telephone.Trim().Length > 4)
            {
                if (supplierPartyType.Party.Contact == null)
                    supplierPartyType.Party.Contact = new Invoice.ContactType();
                supplierPartyType.Party.Contact.Telephone = new Invoice.TelephoneType()
                {
                    Value = telephone
                };
            }

            if (telefax.Trim().Length > 4)
            {
                if (supplierPartyType.Party.Contact == null)
                    supplierPartyType.Party.Contact = new Invoice.ContactType();
                supplierPartyType.Party.Contact.Telefax = new Invoice.TelefaxType()
                {
                    Value = telefax
                };
            }

            if (electronicMail.Trim().Length > 4)
            {
                if (supplierPartyType.Party.Contact == null)
                    supplierPartyType.Party.Contact = new Invoice.ContactType();
                supplierPartyType.Party.Contact.ElectronicMail = new Invoice.ElectronicMailType()
                {
                    Value = electronicMail
                };
            }

            return supplierPartyType;
        }
        
        /// <summary>
        /// eArsiv ve eFatura için kullanılacak ortak alan olan Customer (varsa alıcı) nın bilgilerini doldurmak için kullanılacak methoddur.
        /// </summary>
        private Invoice.CustomerPartyType getCustomerInformation(EInvoiceCustomerInfo customerInfo)
        {
            // Defaults to VKN and switches to TCKN only in the 11-digit branch.
            string tipi = "VKN";
            Invoice.PersonType person = null;
            Invoice.PartyNameType partyName = null;
            // The identifier length picks the party shape. With 11 characters the scheme is TCKN
            // and both the title and a Person (name and surname) are set. With 10 characters the
            // scheme is VKN and only the title is set, with Person null. Any other length, for
            // example 9, throws EInvoiceException before anything is built.
            if (customerInfo.VknTckn.Length == 11)
            {
                tipi = "TCKN";
                partyName = new Invoice.PartyNameType()
                {
                    Name = new Invoice.NameType1()
                    {
                        Value = customerInfo.Title
                    },

                };
                person = new Invoice.PersonType()
                {
                    FirstName = new Invoice.FirstNameType()
                    {
                        Value = customerInfo.Name
                    },
                    FamilyName = new Invoice.FamilyNameType()
                    {
                        Value = customerInfo.Surname
                    }
                };
            }
            else if (customerInfo.VknTckn.Length == 10)
            {
                partyName = new Invoice.PartyNameType()
                {
                    Name = new Invoice.NameType1()
                    {
                        Value = customerInfo.Title
                    },

                };
            }
            else
                throw new EInvoiceException("Hatalı Tckn/Vkn bilgisi. TCKN 11 , VKN 10 haneli olmalı.");


            // Unlike the sender, the customer always gets a PartyTaxScheme and a Contact with
            // telephone, fax and e-mail objects, even when those customerInfo values are empty or
            // null. It also gets exactly one identification entry.
            var customerPartyType = new Invoice.CustomerPartyType()
            {
                Party = new Invoice.PartyType()
                {
                    PartyName = partyName,
                    PartyIdentification = new Invoice.PartyIdentificationType[] { new Invoice.PartyIdentificationType() {
                    ID = new Invoice.IDType() {
                        Value = customerInfo.VknTckn,
                        schemeID = tipi
                    }
                } },
                    PostalAddress = new Invoice.AddressType()
                    {
                        CityName = new Invoice.CityNameType()
                        {
                            Value = customerInfo.City
                        },
                        CitySubdivisionName = new Invoice.CitySubdivisionNameType()
                        {
                            Value = customerInfo.CitySubdivisionName
                        },
                        Country = new Invoice.CountryType()
                        {
                            Name = new Invoice.NameType1()
                            {
                                Value = customerInfo.Country
                            }
                        },
                        StreetName = new Invoice.StreetNameType() { Value = customerInfo.StreetName }
                    },
                    PartyTaxScheme = new Invoice.PartyTaxSchemeType()
                    {
                        TaxScheme = new Invoice.TaxSchemeType()
                        {
                            Name = new Invoice.NameType1()
                            {
                                Value = customerInfo.TaxAdministration
                            }
                        }
                    },
                    Person = person,
                    Contact = new Invoice.ContactType()
                    {
                        Telephone = new Invoice.TelephoneType()
                        {
                            Value = customerInfo.Telephone
                        },
                        Telefax = new Invoice.TelefaxType()
                        {
                            Value = customerInfo.Telefax
                        },
                        ElectronicMail = new Invoice.ElectronicMailType()
                        {
                            Value = customerInfo.ElectronicMail
                        }
                    }
                }
            };
            return customerPartyType;
        }

        /// <summary>
        /// Faturaya eklenecek her bir ilaç için eklenen fatura satırı.
        /// </summary> 
        /// <param name="eInvoiceItem">faturaya eklenecek ilaçların eczane patproduct tablosundan güncellenmiş hali gönderilmektedir.</param> 
        /// <param name="currency">Fatura yerli para birimi ile yapıldığı için tl ile paga bilgileri gönderilmektedir.</param> 
        private Invoice.InvoiceLineType CreateInvoiceLineType(EInvoiceItem eInvoiceItem, EInvoiceCurrency currency, int i)
        {
            // The line ID is the zero-based index plus one, so i = 0 yields line "1". Every amount
            // on the line is tagged with the same currency.CurrencyCode. Quantity, totals, tax,
            // rate and unit price are copied straight from the item without any calculation here.
            Invoice.InvoiceLineType invoiceLine = new Invoice.InvoiceLineType()
            {
                ID = new Invoice.IDType() { Value = (i + 1).ToString() },
                InvoicedQuantity = new Invoice.InvoicedQuantityType() { unitCode = eInvoiceItem.Unit, Value = eInvoiceItem.Quantity },
                LineExtensionAmount = new Invoice.LineExtensionAmountType() { currencyID = currency.CurrencyCode, Value = eInvoiceItem.TotalPrice },
                TaxTotal = new Invoice.TaxTotalType()
                {
                    TaxAmount = new Invoice.TaxAmountType() { currencyID = currency.CurrencyCode, Value = eInvoiceItem.TaxPrice },
                    TaxSubtotal = new Invoice.TaxSubtotalType[] { new Invoice.TaxSubtotalType()
                    {
                        // The taxable amount is the line total, while TaxAmount is the line's
                        // TaxPrice. For example, quantity 2 at unit price 10 gives a taxable
                        // amount of 20, matching the line total.
                        TaxableAmount = new Invoice.TaxableAmountType()
                        {
                            Value = eInvoiceItem.TotalPrice,
                            currencyID = currency.CurrencyCode
                        },
                        TaxAmount = new Invoice.TaxAmountType()
                        {
                            Value = eInvoiceItem.TaxPrice,
                            currencyID = currency.CurrencyCode
                        },
                        Percent=new Invoice.PercentType1() {Value=eInvoiceItem.TaxRate },
                        TaxCategory=new Invoice.TaxCategoryType() {
                            TaxScheme=new Invoice.TaxSchemeType() {
                                Name=new Invoice.NameType1() { Value=eInvoiceItem.TaxType },
                                TaxTypeCode=new Invoice.TaxTypeCodeType() {Value="0015" } } } // TAXTYPECODE 0015 YERLİ,0016 İTHAL
                    } }
                },
                Item = new Invoice.ItemType()
                {
                    Name = new Invoice.NameType1()
                    {
                        Value = eInvoiceItem.ItemName
                    }
                },
                Price = new Invoice.PriceType()
                {
                    PriceAmount = new Invoice.PriceAmountType() { currencyID = currency.CurrencyCode, Value = eInvoiceItem.UnitPrice }
                }
            }; 
            // The line-level allowance is always added, even when its rate and amount are zero, so
            // every line has at least one AllowanceCharge entry, labelled "Satır".
            var discountList = new List<Invoice.AllowanceChargeType>();
            discountList.Add(CreateAllowanceChargeType(eInvoiceItem.DiscountRate, eInvoiceItem.DiscountPrice, currency.CurrencyCode, "Satır"));
            
            // The share of the invoice-wide discount is added as a second entry, labelled "Genel",
            // only when its amount is non-zero. A line therefore carries either one allowance or
            // two, always with the line discount first.
            if (eInvoiceItem.DiscountAmountForGeneral != 0)
            {
                discountList.Add(CreateAllowanceChargeType(eInvoiceItem.DiscountRateForGeneral, eInvoiceItem.DiscountAmountForGeneral, currency.CurrencyCode, "Genel"));
            }

            invoiceLine.AllowanceCharge = discountList.ToArray();


            return invoiceLine;
        }

        /// <summary>
        /// SGK ya gönderilen order reference alanına eklenecek configuration den alınan eczanenin ismini taşıyan alan
        /// </summary>
        private static Invoice.DocumentReferenceType CreateSGKMukellefAdi(EInvoice eFatura , string DocumentReferenceTypeId)
        {
            // Builds a reference coded MUKELLEF_ADI. The caller-supplied ID and the invoice date
            // come from the arguments, and the value travels in DocumentType (taken from
            // eFatura.MukellefAdi), with a fixed description.
            return new Invoice.DocumentReferenceType()
            {
                ID = new Invoice.IDType() { Value = DocumentReferenceTypeId },
                IssueDate = new Invoice.IssueDateType() { Value = eFatura.InvoinceDate },
                DocumentTypeCode = new Invoice.DocumentTypeCodeType() { Value = "MUKELLEF_ADI" },
                DocumentType = new Invoice.DocumentTypeType() { Value = eFatura.MukellefAdi },
                DocumentDescription = new Invoice.DocumentDescriptionType[] { new Invoice.DocumentDescriptionType() { Value= "Eczane Adı" } }
            };

        }
        /// <summary>
        /// SGK ya gönderilen order reference alanına eklenecek gönderim şekilli alanı
        /// </summary>
        private static Invoice.DocumentReferenceType CreateGonderimSekli(EInvoice eFatura, string documentReferenceTypeId)
        {
            // Builds a reference coded GONDERIM_SEKLI whose DocumentType holds the string form of
            // eFatura.GonderimTuru. It has no description, unlike the MUKELLEF_ references.
            return new Invoice.DocumentReferenceType()
            {
                ID = new Invoice.IDType() { Value = documentReferenceTypeId },
                IssueDate = new Invoice.IssueDateType() { Value = eFatura.InvoinceDate },
                DocumentTypeCode = new Invoice.DocumentTypeCodeType() { Value = "GONDERIM_SEKLI" },
                DocumentType = new Invoice.DocumentTypeType() { Value = eFatura.GonderimTuru.ToString() },
            };
        }
        /// <summary>
        /// Gönderim şekillerinin Turkcell de farklı bir fromat ile gönderilmesi gerektiği için aşağıdaki generate sınıfanı eklendi.
        /// </summary>
        private static List<Invoice.DocumentReferenceType> CreateGonderimSekliTurkcell(EInvoice eFatura, string documentReferenceTypeId)
        {
            // Returns three references in a fixed order. The first uses the caller's ID with
            // DocumentType "XSLT" and no type code. The second has the fixed ID "IsInternetSale"
            // with the literal value "false". The third has the fixed ID "SendType" and carries
            // the GONDERIM_SEKLI code with the string form of GonderimTuru.
            return new List<Invoice.DocumentReferenceType>()
            {
            new Invoice.DocumentReferenceType()
            {
                ID = new Invoice.IDType() { Value = documentReferenceTypeId },
                IssueDate = new Invoice.IssueDateType() { Value = eFatura.InvoinceDate },
                DocumentType=new Invoice.DocumentTypeType(){ Value="XSLT" }
            },
             new Invoice.DocumentReferenceType(){
                ID = new Invoice.IDType() { Value = "IsInternetSale" },
                IssueDate = new Invoice.IssueDateType() { Value = eFatura.InvoinceDate },
                DocumentType=new Invoice.DocumentTypeType(){ Value= "false" },
            },
            new Invoice.DocumentReferenceType()
            {
                ID = new Invoice.IDType() { Value = "SendType" },
                IssueDate = new Invoice.IssueDateType() { Value = eFatura.InvoinceDate },
                DocumentTypeCode=new Invoice.DocumentTypeCodeType(){ Value="GONDERIM_SEKLI" },
                DocumentType = new Invoice.DocumentTypeType() { Value = eFatura.GonderimTuru.ToString() },
            }
             };

        }

        /// <summary>
        /// SGK ya gönderilen order reference alanına eklenecek configuration den alınan eczanenin sicil numarasını taşıyan alan
        /// </summary>
        private static Invoice.DocumentReferenceType CreateSGKMukellefKodu(EInvoice eFatura, string DocumentReferenceTypeId)
        {
            // Mirrors the MUKELLEF_ADI builder, but uses the code MUKELLEF_KODU, takes its value
            // from eFatura.MukellefKodu, and has its own fixed description.
            return new Invoice.DocumentReferenceType()
            {
                ID = new Invoice.IDType() { Value = DocumentReferenceTypeId },
                IssueDate = new Invoice.IssueDateType() { Value = eFatura.InvoinceDate },
                DocumentTypeCode = new Invoice.DocumentTypeCodeType() { Value = "MUKELLEF_KODU" },
                DocumentType = new Invoice.DocumentTypeType() { Value = eFatura.MukellefKodu},
                DocumentDescription= new Invoice.DocumentDescriptionType[] { new Invoice.DocumentDescriptionType() {Value="Eczane Sicil Numarası" } }
            };

        }

    }
}
