/*
 * Response returning the integer id of the user type that was inserted.
 */
using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Kullanici
{
    [DataContract]
    public class KullaniciTipiInsertResponse : BaseBusinessResponse
    {
        public int Id { get; set; }
    }
}
