/*
 * Request adding a user type, given its name and the integer id of the main type it belongs under.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Kullanici
{
    [DataContract]
    public class KullaniciTipiInsertRequest : BaseBusinessRequest
    {
        public string TipAdi { get; set; }

        public int AnaTipId { get; set; }
    }
}
