/*
 * Response returning a staff account statement as a list of PersonelCariDokum rows. Each row pairs
 * an id, a date and a description with one transaction amount, a balance figure, and a
 * PersonelCariHareketTipi value naming the kind of movement.
 */
using RALSAREL.Common.BusinessMessages;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Kullanici
{
    [DataContract()]
    public class PersonelCariDokumResponse : BaseBusinessResponse
    {
        public List<PersonelCariDokum> CariDokum { get; set; }
    }

    [DataContract()]
    public class PersonelCariDokum
    {
        public int Id { get; set; }
        public DateTime Tarih { get; set; }
        public string Aciklama { get; set; }
        public decimal IslemTutar { get; set; }
        public decimal Bakiye { get; set; }
        public RALSAREL.Common.Constants.Enums.ProjectEnums.PersonelCariHareketTipi IslemTipi { get; set; }
    }
}
