/*
 * Request for a staff account statement, keyed only by a processing date.
 */
using RALSAREL.Common.BusinessMessages;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Kullanici
{
    [DataContract()]
    public class PersonelCariDokumRequest : BaseBusinessRequest
    {
        public DateTime IslemTarihi { get; set; }
    }
}
