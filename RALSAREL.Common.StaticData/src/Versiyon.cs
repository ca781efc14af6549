/*
 * Caches a version string read through fun_updatelogs_selectversions, taking the first column of
 * the first row. LastVersion returns the initial empty text until BuildData succeeds, and a failed
 * or empty query keeps the previous value.
 */
using RALSAREL.Data;

namespace RALSAREL.Common.StaticData
{
    public static class Versiyon
    {
        public static void BuildData()
        {
            var cmd = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var res = cmd.ExecuteSpReader("fun_updatelogs_selectversions");
                if (res.HasValue)
                {
                    _Version = res.FirstTable.Rows[0][0].ToString();
                }
            }
            catch
            {
            }
        }

        public static string LastVersion
        {
            get
            {
                return _Version;
            }
        }

        private static string _Version = "";
    }
}
