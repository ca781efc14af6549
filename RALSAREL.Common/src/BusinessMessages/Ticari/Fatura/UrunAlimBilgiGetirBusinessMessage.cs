/*
 * Request and response pairs for fetching a product's purchase records and its exchange purchase
 * costs. Each request is keyed by a product id and an optional transaction date. The messages hold
 * data only and are exchanged through data contracts.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class UrunAlimBilgiGetirRequest : BaseBusinessRequest
    {
        [DataMember]
        public int UrunId { get; set; }

        /// <summary>
        /// Nullable, so a request may leave the date out entirely.
        /// </summary>
        [DataMember]
        public DateTime? IslemTarih { get; set; }
    }

    [DataContract]
    public class UrunAlimBilgiGetirResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_urun_alim_bilgi> UrunAlimList { get; set; }
    }

    [DataContract]
    public class UrunTakasAlimBilgiGetirRequest : BaseBusinessRequest
    {
        [DataMember]
        public int UrunId { get; set; }

        [DataMember]
        public DateTime? IslemTarih { get; set; }
    }

    [DataContract]
    public class UrunTakasAlimBilgiGetirResponse : BaseBusinessResponse
    {
        [DataMember]
        public decimal TakasAlimNetMaliyet { get; set; }

        [DataMember]
        public decimal TakasAlimBrutMaliyet { get; set; }
    }
}
