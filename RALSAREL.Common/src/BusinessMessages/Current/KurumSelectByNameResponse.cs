/*
 * Response message returning a single ralsarel_tbl_cari_kurum record in kurum_bilgi.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class KurumSelectByNameResponse : BaseBusinessResponse
    {
        [DataMember]
        public ralsarel_tbl_cari_kurum kurum_bilgi { get; set; }
    }
}
