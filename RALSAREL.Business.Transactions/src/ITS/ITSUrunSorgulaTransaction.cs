/*
 * Queries ITS through UrunDogrulama.ServiceEntegration for the QR code rows of an
 * ITSUrunSorgulamaRequest. It stores each returned warning code on its row and pushes the codes to
 * the database through the fun_qr_kod_durum_guncelle function. Rows whose lot number is empty are
 * not sent and are removed from the request's list before matching. The user is built through
 * TestITSUser, which validates settings on each read. Unmatched rows keep their previous status. A
 * database failure is only logged, while any other failure after the rows are split returns
 * IsTransactionSuccess false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.ITS.Info;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Product;
using RALSAREL.Common.Objects.SystemTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Entegration.ITS.Entegration;


namespace RALSAREL.Business.Transactions.ITS
{
	public class ITSUrunSorgulaTransaction : BaseBusinessTransaction
	{
		private ITSUser _itsUser;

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
			ITSUrunSorgulamaRequest iTSUrunSorgulamaRequest = RequestMessage as ITSUrunSorgulamaRequest;
			ITSUrunSorgulamaResponse iTSUrunSorgulamaResponse = new ITSUrunSorgulamaResponse();
			UrunDogrulamaRequest urunDogrulamaRequest = new UrunDogrulamaRequest();
			// list holds rows left out of the query; list2 holds the ProductItems that are sent.
			List<ralsarel_tbl_qr_kod> list = new List<ralsarel_tbl_qr_kod>();
			List<ProductItem> list2 = new List<ProductItem>();
			foreach (ralsarel_tbl_qr_kod current in iTSUrunSorgulamaRequest.QRKodListe)
			{
				if (current != null)
				{
					// Rows with an empty lot number are set aside instead of being sent to ITS.
					if (current.parti_numarasi == string.Empty && current.parti_numarasi == string.Empty)
					{
						list.Add(current);
					}
					else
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
						list2.Add(item);
					}
				}
			}
			urunDogrulamaRequest.Urunler = list2;
			try
			{
				// TestITSUser is read twice, so the settings are rebuilt and validated twice. A
				// validation error lands in the outer catch, which sets HasErrorMessage but no
				// message text.
				urunDogrulamaRequest.ActiveUser = this.TestITSUser;
				urunDogrulamaRequest.StakeholderCode = this.TestITSUser.GLN;
				// qrKodlar is the request's list itself, so removing the set-aside rows also
				// changes the caller's request.
				List<ralsarel_tbl_qr_kod> qrKodlar = iTSUrunSorgulamaRequest.QRKodListe;
				foreach (ralsarel_tbl_qr_kod current2 in list)
				{
					qrKodlar.Remove(current2);
				}
				UrunDogrulamaResponse urunDogrulamaResponse = new UrunDogrulamaResponse();
				try
				{
					urunDogrulamaResponse = UrunDogrulama.ServiceEntegration(urunDogrulamaRequest);
				}
				catch (Exception ex)
				{
					iTSUrunSorgulamaResponse.HasErrorMessage = true;
					iTSUrunSorgulamaResponse.ErrorMessageText = ex.Message;
					iTSUrunSorgulamaResponse.IsTransactionSuccess = false;
					return iTSUrunSorgulamaResponse;
				}
				// list3, list4 and list5 grow together, one entry per matched item, so index k in
				// each refers to the same product when passed to the database.
				List<string> list3 = new List<string>();
				List<string> list4 = new List<string>();
				List<int> list5 = new List<int>();
				for (int i = 0; i < qrKodlar.Count; i++)
				{
					ralsarel_tbl_qr_kod currentCode = qrKodlar[i];
					// FirstOrDefault makes an unmatched row a no-op rather than an exception. Both
					// serials are upper-cased, so case differences in the reply do not break the
					// match.
					ProductItem productItem = urunDogrulamaResponse.Urunler.FirstOrDefault(delegate(ProductItem ex)
					{
						return currentCode != null && ex.QRCode.GlobalTradeProductNo == currentCode.global_ticaret_numarasi && ex.QRCode.SerieNumber.ToUpper() == currentCode.seri_numarasi.ToUpper();
					});
					if (productItem != null)
					{
						// When a matched item has no QRCode, nothing is recorded and the
						// description check below uses the row's previous karekod_durum.
						if (productItem.QRCode != null)
						{
							list3.Add(productItem.QRCode.GlobalTradeProductNo);
							list4.Add(productItem.QRCode.SerieNumber);
							int remove;
							// An unparsable WarningCodes string is recorded as 0 in both list5 and
							// the row.
							int.TryParse(productItem.WarningCodes, out remove);
							list5.Add(remove);
							int num;
							int.TryParse(productItem.WarningCodes, out num);
							qrKodlar[i].karekod_durum = num;
						}
						if ((from ex in ITSCevapKodlari.CevapKodlari.Where(delegate(RALSAREL.Common.Objects.Commercial.ITS.ITSResponseCode ex)
						{
							return ex.CevapKodu == qrKodlar[i].karekod_durum;
						})
						select ex).ToList<RALSAREL.Common.Objects.Commercial.ITS.ITSResponseCode>().FirstOrDefault<RALSAREL.Common.Objects.Commercial.ITS.ITSResponseCode>() == null)
						{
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
				}
				// The database update runs only when at least one row matched.
				if (list5.Count > 0)
				{
					try
					{
						ParameterBag parameterBag = new ParameterBag();
						parameterBag.AddNewParameter("_global_ticaret_no_list", list3, false);
						parameterBag.AddNewParameter("_seri_no_list", list4, false);
						parameterBag.AddNewParameter("_durum_list", list5, false);
						Data.DependencyController.Build.GetCommandExecuter(true).ExecuteSpNonReader("fun_qr_kod_durum_guncelle", parameterBag);
					}
					catch (Exception ex2)
					{
						// A failure of the status update is logged with its stack trace and does
						// not change the transaction result.
						SystemHelpers.SaveLogs(ex2.Message + Environment.NewLine + ex2.StackTrace, "");
					}
				}
				// Null rows are dropped from the returned list.
				iTSUrunSorgulamaResponse.QRKodListe = (from qr in qrKodlar
				where qr != null
				select qr).ToList<ralsarel_tbl_qr_kod>();
				iTSUrunSorgulamaResponse.IsTransactionSuccess = true;
			}
			catch (Exception)
			{
				iTSUrunSorgulamaResponse.HasErrorMessage = true;
				iTSUrunSorgulamaResponse.IsTransactionSuccess = false;
				return iTSUrunSorgulamaResponse;
			}
			return iTSUrunSorgulamaResponse;
		}
	}
}
