/*
 * Maps MedulaFaturaTuruEnum members to and from the text of their Description attributes by
 * reflection, and groups members into families. GetFaturuTuruAdi and GetMedulaFaturaTuru are
 * inverse lookups over the same attribute, so a description must belong to one member for the
 * reverse lookup to return that member. The three Is… predicates are plain static methods rather
 * than extension methods, and each tests membership in a fixed set of members.
 */
using System;
using System.ComponentModel;

namespace RALSAREL.Entegration.EFaturaEntegrasyon
{
	/// <summary>
	/// Medula Fatura Turu Seceg
	/// </summary>
	public static class MedulaFaturaTuruExtensions
	{
		/// <summary>
		/// Medula Faturasına uygun string i getirir
		/// </summary>
		public static string GetFaturuTuruAdi(this MedulaFaturaTuruEnum faturaTuru)
		{

			// The enum field is found by the member's name. Only the first Description attribute
			// is read, and a member without one maps to an empty string.
			var faturaDegeri = faturaTuru.GetType().GetField(faturaTuru.ToString());

			var faturaDegeriAttributes =
			   faturaDegeri.GetCustomAttributes(typeof(DescriptionAttribute), false) as DescriptionAttribute[];
			if (faturaDegeriAttributes.Length > 0)
			{
				return faturaDegeriAttributes[0].Description;
			}

			return "";
		}

		/// <summary>
		/// Medula Fatura Turu Description'a gore
		/// </summary>
		public static MedulaFaturaTuruEnum GetMedulaFaturaTuru(string description)
		{
			// Scans the members in Enum.GetValues order, which follows the underlying values. The
			// comparison is exact and case-sensitive, so if two members share a description, the
			// one that comes first in that order is returned.
			foreach (MedulaFaturaTuruEnum faturaTuru in Enum.GetValues(typeof(MedulaFaturaTuruEnum)))
			{
				var faturaDegeri = faturaTuru.GetType().GetField(faturaTuru.ToString());

				var faturaDegeriAttributes =
				   faturaDegeri.GetCustomAttributes(typeof(DescriptionAttribute), false) as DescriptionAttribute[];

				if (faturaDegeriAttributes.Length > 0
					&& faturaDegeriAttributes[0].Description.Equals(description))
				{
					return faturaTuru;
				}

			}

			// When nothing matches, a plain Exception is thrown rather than a typed one, so
			// callers can only catch it as Exception.
			throw new Exception("Medula Fatura Türü tanımlı değil...");


		}



		public static bool IsCKanGrubu(MedulaFaturaTuruEnum medulaFaturaTuru)
		{
			// True for C_GRUBU_KAN and its _ICERIK_IADE and _MEV_IADE variants; every other member
			// gives false.
			return medulaFaturaTuru == MedulaFaturaTuruEnum.C_GRUBU_KAN ||
				  medulaFaturaTuru == MedulaFaturaTuruEnum.C_GRUBU_KAN_ICERIK_IADE ||
				  medulaFaturaTuru == MedulaFaturaTuruEnum.C_GRUBU_KAN_MEV_IADE;
		}

		public static bool IsGocGrubu(MedulaFaturaTuruEnum medulaFaturaTuru)
		{
			// True for the six GOC members, which are the three base forms with and without the
			// _ASHB suffix.
			return medulaFaturaTuru == MedulaFaturaTuruEnum.GOC_GRUBU ||
			medulaFaturaTuru == MedulaFaturaTuruEnum.GOC_ICE_IADE_GRUBU ||
			medulaFaturaTuru == MedulaFaturaTuruEnum.GOC_MEV_IADE_GRUBU ||
			medulaFaturaTuru == MedulaFaturaTuruEnum.GOC_GRUBU_ASHB ||
			medulaFaturaTuru == MedulaFaturaTuruEnum.GOC_ICE_IADE_GRUBU_ASHB ||
			medulaFaturaTuru == MedulaFaturaTuruEnum.GOC_MEV_IADE_GRUBU_ASHB;
		}

		public static bool IsYurtDisi(MedulaFaturaTuruEnum medulaFaturaTuru)
		{
			// Covers eighteen YURTDISI members. A member that is not listed here, including one
			// added to the enum later, returns false.
			return medulaFaturaTuru == MedulaFaturaTuruEnum.YURTDISI_ILAC_SIGORTA_KAN ||
			medulaFaturaTuru == MedulaFaturaTuruEnum.YURTDISI_ILAC_SIGORTA_KAN_ICERIK_IADE ||
			medulaFaturaTuru == MedulaFaturaTuruEnum.YURTDISI_ILAC_SIGORTA_KAN_MEV_IADE ||
			medulaFaturaTuru == MedulaFaturaTuruEnum.YURTDISI_ILAC_SIGORTA_NORMAL ||
			medulaFaturaTuru == MedulaFaturaTuruEnum.YURTDISI_ILAC_SIGORTA_NORMAL_ICERIK_IADE ||
			medulaFaturaTuru == MedulaFaturaTuruEnum.YURTDISI_ILAC_SIGORTA_NORMAL_MEV_IADE ||
			medulaFaturaTuru == MedulaFaturaTuruEnum.YURTDISI_KAN ||
			medulaFaturaTuru == MedulaFaturaTuruEnum.YURTDISI_KAN_ICERIK_IADE ||
			medulaFaturaTuru == MedulaFaturaTuruEnum.YURTDISI_KAN_MEV_IADE ||
			medulaFaturaTuru == MedulaFaturaTuruEnum.YURTDISI_NORMAL ||
			medulaFaturaTuru == MedulaFaturaTuruEnum.YURTDISI_NORMAL_ICERIK_IADE ||
			medulaFaturaTuru == MedulaFaturaTuruEnum.YURTDISI_NORMAL_MEV_IADE ||
			medulaFaturaTuru == MedulaFaturaTuruEnum.YURTDISI_SIGORTA_KAN ||
			medulaFaturaTuru == MedulaFaturaTuruEnum.YURTDISI_SIGORTA_KAN_ICERIK_IADE ||
			medulaFaturaTuru == MedulaFaturaTuruEnum.YURTDISI_SIGORTA_NORMAL ||
			medulaFaturaTuru == MedulaFaturaTuruEnum.YURTDISI_SIGORTA_NORMAL_ICERIK_IADE ||
			medulaFaturaTuru == MedulaFaturaTuruEnum.YURTDISI_SIGORTA_NORMAL_MEV_IADE ||
			medulaFaturaTuru == MedulaFaturaTuruEnum.YURTDISI_SIGORTA_KAN_MEV_IADE;
		}
	}
}
