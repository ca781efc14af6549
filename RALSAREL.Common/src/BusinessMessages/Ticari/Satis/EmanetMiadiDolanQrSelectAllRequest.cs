/*
 * Request carrying a nullable miadBitisTarihi, which may be left null, and an int HastaId that
 * defaults to 0.
 */
using RALSAREL.Common.BusinessMessages;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class EmanetMiadiDolanQrSelectAllRequest : BaseBusinessRequest
    {
        public Nullable<DateTime> miadBitisTarihi { get; set; }
        public int HastaId { get; set; }
    }
}
