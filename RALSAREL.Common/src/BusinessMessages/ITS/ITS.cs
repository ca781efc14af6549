/*
 * Declares data-contract request and response messages for ITS notification calls: two query pairs
 * that ask for lists of notification records by date range and other criteria, and a sale pair
 * that sends products with a document and returns a notification ID with a product list. Requests
 * derive from BaseBusinessRequest and responses from BaseBusinessResponse.
 */
using System;
using System.Collections.Generic;
using log4net;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Product;
using RALSAREL.Data;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.ITS
{
	[DataContract]
	public class ItsBildirimSelectFilteredRequest : BaseBusinessRequest
	{
		/// <summary>
		/// The nullable dates let a caller leave either bound unset, while UrunId and BildirimTipi
		/// are plain ints that arrive as 0 when not sent.
		/// </summary>
		[DataMember]
		public DateTime? StartDate { get; set; }
		[DataMember]
		public DateTime? EndDate { get; set; }
		[DataMember]
		public String SeriNumarasi { get; set; }
		[DataMember]
		public int UrunId { get; set; }
		[DataMember]
		public int BildirimTipi { get; set; }
	}

	[DataContract]
	public class ItsBildirimSelectFilteredResponse : BaseBusinessResponse
	{
		[DataMember]
		public List<ralsarel_tbl_its_bildirim> ItsBildirimList { get; set; }
	}

	[DataContract]
    public class ItsTumBildirimSelectFilteredRequest : BaseBusinessRequest
    {
        /// <summary>
        /// These members are lower-case, so their serialized names differ in casing from the
        /// filtered request's members.
        /// </summary>
        [DataMember]
        public int bildirimTipi { get; set; }
        [DataMember]
        public DateTime? baslangicTarihi { get; set; }
        [DataMember]
        public DateTime? bitisTarihi { get; set; }
    }

    [DataContract]
    public class ItsTumBildirimSelectFilteredResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_its_bildirim> ItsBildirimList { get; set; }
    }

    [DataContract]
	public class ITSSellProductRequest : BaseBusinessRequest
	{
		[DataMember]
		public String TargetStakeHolder { get; set; }
		[DataMember]
		public String StakeHolderCode { get; set; }
		[DataMember]
		public List<ProductItem> Products { get; set; }

		[DataMember]
		public DocumentItem Document { get; set; }

		[DataMember]
		public int SatisFaturaId { get; set; }

		[DataMember]
		public bool ManuelBildirim { get; set; }
	}

	[DataContract]
	public class ITSSellProductResponse : BaseBusinessResponse
	{
		[DataMember]
		public String NotificationID { get; set; }
		/// <summary>
		/// Carries a product list back to the caller alongside NotificationID.
		/// </summary>
		[DataMember]
		public List<ProductItem> Products { get; set; }
	}
}
