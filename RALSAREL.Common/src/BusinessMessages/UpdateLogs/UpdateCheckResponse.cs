/*
 * Response with three bool flags, one each for RT, DB and RxRuntime, plus an array of DBUpdateInfo
 * entries. Each DBUpdateInfo pairs an updateVersion string with an updateUrl string.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.UpdateLogs
{
    public class UpdateCheckResponse : BaseBusinessResponse
    {
        public bool isRTUpdateReleased { get; set; }
        public bool isDBUpdateReleased { get; set; }
        public bool isRxRuntimeUpdateReleased { get; set; }
        public DBUpdateInfo[] DBUpdateUrls { get; set; }
    }

    public class DBUpdateInfo
    {
        public string updateVersion { get; set; }
        public string updateUrl { get; set; }
    }
}
