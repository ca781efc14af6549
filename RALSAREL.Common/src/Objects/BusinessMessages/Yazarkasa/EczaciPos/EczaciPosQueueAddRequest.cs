/*
 * Request to add an entry to the EczaciPos queue, tied to a record by satis_fatura_id and to
 * another by cari_id. It carries the current* identity and address strings, a total split into
 * cash, two card, open account and EFT parts, plus status, finished flag, dates and document
 * number. The answer is EczaciPosQueueAddResponse with the new entry's Id.
 */
using RALSAREL.Common.BusinessMessages;
using System;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa.EczaciPos
{
    public class EczaciPosQueueAddRequest : BaseBusinessRequest
    {
        public int id { get; set; }
        public int satis_fatura_id { get; set; }
        public decimal? paraUstu { get; set; }
        /// <summary>
        /// date_post and updatedate are non-nullable, so they default to DateTime.MinValue when not
        /// set.
        /// </summary>
        public DateTime date_post { get; set; }
        public string status { get; set; }
        public bool finished { get; set; }
        public decimal? totalamount { get; set; }
        public string currentidentifier { get; set; }
        public string currentfirstname { get; set; }
        public string currentlastname { get; set; }
        public string currentcity { get; set; }
        public string currentdistrict { get; set; }
        public string currentemail { get; set; }
        public string currenttitle { get; set; }
        public string currenttaxofficecode { get; set; }
        public string recsource { get; set; }
        /// <summary>
        /// Payment parts are nullable decimals, so an absent part is null rather than 0; nothing in
        /// this type checks that they add up to totalamount.
        /// </summary>
        public decimal? cashamount { get; set; }
        public decimal? creditcardfirstamount { get; set; }
        public decimal? creditcardsecondamount { get; set; }
        public decimal? openaccountamount { get; set; }
        public decimal? efttransferamount { get; set; }
        public DateTime updatedate { get; set; }
        public long pospaymentid_post { get; set; }
        public string documentno { get; set; }
        public int cari_id { get; set; }
    }
}
