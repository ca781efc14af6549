/*
 * Returns ITS user details in an ITSUserInfoResponse. The user is a static ITSUser built from the
 * pharmacy settings when the class is first initialised. Unlike the other ITS transactions, it
 * runs no "0" validation and no maintenance check. GetITSUser wraps the call for callers that only
 * hold a request header.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.ITS;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.SystemTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;


namespace RALSAREL.Business.Transactions.ITS
{
	public class ITSUserInfoTransaction : BaseBusinessTransaction
	{
		/// <summary>
		/// Built once per process, so later changes to EczaneAyarlari are not reflected in
		/// UserInfo.
		/// </summary>
		private static ITSUser TestITSUser = new ITSUser(ConvertHelper.StrToDecimal(EczaneAyarlari.Ayarlar.its_kullanici_adi), ConvertHelper.StrToDecimal(EczaneAyarlari.Ayarlar.gln_no), EczaneAyarlari.Ayarlar.its_aciklama, EczaneAyarlari.Ayarlar.its_sifre, ITSUserType.TEST);

		public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
		{
			return new ITSUserInfoResponse
			{
				UserInfo = TestITSUser,
				IsTransactionSuccess = true
			};
		}

		/// <summary>
		/// Copies the caller's header into a new ITSUserInfoRequest and returns UserInfo from the
		/// response. The `as` cast yields null if a different response type comes back.
		/// </summary>
		public static ITSUser GetITSUser(BaseBusinessRequest RequestMessage)
		{
			ITSUserInfoRequest requestMessage = new ITSUserInfoRequest
			{
				Header = RequestMessage.Header
			};
			object obj = new ITSUserInfoTransaction().ExecuteTransaction(requestMessage);
			if (obj != null)
			{
				return (obj as ITSUserInfoResponse).UserInfo;
			}
			return null;
		}
	}
}
