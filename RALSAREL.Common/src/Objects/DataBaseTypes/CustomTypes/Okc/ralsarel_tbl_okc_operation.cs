/*
 * Row type holding an operation name, its request and response text, a numeric state and a device
 * id.
 */
namespace RALSAREL.Common.Objects.DataBaseTypes.CustomTypes.Okc
{
    public class ralsarel_tbl_okc_operation : DataBaseTypes
    {
        public long id { get; set; }
        public string operation { get; set; }
        public string request { get; set; }
        public string response { get; set; }
        public int state { get; set; }

        public int device_id { get; set; }
    }
}
