/*
 * Holds one invoice's data in memory and turns it into a UBL invoice XML string. Callers add lines
 * through AddEInvoiceItem or AddEInvoiceItemWithTaxInclusive, which fill Items, and add free-text
 * notes to Notes. They then call a SetTotalPrices overload, which reads Items and stores the
 * result in TotalPrice. ToEInvoiceXML, or CreateRalsarelTblEfaturaModel, which calls it, then maps
 * these properties onto an Invoice.InvoiceType object graph and serializes it with XmlSerializer.
 * Items, Currency, CustomerInfo and TotalPrice must all be set before the XML is built, because
 * the builder reads them without null checks.
 */
using System;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Entegration.EFaturaEntegrasyon.Models;
using RALSAREL.Common.StaticData.Ayarlar;
using System.Xml.Serialization;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using RALSAREL.Entegration.EFaturaTurkcell;
using RALSAREL.Common.Helpers;
using RALSAREL.Entegration.EFaturaEntegrasyon.Constant;
using System.Text;
using System.Text.RegularExpressions;
using Invoice = RALSAREL.Entegration.EfaturaEDM.Invoice;

namespace RALSAREL.Entegration.EFaturaEntegrasyon
{
    //BELGE MODEL CLASS'I
    public partial class EInvoice
    {

        #region Properties
        /// <summary>
        /// Genel Notlar
        /// </summary>
        public List<string> Notes { get; set; } = new List<string>();

        /// <summary>
        /// e-Belge Profil Türü
        /// </summary>
        public EInvoiceProfileCode ProfileID { get; set; }

        /// <summary>
        /// e-Belge Fatura Tipi
        /// </summary>
        public EInvoiceTypeCode InvoiceTypeCode { get; set; }

        /// <summary>
        /// Masraf Merkezi
        /// </summary>
        public string AccountingCost { get; set; }

        /// <summary>
        /// Fatura Numarası
        /// </summary>
        public string DocumentID { get; set; }

        /// <summary>
        /// Fatura UUİD
        /// </summary>
        public string UUID { get; set; }

        /// <summary>
        /// Müşteri Bilgilerini içeren Class
        /// </summary>
        public EInvoiceCustomerInfo CustomerInfo { get; set; }

        /// <summary>
        /// Vergi Türü
        /// </summary>
        public string TaxType { get; set; }

        /// <summary>
        /// Faturanın Toplam Tutarları
        /// </summary>
        public EInvoiceTotalPrice TotalPrice { get; set; }

        /// <summary>
        /// Fatura Kesim Tarihi
        /// </summary>
        public DateTime PeriodStartDate { get; set; }
        /// <summary>
        /// Faturanın Kesildiği Dönemin Bitiş Tarihi
        /// </summary>
        public DateTime PeriodEndDate { get; set; }

        /// <summary>
        /// Fatura Kesilme Tarihi
        /// </summary>
        public DateTime InvoinceDate { get; set; }

        /// <summary>
        /// Fatura Kesim Saati
        /// </summary>
        public DateTime InvoinceTime { get; set; }

        /// <summary>
        /// Sgk Dosya No
        /// </summary>
        public string FileNo { get; set; }

        /// <summary>
        /// Sgk Mükellef Kodu
        /// </summary>
        public string MukellefKodu { get; set; }

        /// <summary>
        /// Sgk Mükellef Adı
        /// </summary>
        public string MukellefAdi { get; set; }

        /// <summary>
        /// Para Birimi
        /// </summary>
        public EInvoiceCurrency Currency { get; set; }

        /// <summary>
        /// Faturada Yer Alan Kalemler
        /// </summary>
        public List<EInvoiceItem> Items { get; set; }

        /// <summary>
        /// Fatura Kalemlerindeki KDV' lerin Toplamı
        /// </summary>
        public List<EInvoiceItemTaxPrice> ItemTaxPrice { get; set; }

        /// <summary>
        /// Fatura Bedelinin Ödendiği Hesap Kodu
        /// </summary>
        public string PayeeFinancialAccountId { get; set; }
        /// <summary>
        /// Fatura Ödeme Tipi
        /// </summary>
        public string PaymentMeansCode { get; set; }
        /// <summary>
        /// Fatura Ödeme Kanalı
        /// </summary>
        public string PaymentChannelCode { get; set; }

        /// <summary>
        /// Fatura Altı İskonto Oranı
        /// </summary>
        public decimal InvoiceAllowanceRate { get; set; }

        /// <summary>
        /// Fatura Altı İskonto Tutarı
        /// </summary>
        public decimal InvoiceAllowanceAmount { get; set; }

        /// <summary>
        /// İade Faturaları ile çalışırken gönderilir
        /// </summary>
        public List<EInvoiceIade> EInvoiceIades { get; set; }
        #endregion


        #region Constructor
        /// <summary>
        /// E-Fatura Constructor
        /// </summary>
        /// <param name="profileID">Fatura Profil ID</param>
        public EInvoice(EInvoiceProfileCode profileID)
        {
            // Only the profile is set here. Items stays null until the first AddEInvoiceItem call
            // creates the list, so XML built before any item is added fails on Items.Count.
            ProfileID = profileID;
        }

        /// <summary>
        /// E-Fatura Default Constructor
        /// </summary>
        public EInvoice()
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Eğer parametre 0 dan büyükse faturaya Not ekler
        /// </summary>
        /// <param name="note">Not bilgisi. {0} formatında parametre bilgisi bu formatta yazılmalı</param>
        /// <param name="parameter">Notun alacağı parametre</param>
        public void AddNoteIfExists(string note, decimal parameter)
        {
            // Zero and negative values add no note. Formatting uses the current culture, so for
            // example "Tutar: {0}" with 12.5 may produce "12.5" or "12,5".
            if (parameter > 0)
            {
                AddNote(string.Format(note, parameter));
            }
        }

