/*
 * Plain settable holder for a number decimal separator, a number group separator and a short date
 * pattern.
 */
using RALSAREL.Common.Objects.Logs;
using Newtonsoft.Json;

namespace RALSAREL.Common.Helpers
{
    public class SysConfig
    {
        public string NumberDecimalSeparator { get; set; }
        public string NumberGroupSeparator { get; set; }

        public string ShortDatePattern { get; set; }

    }
}
