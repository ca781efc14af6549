/*
 * Plain class, with no serialization attributes, describing one Takas line: its takas_id, a
 * product name, and urun_adet and mf_adet counts.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasDetailInfo
    {
        public int takas_id { get; set; }
        public string urun_adi { get; set; }
        public int urun_adet { get; set; }
        public int mf_adet { get; set; }

    }
}
