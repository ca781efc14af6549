/*
 * Plain record of ids, recete_no, a user's id and name, and two DateTime values; neither date is
 * nullable, so a date that is never set stays DateTime.MinValue.
 */
using System;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    public class MedulaReceteOnayObjects
    {
        public int id { get; set; }
        public int recete_id { get; set; }
        public string recete_no { get; set; }
        public int kullanici_id { get; set; }
        public string kullanici_adi { get; set; }
        public DateTime islem_tarihi { get; set; }
        public DateTime onay_iptal_tarihi { get; set; }    
    }
}
