/*
 * Sends the QR code rows of an ITSTransferProductRequest to MalDevir.ServiceEntegration, addressed
 * to the request's TargetStakeHolderCode, and records the warning code ITS returns for each
 * product. TestITSUser is read first; it rebuilds and validates the ITS user from the pharmacy
 * settings on each access. Null rows are skipped when building the request. The response is
 * matched back to every row of the original list by GTIN and serial. Each failure stage returns
 * IsTransactionSuccess false. The service and matching stages also put the exception message on
 * the response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.ITS.Transfer;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Product;
using RALSAREL.Common.Objects.SystemTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Entegration.ITS.Entegration;


namespace RALSAREL.Business.Transactions.ITS
{
	public class ITSTransferProductTransaction : BaseBusinessTransaction
	{
		private ITSUser _itsUser;

		/// <summary>
		/// Each of GLN, username and password equal to "0" adds one label line. With none missing,
		/// the empty string tells the getter that validation passed.
		/// </summary>
		private string CheckItsInfoGetExceptionMessage(ITSUser iInfo)
		{
			string empty = string.Empty;
			List<string> list = new List<string>();
			if (iInfo.GLN == "0")
			{
				list.Add("GLN No");
			}
			if (iInfo.Username == "0")
			{
				list.Add("ITS Kullanıcı Adı");
			}
			if (iInfo.Password == "0")
			{
				list.Add("ITS Şifre");
			}
			if (list.Count > 0)
			{
				empty = "Eksik veya girilmemiş bilgi/bilgiler bulunmaktadır.Eksik bilgi/bilgiler şu şekildedir:";
				foreach (string current in list)
				{
					empty = string.Format("{0}\n{1}", empty, current);
				}
			}
			return empty;
		}

		public ITSUser TestITSUser
		{
			// A new ITSUser of type TEST is built on every access. Conversion goes through
			// ConvertHelper.StrToDecimal for the username and GLN.
			get
			{
				decimal kullaniciAdi = 0m;
				decimal glnNo = 0m;
				string its_aciklama = EczaneAyarlari.Ayarlar.its_aciklama;
				string its_sifre = EczaneAyarlari.Ayarlar.its_sifre;
				kullaniciAdi = ConvertHelper.StrToDecimal(EczaneAyarlari.Ayarlar.its_kullanici_adi);
				glnNo = ConvertHelper.StrToDecimal(EczaneAyarlari.Ayarlar.gln_no);
				this._itsUser = new ITSUser(kullaniciAdi, glnNo, its_aciklama, its_sifre, ITSUserType.TEST);
				string text = this.CheckItsInfoGetExceptionMessage(this._itsUser);
				if (text != string.Empty)
				{
					throw new RALSARELException(0, text, true);
				}
				EczaneAyarlari.CheckITSMaintance();
				return this._itsUser;
			}
			set
			{
				this._itsUser = value;
			}
		}

		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
			ITSTransferProductRequest iTSTransferProductRequest = RequestMessage as ITSTransferProductRequest;
			ITSTransferProductResponse iTSTransferProductResponse = new ITSTransferProductResponse();
			MalDevirRequest malDevirRequest = new MalDevirRequest();
			try
			{
				malDevirRequest.ActiveUser = this.TestITSUser;
			}
			catch (Exception ex)
			{
				// The exact type comparison means RALSARELException subclasses fall through
				// without an error text, as any other exception does.
				if (ex.GetType() == typeof(RALSARELException))
				{
					iTSTransferProductResponse.HasErrorMessage = true;
					iTSTransferProductResponse.ErrorMessageText = (ex as RALSARELException).Message;
				}
				iTSTransferProductResponse.IsTransactionSuccess = false;
				return iTSTransferProductResponse;
			}
			// The target stakeholder is set only after the user check succeeds, because an early
			// return skips the rest.
			malDevirRequest.StakeholderCode = iTSTransferProductRequest.TargetStakeHolderCode;
			List<ProductItem> list = new List<ProductItem>();
			foreach (ralsarel_tbl_qr_kod current in iTSTransferProductRequest.QRKodListe)
			{
				// Null rows are left out of the service request but remain in QRKodListe for the
				// matching loop below.
				if (current != null)
				{
					ProductItem item = new ProductItem
					{
						QRCode = new ProductQRCode
						{
							ExpirenceDate = current.miad,
							GlobalTradeProductNo = current.global_ticaret_numarasi,
							PartyNumber = current.parti_numarasi.ToUpper(),
							SerieNumber = current.seri_numarasi.ToUpper(),
							XDString = current.miad.ToString("yyMMdd")
						}
					};
					list.Add(item);
				}
			}
			malDevirRequest.Urunler = list;
			MalDevirResponse malDevirResponse = new MalDevirResponse();
			try
			{
				malDevirResponse = MalDevir.ServiceEntegration(malDevirRequest);
			}
			catch (Exception ex2)
			{
				iTSTransferProductResponse.HasErrorMessage = true;
				iTSTransferProductResponse.ErrorMessageText = ex2.Message;
				iTSTransferProductResponse.IsTransactionSuccess = false;
				return iTSTransferProductResponse;
			}
			// Success is set as soon as the service answers. The catch below can still clear it if
			// matching the response fails.
			iTSTransferProductResponse.IsTransactionSuccess = true;
			iTSTransferProductResponse.NotificationID = malDevirResponse.NotificationID;
			try
			{
				List<ralsarel_tbl_qr_kod> qrKodlar = iTSTransferProductRequest.QRKodListe;
				// The loop walks the request's own list, so the karekod_durum values written here
				// are visible to the caller through the request as well as the response.
				for (int i = 0; i < qrKodlar.Count; i++)
				{
					ralsarel_tbl_qr_kod currentCode = qrKodlar[i];
					int karekod_durum;
					// The serial is compared upper-cased, the same way the request sent it.
					int.TryParse((from ex in malDevirResponse.Urunler
					where ex.QRCode.GlobalTradeProductNo == currentCode.global_ticaret_numarasi && ex.QRCode.SerieNumber == currentCode.seri_numarasi.ToUpper()
					select ex).ToList<ProductItem>()[0].WarningCodes, out karekod_durum);
					// An unparsable WarningCodes string gives 0 here.
					qrKodlar[i].karekod_durum = karekod_durum;
					if ((from ex in ITSCevapKodlari.CevapKodlari.Where(delegate(RALSAREL.Common.Objects.Commercial.ITS.ITSResponseCode ex)
					{
						return ex.CevapKodu == qrKodlar[i].karekod_durum;
					})
					select ex).ToList<RALSAREL.Common.Objects.Commercial.ITS.ITSResponseCode>().FirstOrDefault<RALSAREL.Common.Objects.Commercial.ITS.ITSResponseCode>() == null)
					{
						// Only codes without an ITSCevapKodlari description are logged. The file
						// name is built from the current time down to the millisecond.
						SystemHelpers.SaveLogs(string.Format("Karekod için açıklama dönmedi : GTIN = {0} - Seri = {1} - Parti = {2} - Miad = {3} \n Hata Kodu={4}", new object[]
						{
							qrKodlar[i].global_ticaret_numarasi,
							qrKodlar[i].seri_numarasi,
							qrKodlar[i].parti_numarasi,
							qrKodlar[i].miad.ToString("yyMMdd"),
							qrKodlar[i].karekod_durum
						}), string.Format("ITS_HATA_LOG_{0}_{1}_{2}_{3}_{4}_{5}_{6}", new object[]
						{
							DateTime.Now.Year,
							DateTime.Now.Month,
							DateTime.Now.Day,
							DateTime.Now.Hour,
							DateTime.Now.Minute,
							DateTime.Now.Second,
							DateTime.Now.Millisecond
						}));
					}
				}
				iTSTransferProductResponse.QRKodListe = qrKodlar;
				iTSTransferProductResponse.IsTransactionSuccess = true;
			}
			catch (Exception ex3)
			{
				// The exception raised by a row with no matching response item also ends up here.
				iTSTransferProductResponse.HasErrorMessage = true;
				iTSTransferProductResponse.ErrorMessageText = ex3.Message;
				iTSTransferProductResponse.IsTransactionSuccess = false;
			}
			return iTSTransferProductResponse;
		}
	}
}