        /// <summary>
        /// Eğer parametre boş veya boşluk değilse faturaya Not ekler
        /// </summary>
        /// <param name="note">Not bilgisi. {0} formatında parametre bilgisi bu formatta yazılmalı</param>
        /// <param name="parameter">Notun alacağı parametre</param>
        public void AddNoteIfExists(string note, string parameter)
        {
            // Null, empty and whitespace-only parameters add no note. Otherwise the parameter
            // replaces {0} in the note text.
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                AddNote(string.Format(note, parameter));
            }
        }

        /// <summary>
        /// Shared sink for both AddNoteIfExists overloads. Each accepted note becomes one Note
        /// element in the XML, in the order it was added.
        /// </summary>
        public void AddNote(string note)
        {
            // Blank notes are dropped, so the Notes list never holds empty entries. Duplicate
            // notes are kept.
            if (!string.IsNullOrWhiteSpace(note))
                Notes.Add(note);
        }

        /// <summary>
        /// e-Fatura'nın Arşivlik olup olmadıgını dondürür.
        /// </summary>
        /// <returns></returns>
        public Boolean isEArchive()
        {
            // An invoice counts as archive only when ProfileID is exactly EARSIVFATURA. Every
            // other profile counts as a regular e-invoice.
            return ProfileID.Equals(EInvoiceProfileCode.EARSIVFATURA);
        }

        /// <summary>
        /// EFatura'nın Turunu Dondurur
        /// Giden EFatura/Earsiv Fatura
        /// </summary>
        /// <returns></returns>
        public EFaturaTuru GetEFaturaTuru()
        {
            // Derived from isEArchive alone: EARSIV for the archive profile, EFATURA for anything
            // else. CreateRalsarelTblEfaturaModel stores this value as fatura_turu.
            if (!isEArchive())
                return EFaturaTuru.EFATURA;
            // Reached only for the EARSIVFATURA profile.
            return EFaturaTuru.EARSIV;
        }

        /// <summary>
        /// EFaturanın Gonderim Turunu Dondurur
        /// </summary>
        public EArsivGonderimTuru GonderimTuru { set; get; }

        /// <summary>
        /// E-Fatura Belge Tipi
        /// </summary>
        public string ToEInvoiceXML()
        {
            // Every call builds the document again, including a new GUID used as the relation code
            // inside the additional document references. Two calls on the same object therefore
            // give different XML.
            return CreateXmlByEInvoice(this);
        }

