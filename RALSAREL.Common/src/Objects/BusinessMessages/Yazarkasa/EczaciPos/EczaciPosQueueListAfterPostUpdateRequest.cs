/*
 * Request to update a queue entry after posting, identified by id and satis_fatura_id. It holds
 * the posted values, in the members ending in _post, next to the current*, amount, status and
 * document values, so both sets travel in one message. The answer is
 * EczaciPosQueueListAfterPostUpdateResponse with the entry's Id.
 */
using RALSAREL.Common.BusinessMessages;
using System;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa.EczaciPos
{
    public class EczaciPosQueueListAfterPostUpdateRequest : BaseBusinessRequest
    {
        public int id { get; set; }
        public int satis_fatura_id { get; set; }
        /// <summary>
        /// invoiceid_post and pospaymentid_post are nullable long, so a missing id is null rather
        /// than 0, while pospaymentid_post in EczaciPosQueueAddRequest is a plain long.
        /// </summary>
        public long? invoiceid_post { get; set; }
        public DateTime date_post { get; set; }
        public long? pospaymentid_post { get; set; }
        public string currentidentifier_post { get; set; }
        public string currentfirstname_post { get; set; }
        public string currentlastname_post { get; set; }
        /// <summary>
        /// totalamount_post and totalamount are separate nullable decimals; this type neither
        /// compares them nor copies one into the other.
        /// </summary>
        public decimal? totalamount_post { get; set; }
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
        public decimal? cashamount { get; set; }
        public decimal? creditcardfirstamount { get; set; }
        public decimal? creditcardsecondamount { get; set; }
        public decimal? openaccountamount { get; set; }
        public decimal? efttransferamount { get; set; }
        /// <summary>
        /// explanation and aciklama are two distinct string members, each sent on its own.
        /// </summary>
        public string explanation { get; set; }
        public string status { get; set; }
        public bool finished { get; set; }
        public string terminalserialnumber { get; set; }
        public DateTime updatedate { get; set; }
        public string documentno { get; set; }
        public string aciklama { get; set; }
    }
}
