/*
 * Maps ADO.NET rows and tables onto instances of a type T by matching each column name exactly to
 * a public property name through reflection. The list, collection and array methods each call
 * MapSingleObject once per row, in row order. MapSingleObject builds one T and passes every column
 * value to SetInstanceValue. SetInstanceValue picks a conversion by the property type or the
 * column type, and parses PostgreSQL array text such as "{1,2,3}" through the ParseTo helpers.
 * When T is int[], the row's first column is read as a PostgreSQL integer array instead.
 */
using Devart.Data.PostgreSql;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Dynamic;
using System.Reflection;
using System.Text;

namespace RALSAREL.Common.Helpers
{
    public static class MappingHelper
    {
        public static T MapSingleObject<T>(this DataRow SourceRow)
        {
            T retVal = default(T);
            object RetValObj = null;

            if (SourceRow != null)
            {
                // Only column 0 is read here. The loop reads PgSqlArray indexes 1 through Length
                // and stores each at one position lower, so "{4,7}" gives tempIntArray[0]=4 and
                // tempIntArray[1]=7. An empty array text gives a zero-length int[].
                if (typeof(T) == typeof(int[]))
                {
                    PgSqlArray tempVal = PgSqlArray.Parse(SourceRow[0].ToString(), PgSqlType.Integer);
                    int[] tempIntArray = new int[tempVal.Length];

                    if (tempVal.Length > 0)
                    {
                        for (int tempCounter = 1; tempCounter <= tempVal.Length; tempCounter++)
                        {
                            tempIntArray[tempCounter - 1] = (int)tempVal[new int[] { tempCounter }];
                        }
                    }

                    retVal = (T)(object)tempIntArray;
                    return retVal;
                }

                // T needs a public parameterless constructor, because Activator.CreateInstance
                // builds the instance with no arguments.
                RetValObj = Activator.CreateInstance(typeof(T));

                PropertyInfo[] RetValProperties = typeof(T).GetProperties();

                foreach (DataColumn DataColumnInstance in SourceRow.Table.Columns)
                {
                    // DBNull is turned into plain null so that none of SetInstanceValue's
                    // conversion branches fire. The null then reaches the final branch and is
                    // passed to SetValue.
                    if (SourceRow[DataColumnInstance] != DBNull.Value)
                    {
                        SetInstanceValue(DataColumnInstance, RetValProperties, RetValObj, SourceRow[DataColumnInstance]);
                    }
                    else
                    {
                        SetInstanceValue(DataColumnInstance, RetValProperties, RetValObj, null);
                    }
                }
            }

            retVal = (T)RetValObj;

            return retVal;
        }

        /// <summary>
        /// A null table returns null rather than an empty list. A table with no rows returns an
        /// empty list.
        /// </summary>
        public static List<T> MapMultipleObject<T>(this DataTable SourceTable)
        {
            List<T> RetVal = null;

            if (SourceTable != null)
            {
                RetVal = new List<T>();

                foreach (DataRow dataRowInstance in SourceTable.Rows)
                {
                    T Item = MapSingleObject<T>(dataRowInstance);
                    RetVal.Add(Item);
                }
            }

            return RetVal;
        }

        /// <summary>
        /// Works like MapMultipleObject, but fills an ObservableCollection. A null table returns
        /// null.
        /// </summary>
        public static ObservableCollection<T> MapMultipleObjectToCollection<T>(this DataTable SourceTable)
        {
            ObservableCollection<T> RetVal = null;

            if (SourceTable != null)
            {
                RetVal = new ObservableCollection<T>();

                foreach (DataRow dataRowInstance in SourceTable.Rows)
                {
                    T Item = MapSingleObject<T>(dataRowInstance);
                    RetVal.Add(Item);
                }
            }

            return RetVal;
        }

        public static T[] MapMultipleObjectToArray<T>(this DataTable SourceTable)
        {
            T[] RetVal = null;

            if (SourceTable != null)
            {
                int recordCount = SourceTable.Rows.Count;
                // The array is sized from Rows.Count, so result index i always holds the object
                // mapped from row i.
                RetVal = new T[recordCount];

                for (int index = 0; index < recordCount; index++)
                {
                    T item = MapSingleObject<T>(SourceTable.Rows[index]);
                    RetVal[index] = item;
                }
            }

            return RetVal;
        }

