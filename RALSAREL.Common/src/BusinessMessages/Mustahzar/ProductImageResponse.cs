/*
 * Response returning ProductImageObject records in the patientImage array. Each record holds an
 * image id, its product id and an image name string.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class ProductImageResponse : BaseBusinessResponse
    {
        [DataMember]
        public ProductImageObject[] patientImage { get; set; }
    }

    [DataContract]
    public class ProductImageObject
    {
        [DataMember]
        public int resim_id { get; set; }
        [DataMember]
        public int urun_id { get; set; }
        [DataMember]
        public string resim_adi { get; set; }
    }
}
