/*
 * Builds EInvoice objects with shared defaults. CreateBaseEInvoice gives each invoice a new GUID
 * as its UUID, uses one DateTime for both date and time, and fixes the tax type to KDV and the
 * currency to TRY. CreateSGKEInvoice starts from that base and adds a fixed customer, the billing
 * period and values read from the pharmacy settings.
 */
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData.Ayarlar;
using System;
using System.Reflection;

namespace RALSAREL.Entegration.EFaturaEntegrasyon
{
	public class EInvoiceFactory
	{

		private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public static EInvoice CreateBaseEInvoice(DateTime invoinceDateTime, EInvoiceProfileCode profileCode, EInvoiceTypeCode invoiceTypeCode)
		{

			// Guid.NewGuid runs on every call, so two invoices built from identical arguments
			// still get different UUIDs.
			var eInvoice = new EInvoice(profileCode)
			{
				UUID = Guid.NewGuid().ToString(),

				ProfileID = profileCode,

				InvoiceTypeCode = invoiceTypeCode,

				InvoinceDate = invoinceDateTime,
				InvoinceTime = invoinceDateTime,

				TaxType = "KDV",
				Currency = new EInvoiceCurrency() { CurrencyCode = "TRY" }
			};


			return eInvoice;
		}


		public static EInvoice CreateSGKEInvoice(DateTime invoinceDateTime, DateTime periodStart, DateTime periodEnd)
		{
			// The profile is always TEMELFATURA and the type SGK; only the dates vary between
			// calls.
			EInvoice eInvoice = CreateBaseEInvoice(invoinceDateTime, EInvoiceProfileCode.TEMELFATURA, EInvoiceTypeCode.SGK);

			eInvoice.CustomerInfo = EInvoiceCustomerInfo.CreateCustomerInfo("7750409379", "SOSYAL GÜVENLİK KURUMU BAŞKANLIĞI", "HİTİT VERGİ DAİRESİ", "TÜRKİYE", "Çankaya", "ANKARA");
			eInvoice.PeriodStartDate = periodStart;
			eInvoice.PeriodEndDate = periodEnd;
			// The taxpayer name and code are read from the global settings when the method runs,
			// so they follow whatever those settings hold at that moment.
			eInvoice.MukellefAdi = EczaneAyarlari.Ayarlar.eczane_adi;
			eInvoice.MukellefKodu = EczaneAyarlari.Ayarlar.medula_kullanici_adi;
			eInvoice.AccountingCost = "SAGLIK_ECZ";
			eInvoice.FileNo = string.Empty;

			return eInvoice;
		}



	}
}
