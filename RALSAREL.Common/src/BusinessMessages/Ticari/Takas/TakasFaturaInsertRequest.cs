/*
 * Holds the request, response and item types for a Takas invoice insert. The request carries
 * TakasFaturaKalem entries, each pairing one TakasFaturaKalemItem with its TakasQrCodeItem list,
 * plus header values such as EczaneId, user, date and TakasTipi. Both item types extend database
 * row types: one adds two decimal amounts, the other adds a QR record. The response returns QR
 * records and a TakasId.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasFaturaInsertRequest : BaseBusinessRequest
    {
        public List<TakasFaturaKalem> TakasList { get; set; }
        public int EczaneId { get; set; }
        public string UserName { get; set; }
        public int UserId { get; set; }
        public DateTime TakasTarih { get; set; }
        public int TakasTipi { get; set; }

    }

    public class TakasFaturaInsertResponse : BaseBusinessResponse
    {
        public List<ralsarel_tbl_qr_kod> QrCodeList { get; set; }
        public int TakasId { get; set; }
    }

    public class TakasFaturaKalem
    {
        public TakasFaturaKalemItem FaturaKalem { get; set; }
        public List<TakasQrCodeItem> takasQrCode { get; set; }
    }

    public class TakasQrCodeItem : ralsarel_tbl_takas_qr_code
    {
        public ralsarel_tbl_qr_kod QrCodeInfo { get; set; }
    }
    public class TakasFaturaKalemItem : ralsarel_tbl_takas_fatura_kalem
    {
        public decimal brutTutar { get; set; }
        public decimal toplamBrutTutar { get; set; }
    }
}
