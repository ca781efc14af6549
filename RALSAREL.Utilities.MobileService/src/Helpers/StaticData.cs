using RALSAREL.Common.Constants.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Utilities.MobileService.Helpers
{
    /// <summary>
    /// Labels of the user log's operation codes, taken from ProjectEnums.LogIslemTipleri.
    /// </summary>
    public static class StaticData
    {
        public static readonly Dictionary<int, string> LogIslemTipleri = Enum.GetValues(typeof(ProjectEnums.LogIslemTipleri))
            .Cast<ProjectEnums.LogIslemTipleri>().GroupBy(x => (int)x).ToDictionary(x => x.Key, x => x.First().ToString());
    }
}
