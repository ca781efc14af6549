using System;

namespace RALSAREL.Data.DBExecuter.DBHelpers
{
    /// <summary>
    /// Marks a parameter as needing a special PostgreSQL type mapping; NA means no special mapping.
    /// </summary>
    public enum SpecialTypes
    {
        NA,
        Text,
        Boolean,
        VarChar,
        TimestampArray
    }
}