        /// <summary>
        /// Direction depends only on the customer's tax number. CustomerInfo and its VknTckn must
        /// be non-null, or the comparison throws.
        /// </summary>
        public EFaturaYonu GetDirection()
        {
            // When the customer's number equals the efatura_vkn setting in EczaneAyarlari, the
            // invoice is addressed to this party itself and is treated as incoming.
            if (this.CustomerInfo.VknTckn.Equals(EczaneAyarlari.Ayarlar.efatura_vkn))
            {
                // Incoming, because the configured number appears on the customer side.
                return EFaturaYonu.GELEN;
            }
            // Any other customer number makes the invoice outgoing.
            return EFaturaYonu.GIDEN;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Belge Tipine gore XML Olusturur
        /// </summary>
        /// <param name="eFatura">Fatura Belgesi</param>
        /// <returns>XML Dosyasini String Halinde Dondurur</returns>
        private string CreateXmlByEInvoice(EInvoice eFatura)
        {
            //MAIN CLASS => INVOICE TYPE 
            var invoice = new Invoice.InvoiceType();  // Yeni Model
            // The extension block comes from EFaturaEntegrator.Entegrator. The signature block set
            // later comes from the same object, keyed by the invoice UUID.
            invoice.UBLExtensions = EFaturaEntegrator.Entegrator.CreateUblExtensionType();
            // Fixed UBL version written into every document this method produces.
            invoice.UBLVersionID = new Invoice.UBLVersionIDType { Value = "2.1" };
            // Fixed customization identifier written into every document, whatever the profile.
            invoice.CustomizationID = new Invoice.CustomizationIDType { Value = "TR1.2" };
            // References to returned invoices are written only when the type is IADE and
            // EInvoiceIades is non-null. For every other type the BillingReference element is left
            // unset.
            if (eFatura.InvoiceTypeCode == EInvoiceTypeCode.IADE && eFatura.EInvoiceIades != null)
            {
                // One BillingReference slot per returned invoice. The array is sized from this
                // object's EInvoiceIades, while the loop reads from the eFatura argument; the two
                // are the same here because ToEInvoiceXML passes this.
                invoice.BillingReference = new Invoice.BillingReferenceType[EInvoiceIades.Count];
                // Each entry keeps its list position, so the references appear in the XML in the
                // same order as EInvoiceIades.
                for (int i = 0; i < eFatura.EInvoiceIades.Count; i++)
                {
                    // Only the invoice number and date vary per entry. The document type code and
                    // its description are the same fixed texts for every reference.
                    var obj = eFatura.EInvoiceIades[i];
                    invoice.BillingReference[i] = new Invoice.BillingReferenceType
                    {
                        InvoiceDocumentReference = new Invoice.DocumentReferenceType
                        {
                            ID = new Invoice.IDType
                            {
                                Value = obj.IadeInvoinceNo
                            },
                            IssueDate = new Invoice.IssueDateType
                            {
                                Value = obj.IadeInvoinceDate
                            },
                            DocumentTypeCode = new Invoice.DocumentTypeCodeType
                            {
                                Value = "İADE"
                            },
                            DocumentType = new Invoice.DocumentTypeType
                            {
                                Value = "İade Edilen Fatura"
                            }
                        }
                    };
                }
            }

            // The enum member name itself becomes the profile text, so renaming an
            // EInvoiceProfileCode member changes the XML value.
            invoice.ProfileID = new Invoice.ProfileIDType
            {
                Value = eFatura.ProfileID.ToString()
            };

            //Fatura Numarası
            invoice.ID = new Invoice.IDType
            {
                Value = eFatura.DocumentID
            };

            //Belge kopyalandi mi ?
            invoice.CopyIndicator = new Invoice.CopyIndicatorType
            {
                Value = false
            };

            //Fatura UUİD. Evrensel Benzersiz Tanımlayıcı
            invoice.UUID = new Invoice.UUIDType
            {
                Value = eFatura.UUID
            };

            //Fatura Tarihi
            invoice.IssueDate = new Invoice.IssueDateType
            {
                Value = eFatura.InvoinceDate
            };

            //Fatura Saati
            invoice.IssueTime = new Invoice.IssueTimeType
            {
                Value = eFatura.InvoinceTime
            };

            //Fatura Tipi KODU
            invoice.InvoiceTypeCode = new Invoice.InvoiceTypeCodeType
            {
                Value = eFatura.InvoiceTypeCode.ToString()
            };

            //Belge Para Birimi
            invoice.DocumentCurrencyCode = new Invoice.DocumentCurrencyCodeType
            {
                Value = eFatura.Currency.CurrencyCode
            };

            //Masraf merkezi
            if (eFatura.AccountingCost != null)
                invoice.AccountingCost = new Invoice.AccountingCostType
                {
                    Value = eFatura.AccountingCost
                };
            

            // One relation code is generated per build and passed to every additional reference
            // created below, so all of them carry the same value. It differs from the relationCode
            // stored by CreateRalsarelTblEfaturaModel.
            string iliskiKodu = Guid.NewGuid().ToString();
            // Collects the optional references in a fixed order: file number, then mukellef code,
            // then mukellef name, then the delivery-method reference(s).
            List<Invoice.DocumentReferenceType> additionalDocumentReferenceTypeList = new List<Invoice.DocumentReferenceType>();
            // Each of these three references is added only when its field is non-empty. An invoice
            // with none of them gets an empty AdditionalDocumentReference array, not null.
            if (!string.IsNullOrEmpty(eFatura.FileNo))
            {
                // Receives the invoice and the shared relation code built above.
                var additionalDocumentReferenceType = CreateSGKDosyaNo(eFatura, iliskiKodu);
                additionalDocumentReferenceTypeList.Add(additionalDocumentReferenceType);
            }
            // Same rule as FileNo: null or empty skips the reference.
            if (!string.IsNullOrEmpty(eFatura.MukellefKodu))
            {
                // Receives the same relation code as the other references.
                var additionalDocumentReferenceType = CreateSGKMukellefKodu(eFatura, iliskiKodu);
                additionalDocumentReferenceTypeList.Add(additionalDocumentReferenceType);
            }
            // Same rule as FileNo: null or empty skips the reference.
            if (!string.IsNullOrEmpty(eFatura.MukellefAdi))
            {
                // Receives the same relation code as the other references.
                var additionalDocumentReferenceType = CreateSGKMukellefAdi(eFatura, iliskiKodu);
                additionalDocumentReferenceTypeList.Add(additionalDocumentReferenceType);
            }
            // Delivery-method references are written only for the archive profile. Regular
            // e-invoices get none.
            if (eFatura.ProfileID == EInvoiceProfileCode.EARSIVFATURA)
            {
                // The provider type comes from the efatura_firma setting. For the type matched
                // here, a list of references is added; for every other provider, a single
                // reference is added.
                if (EczaneAyarlari.Ayarlar.efatura_firma.Equals(RALSAREL.Common.StaticData.Tipler.EFaturaTurkcell))
                {
                    // Returns several references, all added at once with AddRange.
                    var turkcellDocumentReferenceTypeList = CreateGonderimSekliTurkcell(eFatura, iliskiKodu);
                    additionalDocumentReferenceTypeList.AddRange(turkcellDocumentReferenceTypeList); //TURKCELL EFATURA EKSTRA EKLENDİ
                }
                else
                {
                    // Single delivery-method reference, used for every provider other than the one
                    // matched above.
                    var additionalDocumentReferenceType = CreateGonderimSekli(eFatura, iliskiKodu);
                    additionalDocumentReferenceTypeList.Add(additionalDocumentReferenceType);
                }
            }
            // Converted to an array only after every optional reference has been collected, so
            // their order follows the checks above.
            invoice.AdditionalDocumentReference = additionalDocumentReferenceTypeList.ToArray();

            //DÖVİZ KURU
            if (!"TRY".Equals(eFatura.Currency.CurrencyCode))
            {
                // Reached only when the currency code differs from "TRY". Pricing and payment
                // currency are both set to the document currency.
                invoice.PricingCurrencyCode = new Invoice.PricingCurrencyCodeType()
                {
                    Value = eFatura.Currency.CurrencyCode
                };
                // Same code as the pricing currency. Both are written only for non-TRY invoices.
                invoice.PaymentCurrencyCode = new Invoice.PaymentCurrencyCodeType()
                {
                    Value = eFatura.Currency.CurrencyCode
                };
                // Source, target, rate and date all come from Currency. For example, with
                // SourceCurrencyCode "USD", TargetCurrencyCode "TRY" and CalculationRate 30, each
                // amount in the document corresponds to 30 times that amount in the target
                // currency.
                invoice.PricingExchangeRate = new Invoice.ExchangeRateType()
                {
                    SourceCurrencyCode = new Invoice.SourceCurrencyCodeType()
                    {
                        Value = eFatura.Currency.SourceCurrencyCode
                    },
                    TargetCurrencyCode = new Invoice.TargetCurrencyCodeType()
                    {
                        Value = eFatura.Currency.TargetCurrencyCode
                    },
                    CalculationRate = new Invoice.CalculationRateType()
                    {
                        Value = eFatura.Currency.CalculationRate
                    },
                    Date = new Invoice.DateType1
                    {
                        Value = eFatura.Currency.Date
                    }
                };
                // Identical values to the pricing rate, built as a separate object so the two
                // elements do not share one instance.
                invoice.PaymentExchangeRate = new Invoice.ExchangeRateType()
                {
                    SourceCurrencyCode = new Invoice.SourceCurrencyCodeType()
                    {
                        Value = eFatura.Currency.SourceCurrencyCode
                    },
                    TargetCurrencyCode = new Invoice.TargetCurrencyCodeType()
                    {
                        Value = eFatura.Currency.TargetCurrencyCode
                    },
                    CalculationRate = new Invoice.CalculationRateType()
                    {
                        Value = eFatura.Currency.CalculationRate
                    },
                    Date = new Invoice.DateType1
                    {
                        Value = eFatura.Currency.Date
                    }
                };
                // A third copy of the same exchange rate values. All three rates always agree
                // because they read the same Currency fields.
                invoice.PaymentAlternativeExchangeRate = new Invoice.ExchangeRateType()
                {
                    SourceCurrencyCode = new Invoice.SourceCurrencyCodeType()
                    {
                        Value = eFatura.Currency.SourceCurrencyCode
                    },
                    TargetCurrencyCode = new Invoice.TargetCurrencyCodeType()
                    {
                        Value = eFatura.Currency.TargetCurrencyCode
                    },
                    CalculationRate = new Invoice.CalculationRateType()
                    {
                        Value = eFatura.Currency.CalculationRate
                    },
                    Date = new Invoice.DateType1
                    {
                        Value = eFatura.Currency.Date
                    }
                };
            }

            //FATURA KALEM SAYISI
            invoice.LineCountNumeric = new Invoice.LineCountNumericType
            {
                Value = eFatura.Items.Count
            };

            // Ekstra notlar eklenir
            invoice.Note = new Invoice.NoteType[eFatura.Notes.Count];
            // One Note element per entry of Notes, in insertion order. The InvoicePeriod block
            // after this loop is written only when PeriodStartDate differs from DateTime.MinValue,
            // meaning it was set; PeriodEndDate is then written as it stands.
            for (int i = 0; i < eFatura.Notes.Count; i++)
            {
                // Notes are copied one to one, with no further formatting or filtering; blank
                // notes were already rejected by AddNote.
                invoice.Note[i] = new Invoice.NoteType
                {
                    Value = eFatura.Notes[i]
                };
            }

            //ONLY SS 04 VE SS 08 PROFILE ICIN GECERLI
            if (!DateTime.MinValue.Equals(eFatura.PeriodStartDate))
                invoice.InvoicePeriod = new Invoice.PeriodType
                {
                    StartDate = new Invoice.StartDateType
                    {
                        Value = eFatura.PeriodStartDate
                    },
                    EndDate = new Invoice.EndDateType
                    {
                        Value = eFatura.PeriodEndDate
                    }
                };

            //ENTEGRATOR HAZIRLIYOR
            invoice.Signature = EFaturaEntegrator.Entegrator.CreateEntegratorSignature(eFatura.UUID);

            //GÖNDERİCİ BİLGİLERİ EKLENİR
            invoice.AccountingSupplierParty = CreateSenderInformation();

            //PAYMENT MEANS BLOCK
            invoice.PaymentMeans = CreatePaymentMeans(eFatura.PayeeFinancialAccountId, eFatura.PaymentMeansCode, eFatura.PaymentChannelCode);

            //ALICI BİLGİLERİ EKLENİR
            invoice.AccountingCustomerParty = getCustomerInformation(eFatura.CustomerInfo);

            //EXPORT İÇİN KULLANILIR
            if (eFatura.PayeeFinancialAccountId != null)
            {
                // Uses the same condition as CreatePaymentMeans: a non-null
                // PayeeFinancialAccountId produces both the payment block and a buyer party. A
                // null one leaves both out.
                invoice.BuyerCustomerParty = CreateBuyerCustomerParty(eFatura.CustomerInfo);
            }

            //TaxTotal
            invoice.TaxTotal = new Invoice.TaxTotalType[]{
                    new Invoice.TaxTotalType{
                        // The total tax comes from TotalPrice, which a SetTotalPrices overload
                        // must have filled. The per-rate breakdown is computed separately by
                        // CreateTaxSubTotal, so the two figures agree only if the item tax values
                        // and totals were computed consistently.
                        TaxAmount=new Invoice.TaxAmountType{
                            Value=eFatura.TotalPrice.TotalTaxAmout
                            ,currencyID= eFatura.Currency.CurrencyCode
                        },
                        TaxSubtotal=CreateTaxSubTotal(eFatura).ToArray()
                    }
                  };

            //TOPLAM HESAPLAMALAR
            invoice.LegalMonetaryTotal = new Invoice.MonetaryTotalType()
            {
                LineExtensionAmount = new Invoice.LineExtensionAmountType
                {
                    Value = eFatura.TotalPrice.TotalLineExtensionAmount,
                    currencyID = eFatura.Currency.CurrencyCode
                },
                AllowanceTotalAmount = new Invoice.AllowanceTotalAmountType
                {
                    Value = eFatura.TotalPrice.TotalAllowanceTotalAmount,
                    currencyID = eFatura.Currency.CurrencyCode
                },
                TaxExclusiveAmount = new Invoice.TaxExclusiveAmountType
                {
                    Value = eFatura.TotalPrice.TotalTaxExclusiveAmount,
                    currencyID = eFatura.Currency.CurrencyCode
                },
                TaxInclusiveAmount = new Invoice.TaxInclusiveAmountType
                {
                    Value = eFatura.TotalPrice.TotalPayableAmount,
                    currencyID = eFatura.Currency.CurrencyCode
                },
                PayableAmount = new Invoice.PayableAmountType
                {
                    Value = eFatura.TotalPrice.TotalPayableAmount,
                    currencyID = eFatura.Currency.CurrencyCode
                },
            };

            //FATURA ALTI İSKONTOSU
            invoice.AllowanceCharge = new Invoice.AllowanceChargeType[1];
            // Exactly one document-level allowance is always written, even when its rate and
            // amount are zero. A negative InvoiceAllowanceAmount turns it into a charge inside
            // CreateAllowanceChargeType.
            invoice.AllowanceCharge[0] = CreateAllowanceChargeType(eFatura.InvoiceAllowanceRate, eFatura.InvoiceAllowanceAmount, eFatura.Currency.CurrencyCode, "Fatura Altı İskonto");

            // KALEMLERİN EKLENMESİ
            invoice.InvoiceLine = new Invoice.InvoiceLineType[eFatura.Items.Count];
            for (int i = 0; i < eFatura.Items.Count; i++)
            {
                // The zero-based index is passed along with each item and the shared currency, so
                // line order in the XML follows insertion order in Items.
                invoice.InvoiceLine[i] = CreateInvoiceLineType(eFatura.Items[i], eFatura.Currency, i);
            }

            // Serializes the finished object graph. Nothing is validated against a schema here.
            return GenerateXML(invoice);
        }

        /// <summary>
        /// EFatura Tablosuna Kayıt Atılacak Model
        /// </summary>
        /// <param name="invoiceState"></param>
        /// <param name="relationCode"></param>
        /// <returns></returns>
        public ralsarel_tbl_efatura_entegration CreateRalsarelTblEfaturaModel(EInvoiceStatusEnum invoiceState, string relationCode = "")
        {
            // Builds the XML anew through ToEInvoiceXML. The stored XML therefore carries a
            // relation GUID that differs from any earlier call, while relation_code stores the
            // caller's argument, which defaults to an empty string.
            return new ralsarel_tbl_efatura_entegration
            {
                fatura_no = DocumentID,
                fatura_xml = ToEInvoiceXML(),
                islem_tarihi = DateTime.Now,
                relation_code = relationCode,
                fatura_durum = (int)invoiceState,
                fatura_turu = (int)GetEFaturaTuru(),
            };
        }

        /// <summary>
        /// Ödeme Bilgilerini Hazırlar
        /// </summary>
        /// <param name="payeeFinancialAccountId"></param>
        /// <param name="paymentMeansCode"></param>
        /// <param name="paymentChannelCode"></param>
        /// <returns></returns>
        private static Invoice.PaymentMeansType[] CreatePaymentMeans(string payeeFinancialAccountId, string paymentMeansCode, string paymentChannelCode)
        {
            // Payment information exists only when an account id is given. Code and channel are
            // copied as they are, even if they are null.
            if (payeeFinancialAccountId != null)
            {
                // A one-element array. The account currency is always "TRY", whatever the document
                // currency.
                return new Invoice.PaymentMeansType[]
                {
                    new Invoice.PaymentMeansType
                    {
                        // paymentMeansCode and paymentChannelCode go into the XML without any
                        // check.
                        PaymentMeansCode = new Invoice.PaymentMeansCodeType
                        {
                            Value = paymentMeansCode
                        },
                        PaymentChannelCode = new Invoice.PaymentChannelCodeType
                        {
                            Value = paymentChannelCode
                        },
                        PayeeFinancialAccount = new Invoice.FinancialAccountType
                        {
                            ID = new Invoice.IDType
                            {
                                Value = payeeFinancialAccountId
                            },
                            CurrencyCode = new Invoice.CurrencyCodeType
                            {
                                Value = "TRY"
                            }
                        }
                    }
                };
            }
            // A null result leaves the PaymentMeans element unset, so XmlSerializer does not write
            // it.
            return null;
        }

        /// <summary>
        /// Vergi Tablosunu Oluşturur
        /// </summary>
        /// <param name="eFatura"></param>
        /// <returns></returns>
        private static List<Invoice.TaxSubtotalType> CreateTaxSubTotal(EInvoice eFatura)
        {
            // Builds one tax subtotal per tax rate. Which of two modes is used depends on whether
            // ItemTaxPrice is supplied.
            List<Invoice.TaxSubtotalType> taxSubtotal = new List<Invoice.TaxSubtotalType>();
            // Mode one: the caller-given ItemTaxPrice entries decide the tax amount for each rate,
            // and Items supplies the taxable base.
            if (eFatura.ItemTaxPrice != null)
            {
                // Entries are processed in list order. Two entries with the same rate would each
                // produce their own subtotal with the same base.
                foreach (var item in eFatura.ItemTaxPrice)
                {
                    // Matching is exact equality on TaxRate. For example, an entry for 18 collects
                    // every item whose TaxRate is 18.
                    var taxItems = eFatura.Items.Where(t => t.TaxRate == item.TaxRate).ToList();
                    // An entry with no matching item is skipped, so its tax amount never reaches
                    // the XML.
                    if (taxItems != null && taxItems.Count > 0)
                    {
                        // The base is the sum of TotalPrice over the matching items, and the tax
                        // is the entry's TaxPrice. Percent and scheme name come from the first
                        // matching item.
                        var newTaxSubTotal = new Invoice.TaxSubtotalType
                        {
                            TaxableAmount = new Invoice.TaxableAmountType
                            {
                                Value = taxItems.Sum(x => x.TotalPrice),
                                currencyID = eFatura.Currency.CurrencyCode
                            },
                            TaxAmount = new Invoice.TaxAmountType()
                            {
                                Value = item.TaxPrice,
                                currencyID = eFatura.Currency.CurrencyCode
                            },
                            Percent = new Invoice.PercentType1()
                            {
                                Value = taxItems.First().TaxRate
                            },
                            TaxCategory = new Invoice.TaxCategoryType
                            {
                                TaxScheme = new Invoice.TaxSchemeType
                                {
                                    Name = new Invoice.NameType1
                                    {
                                        Value = taxItems.First().TaxType
                                    },
                                    TaxTypeCode = new Invoice.TaxTypeCodeType
                                    {
                                        Value = "0015"
                                    }
                                }
                            }
                        };
                        // Added in the order of the ItemTaxPrice entries.
                        taxSubtotal.Add(newTaxSubTotal);
                    }
                }
            }
            else
            {
                // Mode two: subtotals are built from Items alone, grouped by rate in order of
                // first appearance. For example, items (18, 100, 18), (8, 50, 4) and (18, 20, 3.6)
                // give 18 with 120 and 21.6, then 8 with 50 and 4.
                foreach (var item in eFatura.Items)
                {
                    // Looks for a subtotal already created for this item's rate.
                    var vat = taxSubtotal.FirstOrDefault(x => x.Percent.Value == item.TaxRate);
                    // The first item with a given rate creates the subtotal, and its TaxType
                    // becomes the scheme name for that rate.
                    if (vat == null)
                    {
                        // Starts the subtotal with this one item's TotalPrice and TaxPrice.
                        var newTaxSubTotal = new Invoice.TaxSubtotalType
                        {
                            TaxableAmount = new Invoice.TaxableAmountType
                            {
                                Value = item.TotalPrice,
                                currencyID = eFatura.Currency.CurrencyCode
                            },
                            TaxAmount = new Invoice.TaxAmountType()
                            {
                                Value = item.TaxPrice,
                                currencyID = eFatura.Currency.CurrencyCode
                            },
                            Percent = new Invoice.PercentType1()
                            {
                                Value = item.TaxRate
                            },
                            TaxCategory = new Invoice.TaxCategoryType
                            {
                                TaxScheme = new Invoice.TaxSchemeType
                                {
                                    Name = new Invoice.NameType1
                                    {
                                        Value = item.TaxType
                                    },
                                    TaxTypeCode = new Invoice.TaxTypeCodeType
                                    {
                                        Value = "0015"
                                    }
                                }
                            }
                        };
                        // Stored in the list so that later items with the same rate add into it.
                        taxSubtotal.Add(newTaxSubTotal);
                    }
                    else
                    {
                        // Later items with the same rate add their TotalPrice and TaxPrice into
                        // the existing subtotal. Their TaxType is not checked against the first
                        // one.
                        vat.TaxableAmount.Value += item.TotalPrice;
                        // The tax amounts are summed as given, without rounding.
                        vat.TaxAmount.Value += item.TaxPrice;
                    }
                }
            }
            // An empty Items list, with ItemTaxPrice null, gives an empty list, which becomes an
            // empty TaxSubtotal array.
            return taxSubtotal;
        }

        /// <summary>
        /// Toplam Tutarları Hesaplar
        /// </summary>
        public void SetTotalPrices()
        {
            // Each item's LineExtensionAmount is rounded to 2 places through RoundHelper before
            // summing, so per-line rounding differences add up. For example, 100.004 and 50 give
            // 150.00.
            decimal totalLineExtensionAmount = Items.Sum(x => RoundHelper.RoundToDecimal(x.LineExtensionAmount, 2));
            // Line discounts and the general-discount share are added per item, rounded, then
            // summed. The sign is kept at this point.
            decimal totalAllowanceTotalAmount = Items.Sum(x => RoundHelper.RoundToDecimal(x.DiscountPrice + x.DiscountAmountForGeneral, 2));
            // Item taxes are summed first and rounded once, unlike the per-item rounding above.
            decimal totalTaxAmount = RoundHelper.RoundToDecimal(Items.Sum(x => x.TaxPrice), 2);
            TotalPrice = new EInvoiceTotalPrice
            {
                TotalLineExtensionAmount = totalLineExtensionAmount,
                TotalAllowanceTotalAmount = RoundHelper.RoundToDecimal(totalAllowanceTotalAmount < 0 ? totalAllowanceTotalAmount * -1 : totalAllowanceTotalAmount, 2),
                TotalTaxAmout = RoundHelper.RoundToDecimal(totalTaxAmount, 2),
                TotalTaxInclusiveAmount = totalLineExtensionAmount + totalTaxAmount - RoundHelper.RoundToDecimal(totalAllowanceTotalAmount, 2),
                TotalTaxExclusiveAmount = totalLineExtensionAmount - RoundHelper.RoundToDecimal(totalAllowanceTotalAmount, 2),
                TotalPayableAmount = totalLineExtensionAmount + totalTaxAmount - RoundHelper.RoundToDecimal(totalAllowanceTotalAmount, 2)
            };

            // Runs after TotalPrice has been assigned, so a rejected invoice still keeps the zero
            // totals on the object.
            if (TotalPrice.TotalPayableAmount == 0)
            {
                // A payable total of exactly zero stops invoice creation. Negative totals pass
                // this check.
                throw new EInvoiceException("Toplam Tutar 0 TL olduğu için E-Fatura/E-Arşiv kesilemez.");
            }
        }

        /// <summary>
        /// Toplam Tutarları Hesaplar
        /// </summary>
        public void SetTotalPrices(decimal totalPayableAmount, decimal totalAllowanceTotalAmount = 0, bool calculateTaxWithItems = true, decimal toplamKDV = 0)
        {
            // Line total is computed the same way as in the parameterless overload, but the
            // payable total is taken from the caller rather than derived.
            decimal totalLineExtensionAmount = Items.Sum(x => RoundHelper.RoundToDecimal(x.LineExtensionAmount, 2));
            // With calculateTaxWithItems true, item taxes are summed; otherwise toplamKDV is used
            // as given. Either way the result is rounded only once, when it is stored.
            decimal totalTaxAmount = calculateTaxWithItems ? Items.Sum(x => x.TaxPrice) : toplamKDV;
            // TotalTaxInclusiveAmount and TotalPayableAmount are both the caller's amount rounded
            // to 2 places. TotalTaxExclusiveAmount is still lines minus the signed allowance. No
            // zero check is made here.
            TotalPrice = new EInvoiceTotalPrice
            {
                TotalLineExtensionAmount = totalLineExtensionAmount,
                TotalAllowanceTotalAmount = RoundHelper.RoundToDecimal(totalAllowanceTotalAmount < 0 ? totalAllowanceTotalAmount * -1 : totalAllowanceTotalAmount, 2),

                TotalTaxInclusiveAmount = RoundHelper.RoundToDecimal(totalPayableAmount, 2),
                TotalTaxExclusiveAmount = totalLineExtensionAmount - RoundHelper.RoundToDecimal(totalAllowanceTotalAmount, 2),
                TotalTaxAmout = RoundHelper.RoundToDecimal(totalTaxAmount, 2),
                TotalPayableAmount = RoundHelper.RoundToDecimal(totalPayableAmount, 2)
            };
            // Writes a debug line after the totals are stored.
            log.Debug("[SetTotalPrices] - E-Fatura toplam tutar hesaplamaları yapıldı.");
        }

        /// <summary>
        /// KDV Dahil fatura kalemi eklemek için kullanılır.
        /// </summary>
        /// <param name="itemName">Kaleme ait satır açıklaması</param>
        /// <param name="unitCode">Hangi ölçü birimi olduğu parametresi</param>
        /// <param name="kdvliTutar">Kalemin KDV dahil toplam tutarı</param>
        /// <param name="kdvOran">Kalemin KDV oranı</param>
        /// <param name="miktar">Kalemin miktarı</param>
        /// <param name="iskontoOran">Kalem üzerinde varsa iskonto oranı</param>
        /// <param name="kalemeGenelIskontoOran">Kalem üzerinde varsa genel iskonto oranı</param>
        public void AddEInvoiceItemWithTaxInclusive(string itemName, string unitCode, decimal kdvliTutar, decimal kdvOran, int miktar, decimal iskontoOran = 0, decimal kalemeGenelIskontoOran = 0)
        {
            // Unit gross price. A miktar of zero makes this decimal division throw
            // DivideByZeroException.
            decimal oncekitutar = kdvliTutar / miktar;
            // Unit net price: the gross unit price is rounded to 2 places, then divided by 1 +
            // rate/100. For example, 118 for 2 units at 18 gives 59, then 50.
            decimal kdvsizTutar = RoundHelper.RoundToDecimal(oncekitutar, 2) / (1 + kdvOran / 100);
            // Discount on the whole quantity. Continuing the example with iskontoOran 10: Round(50
            // × 2 × 10) / 100 = 10.
            decimal iskontoTutar = RoundHelper.RoundToDecimal(kdvsizTutar * miktar * iskontoOran, 2) / 100;
            // Net amount after the line discount: 50 × 2 − 10 = 90 in the example.
            decimal iskOncesi = kdvsizTutar * miktar - iskontoTutar;
            // General-discount share applied to the already discounted amount. It is 0 when
            // kalemeGenelIskontoOran is 0.
            decimal kalemeGenelIskontoTutar = RoundHelper.RoundToDecimal((iskOncesi * kalemeGenelIskontoOran), 2) / 100;
            // Tax on the amount after both discounts, rounded to 2 places: Round(90 × 0.18) =
            // 16.20 in the example.
            decimal kdvTutar = RoundHelper.RoundToDecimal((RoundHelper.RoundToDecimal(iskOncesi - kalemeGenelIskontoTutar, 2)) * (kdvOran / 100), 2);
            // Passes the unit net price, rate as an integer, tax, quantity and discount amounts,
            // with the fixed "C62" unit code and both rates converted from percent to fraction;
            // for example, 10 becomes 0.1. decimal.ToInt32 truncates a rate such as 8.5 to 8.
            AddEInvoiceItem(itemName, "C62", kdvsizTutar, decimal.ToInt32(kdvOran), kdvTutar, miktar, iskontoTutar, iskontoOran / 100, kalemeGenelIskontoTutar, kalemeGenelIskontoOran / 100);
        }

        /// <summary>
        /// KDV haric tutarlarla fatura kalemi eklemek için kullanılır.
        /// </summary>
        /// <param name="itemName">Kaleme ait satır açıklaması</param>
        /// <param name="unitCode">Hangi ölçü birimi olduğu parametresi</param>
        /// <param name="odenecekTutarKdvHaric">Kalemin KDV Hariç toplam tutarı</param>
        /// <param name="kdvOran">Kalemin KDV oranı</param>
        /// <param name="kdvTutar">Kalemin KDV Tutarı</param>
        /// <param name="miktar">Kalemin miktarı</param>
        /// <param name="iskontoTutar">Kalem üzerinde varsa iskonto tutarı</param>
        /// <param name="iskontoOran">Kalem üzerinde varsa iskonto oranı</param>
        /// <param name="kalemeGenelIskontoTutar">Kalem üzerinde varsa genel iskonto tutarı</param>
        /// <param name="kalemeGenelIskontoOran">Kalem üzerinde varsa genel iskonto oranı</param>
        public void AddEInvoiceItem(string itemName, string unitCode, decimal odenecekTutarKdvHaric, int kdvOran, decimal kdvTutar, int miktar = 1, decimal iskontoTutar = 0, decimal iskontoOran = 0, decimal kalemeGenelIskontoTutar = 0, decimal kalemeGenelIskontoOran = 0)
        {
            // The list is created lazily, so Items stays null until the first call.
            if (Items == null)
                Items = new List<EInvoiceItem>();

            // Items with a zero or negative net amount are silently not added, yet the debug line
            // below is still written.
            if (odenecekTutarKdvHaric > 0)
            {
                // The net amount is rounded to 10 places before it is stored. Every other value
                // goes to EInvoiceItem.CreateEInvoiceItem unchanged.
                EInvoiceItem item = EInvoiceItem.CreateEInvoiceItem(itemName
                                                                  , unitCode
                                                                  , RoundHelper.RoundToDecimal(odenecekTutarKdvHaric, 10)
                                                                  , kdvOran
                                                                  , kdvTutar
                                                                  , miktar
                                                                  , iskontoTutar
                                                                  , iskontoOran
                                                                  , kalemeGenelIskontoTutar
                                                                  , kalemeGenelIskontoOran);
                // Appended at the end, so the item's position here becomes its line position in
                // the XML.
                Items.Add(item);
            }
            // Logged for every call, including calls whose item was skipped above.
            log.Debug($"[AddEInvoiceItem] - {miktar} adet {itemName} ürünü e-faturaya eklendi.");
        }

        /// <summary>
        /// Tek Fatura Altı iskontosu oluşturmak için kullanılır.
        /// </summary>
        /// <param name="allowanceRate">Fatura altı iskonto oranı</param>
        /// <param name="allowanceAmount">Fatura altı iskonto tutarı</param>
        /// <param name="currencyCode">Para birimi</param>
        /// <param name="allowanceReason">Fatura Altı iskonto nedeni</param>
        public Invoice.AllowanceChargeType CreateAllowanceChargeType(decimal allowanceRate, decimal allowanceAmount, string currencyCode, string allowanceReason = "")
        {
            // The sign of the amount alone decides between allowance and charge. A negative rate
            // with a positive amount stays an allowance with a negative multiplier.
            bool isCharge = allowanceAmount < 0;
            // Only applies when the amount is negative.
            if (isCharge)
            {
                // Both values are negated together, so -5 and -0.1 become a charge of 5 at rate
                // 0.1.
                allowanceAmount *= -1;
                // Negated together with the amount.
                allowanceRate *= -1;
            }
            // The rate goes into MultiplierFactorNumeric unchanged. The caller decides whether it
            // is a percent or a fraction.
            return new Invoice.AllowanceChargeType
            {
                ChargeIndicator = new Invoice.ChargeIndicatorType
                {
                    Value = isCharge
                },
                MultiplierFactorNumeric = new Invoice.MultiplierFactorNumericType
                {
                    Value = allowanceRate
                },
                Amount = new Invoice.AmountType2
                {
                    Value = allowanceAmount,
                    currencyID = currencyCode
                },
                AllowanceChargeReason = new Invoice.AllowanceChargeReasonType
                {
                    Value = allowanceReason
                }
            };
        }

        /// <summary>
        /// Çoklu Fatura Altı iskontosu oluşturmak için kullanılır.
        /// </summary>
        /// <param name="allowanceRate1">Fatura altı iskonto oranı 1</param>
        /// <param name="allowanceAmount1">Fatura altı iskonto tutarı 1</param> 
        /// <param name="allowanceRate2">Fatura altı iskonto oranı 2</param>
        /// <param name="allowanceAmount2">Fatura altı iskonto tutarı 2</param> 
        /// <param name="currencyCode">Para birimi</param>
        /// <param name="allowanceReason">Fatura Altı iskonto nedeni</param>
        public Invoice.AllowanceChargeType[] CreateMultipleAllowanceChargeType(decimal allowanceRate1, decimal allowanceAmount1, decimal allowanceRate2, decimal allowanceAmount2, string currencyCode, string allowanceReason = "")
        {
            // Each pair is judged independently, so one entry can be an allowance and the other a
            // charge.
            bool isCharge1 = allowanceAmount1 < 0;
            // Judged only from the second amount's sign.
            bool isCharge2 = allowanceAmount2 < 0;
            // Flips both first values only when the first amount is negative.
            if (isCharge1)
            {
                // Negated together with the first rate.
                allowanceAmount1 *= -1;
                // Negated together with the first amount.
                allowanceRate1 *= -1;
            }
            // Flips both second values only when the second amount is negative.
            if (isCharge2)
            {
                // Negated together with the second rate.
                allowanceAmount2 *= -1;
                // Negated together with the second amount.
                allowanceRate2 *= -1;
            }
            // Always two entries, in argument order, sharing the same currency and reason text.
            // The invoice builder above does not call this method.
            return new Invoice.AllowanceChargeType[]{
                new Invoice.AllowanceChargeType
                {
                    // Same mapping as CreateAllowanceChargeType, applied to the first pair.
                    ChargeIndicator = new Invoice.ChargeIndicatorType
                    {
                        Value = isCharge1
                    },
                    MultiplierFactorNumeric = new Invoice.MultiplierFactorNumericType
                    {
                        Value = allowanceRate1
                    },
                    Amount = new Invoice.AmountType2
                    {
                        Value = allowanceAmount1,
                        currencyID = currencyCode
                    },
                    AllowanceChargeReason = new Invoice.AllowanceChargeReasonType
                    {
                        Value = allowanceReason
                    }
                },
                new Invoice.AllowanceChargeType
                {
                    ChargeIndicator = new Invoice.ChargeIndicatorType
                    {
                        Value = isCharge2
                    },
                    MultiplierFactorNumeric = new Invoice.MultiplierFactorNumericType
                    {
                        Value = allowanceRate2
                    },
                    Amount = new Invoice.AmountType2
                    {
                        Value = allowanceAmount2,
                        currencyID = currencyCode
                    },
                    AllowanceChargeReason = new Invoice.AllowanceChargeReasonType
                    {
                        Value = allowanceReason
                    }
                }
            };
        }
        #endregion

        #region XML Helper METHODS
        /// <summary>
        /// Generate XML File From Class
        /// </summary>
        /// <param name="invoice"></param>
        /// <returns></returns>
        private string GenerateXML(Invoice.InvoiceType invoice)
        {
            // Returned as is if serialization throws before the assignment below, but in that case
            // the exception propagates instead.
            var strXML = "";
            // Registers the cac, cbc and ext prefixes for the UBL aggregate, basic and extension
            // namespaces, so elements are written with these prefixes rather than generated ones.
            var xsn = new XmlSerializerNamespaces();
            // Prefix for the aggregate namespace.
            xsn.Add("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            // Prefix for the basic namespace.
            xsn.Add("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            // Prefix for the extension namespace.
            xsn.Add("ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");
            // Built for the InvoiceType graph each time this method runs.
            var serializer = new XmlSerializer(typeof(Invoice.InvoiceType));
            // Matches an hh:mm:ss time followed by one character, seven digits and a sign with an
            // hh:mm offset, for example "14:30:00.0000000+03:00". Only the first group is kept.
            Regex regex = new Regex(@"(\d{2}:\d{2}:\d{2})(.\d{7}[+|-]\d{2}:\d{2})");
            // Serializes in memory. UTF8Encoding(false) writes no byte-order mark, so the string
            // starts directly with the XML declaration.
            using (var stream = new System.IO.MemoryStream())
            using (var writer = new System.IO.StreamWriter(stream, new UTF8Encoding(false)))
            {
                // Writes the whole invoice with the registered prefixes.
                serializer.Serialize(writer, invoice, xsn);
                // Reads the bytes written so far as UTF-8 text.
                strXML = Encoding.UTF8.GetString(stream.ToArray());
                // Cuts each matched time down to hh:mm:ss, so for example IssueTime
                // "14:30:00.0000000+03:00" becomes "14:30:00". Any other text in the document with
                // the same shape is shortened as well.
                strXML = regex.Replace(strXML, "$1");
            }
            // The string is returned without indentation changes or validation.
            return strXML;
        }
        #endregion
    }
}
