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
        TimestampArray,

        // Names callers use for the same mappings. ParameterConverter knows only the five above,
        // so each one shares a value with them: the array kinds infer the element type as NA does.
        None = NA,
        Array = NA,
        array = NA,
        ArrayType = NA,
        ArrayNValues = NA,
        ArrayTypeForPostgreSql = NA,
        TableType = NA,
        Int = NA,
        StringPartType = NA,
        medula_recete_no_list = NA,
        String = VarChar,
        StringList = VarChar,
        StringArray = VarChar,
        Varchar = VarChar,
        MySqlText = Text,
        JSON = Text,
        DATETIMEARRAY = TimestampArray
    }
}
