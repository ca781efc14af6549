using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Files
{
	/// <summary>
	/// IslemTipi decides what TargetId refers to; with IslemTipi 1, TargetId is a product id.
	/// </summary>
	public class FileSelectRequest : BaseBusinessRequest
	{
		/// <summary>
		/// Örnek Ürün ise Ürün Id
		/// </summary>
		public int TargetId { get; set; }

		/// <summary>
		/// 1 = Ürün
		/// </summary>
		public int IslemTipi { get; set; }
	}
}