        /// <summary>
        /// Branches are tried in order and the first match wins. The property-type array branches
        /// run first, then the column-type branches (sbyte to bool, byte[] to a UTF-8 string,
        /// TimeSpan to a DateTime), then a direct assignment. The array parsers cast the value to
        /// string, so those properties expect the column to hold array text.
        /// </summary>
        private static void SetInstanceValue(DataColumn SourceColumn, PropertyInfo[] PropertyInfos, object TargetInstance, object TargetValue)
        {
            // Columns with no property of the same name are silently skipped.
            PropertyInfo Property = GetSelectedProperty(SourceColumn.ColumnName, PropertyInfos);

            if (Property == null)
            {
                return;
            }

            if (Property.PropertyType == typeof(int[]) && TargetValue != null)
            {
                int[] tempArrayVal = ParseToIntegerArray(TargetValue);
                Property.SetValue(TargetInstance, tempArrayVal, null);
            }
            else if (Property.PropertyType == typeof(double[]) && TargetValue != null)
            {
                double[] tempArrayVal = ParseToDoubleArray(TargetValue);
                Property.SetValue(TargetInstance, tempArrayVal, null);
            }
            else if (Property.PropertyType == typeof(string[]) && TargetValue != null)
            {
                string[] tempArrayVal = ParseToStringArray(TargetValue);
                Property.SetValue(TargetInstance, tempArrayVal, null);
            }
            else if (SourceColumn.DataType == typeof(sbyte) && TargetValue != null)
            {
                bool tempVal = Convert.ToBoolean(TargetValue);
                Property.SetValue(TargetInstance, tempVal, null);
            }
            else if (SourceColumn.DataType == typeof(byte[]) && TargetValue != null)
            {
                string tempByteVal = Encoding.UTF8.GetString(TargetValue as byte[]);
                Property.SetValue(TargetInstance, tempByteVal, null);
            }
            else if (SourceColumn.DataType == typeof(TimeSpan) && TargetValue != null)
            {
                // The time of day is added to today's date, so 08:30:00 becomes today at 08:30.
                DateTime tempVal = DateTime.Today;
                TimeSpan tss = (TimeSpan)TargetValue;
                tempVal = tempVal.Add(tss);
                Property.SetValue(TargetInstance, tempVal, null);
            }
            else if (Property != null && !DBNull.Value.Equals(TargetValue) && Property.PropertyType != typeof(byte[]) && Property.PropertyType != typeof(sbyte) && Property.PropertyType != typeof(string[]))
            {
                Property.SetValue(TargetInstance, TargetValue, null);
            }
        }

        private static double[] ParseToDoubleArray(object TargetValue)
        {
            // The outer braces are stripped and the text is split on commas. Empty entries are
            // kept, so "{}" yields one element. Any item that fails to parse becomes 0 because
            // TryParse sets its out value to 0, so "{1.5,x}" gives [1.5, 0].
            string[] stringArray = ((string)TargetValue).Trim('{').TrimEnd('}').Split(',');
            double[] doubleTemp = new double[stringArray.Length];

            for (int iforloop = 0; iforloop < stringArray.Length; iforloop++)
            {
                double.TryParse(stringArray[iforloop], out double num);
                doubleTemp[iforloop] = num;
            }

            return doubleTemp;
        }

        private static int[] ParseToIntegerArray(object TargetValue)
        {
            // RemoveEmptyEntries makes "{}" give a zero-length array. Unparsable items become 0,
            // as in the double parser.
            string[] stringArray = ((string)TargetValue).Trim('{').TrimEnd('}').Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            int[] intTemp = new int[stringArray.Length];

            for (int iforloop = 0; iforloop < stringArray.Length; iforloop++)
            {
                int.TryParse(stringArray[iforloop], out int num);
                intTemp[iforloop] = num;
            }

            return intTemp;
        }

        private static string[] ParseToStringArray(object TargetValue)
        {
            // Items are kept as raw text between commas, and any quotes around an item are left in
            // place.
            string[] stringArray = ((string)TargetValue).Trim('{').TrimEnd('}').Split(',');

            int nullItemCounter = 0;


            for (int iforloop = 0; iforloop < stringArray.Length; iforloop++)
            {
                // The literal token NULL becomes a null element, so "{a,NULL}" gives ["a", null].
                if (stringArray[iforloop] == "NULL")
                {
                    stringArray[iforloop] = null;
                    nullItemCounter++;
                }
            }

            // If every element was NULL, as in "{NULL}", the whole result is null instead of an
            // array of nulls.
            if (nullItemCounter == stringArray.Length)
            {
                stringArray = null;
            }
            

            return stringArray;
        }

        /// <summary>
        /// A linear scan with an exact, case-sensitive name comparison. It returns the first match,
        /// or null when no property matches.
        /// </summary>
        private static PropertyInfo GetSelectedProperty(string PropertyName, PropertyInfo[] PropertyInfos)
        {
            foreach (PropertyInfo PropertyInfoInstance in PropertyInfos)
            {
                if (PropertyInfoInstance.Name == PropertyName)
                {
                    return PropertyInfoInstance;
                }
            }

            return null;
        }
    }
}
