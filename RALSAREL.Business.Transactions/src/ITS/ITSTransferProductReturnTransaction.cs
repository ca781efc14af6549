/*
 * Sends the QR code rows of an ITSTransferProductReturnRequest to MalDevirIptal.ServiceEntegration
 * and writes each product's returned warning code back into its row. ExecuteTransaction first
 * reads TestITSUser, which rebuilds the ITS user from the pharmacy settings and rejects fields
 * left as "0". It then maps every row to a ProductItem, calls the service, and matches the
 * response items back to rows by GTIN and upper-cased serial. A failure before or during the
 * service call returns at once with IsTransactionSuccess false. A failure while matching keeps the
 * NotificationID but also clears success.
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
	public class ITSTransferProductReturnTransaction : BaseBusinessTransaction
	{
		private ITSUser _itsUser;

		/// <summary>
		/// Builds the text of the missing-settings error, or returns string.Empty when GLN,
		/// username and password all differ from "0". For example, with GLN and password both "0",
		/// the result is the header sentence followed by "\nGLN No\nITS Şifre", in that fixed
		/// order.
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
			// Every read rebuilds the user from EczaneAyarlari and overwrites _itsUser, so a value
			// given through the setter is replaced on the next read.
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
				// The check runs before CheckITSMaintance, so missing settings are reported even
				// when the maintenance check would also throw.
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
			ITSTransferProductReturnRequest iTSTransferProductReturnRequest = RequestMessage as ITSTransferProductReturnRequest;
			ITSTransferProductReturnResponse iTSTransferProductReturnResponse = new ITSTransferProductReturnResponse();
			MalDevirIptalRequest malDevirIptalRequest = new MalDevirIptalRequest();
			try
			{
				malDevirIptalRequest.ActiveUser = this.TestITSUser;
			}
			catch (Exception ex)
			{
				// Only an exception of exactly type RALSARELException, not a subclass, puts its
				// message on the response. Any other exception just returns failure with no text.
				if (ex.GetType() == typeof(RALSARELException))
				{
					iTSTransferProductReturnResponse.HasErrorMessage = true;
					iTSTransferProductReturnResponse.ErrorMessageText = (ex as RALSARELException).Message;
				}
				iTSTransferProductReturnResponse.IsTransactionSuccess = false;
				return iTSTransferProductReturnResponse;
			}
			List<ProductItem> list = new List<ProductItem>();
			foreach (ralsarel_tbl_qr_kod current in iTSTransferProductReturnRequest.QRKodListe)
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
			malDevirIptalRequest.Urunler = list;
			MalDevirIptalResponse malDevirIptalResponse = new MalDevirIptalResponse();
			try
			{
				malDevirIptalResponse = MalDevirIptal.ServiceEntegration(malDevirIptalRequest);
			}
			catch (Exception ex2)
			{
				iTSTransferProductReturnResponse.HasErrorMessage = true;
				iTSTransferProductReturnResponse.ErrorMessageText = ex2.Message;
				iTSTransferProductReturnResponse.IsTransactionSuccess = false;
				return iTSTransferProductReturnResponse;
			}
			iTSTransferProductReturnResponse.IsTransactionSuccess = true;
			iTSTransferProductReturnResponse.NotificationID = malDevirIptalResponse.NotificationID;
			try
			{
				List<ralsarel_tbl_qr_kod> qrKodlar = iTSTransferProductReturnRequest.QRKodListe;
				for (int i = 0; i < qrKodlar.Count; i++)
				{
					ralsarel_tbl_qr_kod currentCode = qrKodlar[i];
					int karekod_durum;
					// A WarningCodes string that does not parse leaves karekod_durum at 0. If no
					// response item matches the row, indexing [0] throws and the catch below marks
					// the transaction failed.
					int.TryParse((from ex in malDevirIptalResponse.Urunler
					where ex.QRCode.GlobalTradeProductNo == currentCode.global_ticaret_numarasi && ex.QRCode.SerieNumber == currentCode.seri_numarasi.ToUpper()
					select ex).ToList<ProductItem>()[0].WarningCodes, out karekod_durum);
					qrKodlar[i].karekod_durum = karekod_durum;
					// A status code missing from ITSCevapKodlari.CevapKodlari is only logged; the
					// row still keeps that code.
					if ((from ex in ITSCevapKodlari.CevapKodlari.Where(delegate(RALSAREL.Common.Objects.Commercial.ITS.ITSResponseCode ex)
					{
						return ex.CevapKodu == qrKodlar[i].karekod_durum;
					})
					select ex).ToList<RALSAREL.Common.Objects.Commercial.ITS.ITSResponseCode>().FirstOrDefault<RALSAREL.Common.Objects.Commercial.ITS.ITSResponseCode>() == null)
					{
						// The log name carries year, month, day, hour, minute, second and
						// millisecond without zero padding, so each call gets its own timestamped
						// name.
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
				iTSTransferProductReturnResponse.QRKodListe = qrKodlar;
				iTSTransferProductReturnResponse.IsTransactionSuccess = true;
			}
			catch
			{
				// Unlike the earlier catches, this one leaves HasErrorMessage and ErrorMessageText
				// unset. The rows may already hold updated codes, because they are the request's
				// own objects.
				iTSTransferProductReturnResponse.IsTransactionSuccess = false;
			}
			return iTSTransferProductReturnResponse;
		}
	}
}
