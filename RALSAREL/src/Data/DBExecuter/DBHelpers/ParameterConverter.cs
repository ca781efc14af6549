/*
 * Turns a ParameterContainer holding a list into a one-dimensional Devart PostgreSQL array
 * parameter. When DataType is NA, the element type is chosen from the runtime type of the first
 * list item. Otherwise it is chosen from the container's SpecialTypes value. Items are copied by
 * index into an object array whose length is the list's count. Lists that are empty, not an IList,
 * or of an unmatched type leave the parameter without a value.
 */
using System;
using System.Collections;
using Devart.Data.PostgreSql;

namespace RALSAREL.Data.DBExecuter.DBHelpers
{
    public static class ParameterConverter
    {
        internal static PgSqlParameter GetArrayParameter(ParameterContainer p)
        {
            var returnParameter = new PgSqlParameter(p.ParameterName, PgSqlType.Array);


            // The as-cast yields null for a value that is not an IList, including DBNull.Value
            // from ParameterBag. That case falls to the null branch below.
            var pgSqlValues = p.ParameterValue as IList;

            if (pgSqlValues != null && pgSqlValues.Count > 0)
            {
                PgSqlArray value = null;

                var convertedValueArray = new object[pgSqlValues.Count];

                // Only the first item decides the element type. The rest are copied without
                // checking.
                var itemType = pgSqlValues[0].GetType();



                if (p.DataType == SpecialTypes.NA)
                {
                    if (itemType == typeof(int))
                    {
                        CopyListToArray<int>(pgSqlValues, convertedValueArray);
                        // Rank 1 with a single dimension equal to the count. For example, {3, 5,
                        // 8} becomes an Int array of length 3.
                        value = new PgSqlArray(convertedValueArray, PgSqlType.Int, 1, new int[] { pgSqlValues.Count });
                    }
                    else if (itemType == typeof(decimal))
                    {
                        CopyListToArray<decimal>(pgSqlValues, convertedValueArray);
                        value = new PgSqlArray(convertedValueArray, PgSqlType.Numeric, 1, new int[] { pgSqlValues.Count });
                    }
                    else if (itemType == typeof(string))
                    {
                        CopyListToArray<string>(pgSqlValues, convertedValueArray);
                        value = new PgSqlArray(convertedValueArray, PgSqlType.VarChar, 1, new int[] { pgSqlValues.Count });
                    }
                    else if (itemType == typeof(DateTime))
                    {
                        CopyListToArray<DateTime>(pgSqlValues, convertedValueArray);
                        value = new PgSqlArray(convertedValueArray, PgSqlType.TimeStamp, 1, new int[] { pgSqlValues.Count });
                    }
                }
                else
                {
                    // Explicit types override inference. Text, Boolean, VarChar and TimestampArray
                    // are matched; any other value leaves the array null.
                    if (p.DataType == SpecialTypes.Text)
                    {
                        CopyListToArray<string>(pgSqlValues, convertedValueArray);
                        value = new PgSqlArray(convertedValueArray, PgSqlType.Text, 1, new int[] { pgSqlValues.Count });
                    }
                    else if (p.DataType == SpecialTypes.Boolean)
                    {
                        CopyListToArray<bool>(pgSqlValues, convertedValueArray);
                        value = new PgSqlArray(convertedValueArray, PgSqlType.Boolean, 1, new int[] { pgSqlValues.Count });
                    }
                    else if (p.DataType == SpecialTypes.VarChar)
                    {
                        CopyListToArray<string>(pgSqlValues, convertedValueArray);
                        value = new PgSqlArray(convertedValueArray, PgSqlType.VarChar, 1, new int[] { pgSqlValues.Count });
                    }
                    else if (p.DataType == SpecialTypes.TimestampArray)
                    {
                        CopyListToArray<DateTime>(pgSqlValues, convertedValueArray);
                        // TimestampArray maps to the time-zone-aware TimeStampTZ type, whereas
                        // inferred DateTime lists get TimeStamp.
                        value = new PgSqlArray(convertedValueArray, PgSqlType.TimeStampTZ, 1, new int[] { pgSqlValues.Count });
                    }
                }

                returnParameter.Value = value;
            }
            else
            {
                // Both Value and PgSqlValue are cleared, so the parameter still goes out, named
                // and typed as an array, without content.
                returnParameter.Value = null;
                returnParameter.PgSqlValue = null;
            }

            return returnParameter;
        }

        /// <summary>
        /// Copies each item as it is, with no conversion. targetArray must be at least as long as
        /// the list.
        /// </summary>
        private static void CopyListToArray<T>(IList sourceList, object[] targetArray)
        {
            for (int i = 0; i < sourceList.Count; i++)
            {
                targetArray[i] = sourceList[i];
            }
        }
    }
}
