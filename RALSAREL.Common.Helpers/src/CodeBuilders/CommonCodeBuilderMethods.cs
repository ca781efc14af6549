/*
 * Turns C# objects into SQL literal text for use as arguments to PostgreSQL functions. The insert
 * builders read an object's public properties by reflection, pass each value through
 * GetValueString, and join the results with commas. GetValueString decides each literal's form:
 * NULL, bare text, a dot-decimal number rounded to three places, a to_date call, or a quoted
 * string. InsertArrayItemParamaterGenerate wraps one such list per object as a row inside a typed
 * ARRAY. The two QR code builders skip reflection and emit a fixed column order by hand.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace RALSAREL.Common.Helpers.CodeBuilders
{
    public static class CommonCodeBuilderMethods
    {
        /// <summary>
        /// Matched by exact, case-sensitive property name, and only when replacePrimaryKeyColumn is
        /// set.
        /// </summary>
        private const string PrimaryKeyColumn = "id";

        /// <summary>
        /// replacePrimaryKeyColumn: the key column "id", unless it is the depended field, goes as
        /// NULL, so the database function gives the row its key.
        /// </summary>
        public static string InsertItemParamaterGenerate(DataBaseTypes InsertObject, string DependedFieldName, object DependedFieldValue, bool GetBase = false, bool replacePrimaryKeyColumn = false)
        {
            var ins = string.Empty;
            PropertyInfo[] propSet;
            // With GetBase, the walk climbs to the class directly beneath DataBaseTypes. That
            // drops properties added by deeper subclasses. If the object's own class derives
            // directly from DataBaseTypes, the walk stays on it.
            if (GetBase)
            {
                var flag = true;
                var type = InsertObject.GetType();
                while (flag)
                {
                    if (type.BaseType == typeof(DataBaseTypes))
                    {
                        flag = false;
                    }
                    else
                    {
                        type = type.BaseType;
                    }
                }
                propSet = type.GetProperties();
            }
            else
            {
                propSet = InsertObject.GetType().GetProperties();
            }

            // Values come out in the order GetProperties returns them, and that order must match
            // the parameter order of the target function.
            foreach (PropertyInfo pro in propSet)
            {


                var parmAdd = "NULL";
                // A depended field takes priority over the key replacement. Its value is rendered
                // with the bare-text flag, so a string "abc" is emitted unquoted as abc and must
                // already be valid SQL.
                if (DependedFieldName != null && pro.Name == DependedFieldName)
                {
                    parmAdd = GetValueString(DependedFieldValue,true);
                }
                else if (replacePrimaryKeyColumn && pro.Name == PrimaryKeyColumn)
                {
                    parmAdd = "NULL";
                }
                else
                {
                    parmAdd = GetValueString(pro.GetValue(InsertObject, null));
                }

                ins += parmAdd + ",";
            }
            // If the type has no properties, the result is an empty string.
            ins = ins.TrimEnd(',');
            return ins;

        }

        /// <summary>
        /// Emits 23 values in a fixed order that must match the target function's parameters. Each
        /// value except one goes through GetValueString.
        /// </summary>
        public static string QrCodeInsertItemParameterGenerate(RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_qr_kod qKodCurrent)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.qr_code_id));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.global_ticaret_numarasi));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.miad));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.parti_numarasi));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.seri_numarasi));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.karekod_durum));
            // Written unquoted in place of the object's value in this seventh slot, so SQL reads
            // it as a name rather than a string.
            sb.AppendFormat("{0}," , "faturaKalemId");
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.urun_id));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.alis_bildirimi));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.satis_fatura_kalem_id));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.satis_bildirimi));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.takas_id));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.takas_tipi));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.takas_bildirimi));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.emanet_id));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.stokta_mi));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.bulundugu_yer));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.son_islem_its_kod));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.aktif));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.alim_iade_kalem_id));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.alim_iade_bildirimi));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.its_sonuc));
            sb.AppendFormat("{0}" , GetValueString(qKodCurrent.manuel_karekod));

            return sb.ToString();
        }
        /// <summary>
        /// Same 23 slots as the plain QR builder, with two differences. The seventh slot takes
        /// alis_fatura_kalem_id from the object, and the bare faturaKalemId name moves to the
        /// twentieth slot instead of alim_iade_kalem_id.
        /// </summary>
        public static string QrCodeIadeInsertItemParameterGenerate(RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_qr_kod qKodCurrent)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.qr_code_id));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.global_ticaret_numarasi));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.miad));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.parti_numarasi));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.seri_numarasi));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.karekod_durum));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.alis_fatura_kalem_id));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.urun_id));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.alis_bildirimi));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.satis_fatura_kalem_id));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.satis_bildirimi));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.takas_id));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.takas_tipi));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.takas_bildirimi));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.emanet_id));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.stokta_mi));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.bulundugu_yer));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.son_islem_its_kod));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.aktif));
            sb.AppendFormat("{0}," , "faturaKalemId");
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.alim_iade_bildirimi));
            sb.AppendFormat("{0}," , GetValueString(qKodCurrent.its_sonuc));
            sb.AppendFormat("{0}" , GetValueString(qKodCurrent.manuel_karekod));
            return sb.ToString();
        }

        /// <summary>
        /// A list of depended names is passed here. This overload is also the one
        /// InsertArrayItemParamaterGenerate resolves to, since it passes typed lists.
        /// </summary>
        public static string InsertItemParamaterGenerate(DataBaseTypes InsertObject, List<string> DependedFieldNameList = null, List<object> DependedFieldValueList = null, bool GetBase = false, bool replacePrimaryKeyColumn = false)
        {
            var ins = string.Empty;

            PropertyInfo[] propSet;
            // Only one level up is taken. When the immediate base is DataBaseTypes itself, the
            // object's own class is used instead.
            if (GetBase && InsertObject.GetType().BaseType != typeof(DataBaseTypes))
            {
                // Sorting by MetadataToken gives the declaration order of the properties, a stable
                // column order that plain GetProperties does not promise.
                propSet = InsertObject.GetType().BaseType.GetProperties().OrderBy(x => x.MetadataToken).ToArray();
            }
            else
            {
                propSet = InsertObject.GetType().GetProperties().OrderBy(x => x.MetadataToken).ToArray();
            }

            foreach (PropertyInfo pro in propSet)
            {
                // Any property of generic type named List`1 is skipped, so child collections do
                // not become columns.
                if (pro.PropertyType.Name == typeof(List<>).Name) continue;

                var parmAdd = "NULL";
                if (DependedFieldNameList != null && DependedFieldNameList.Contains(pro.Name))
                {
                    // With duplicate names, IndexOf picks the first. The value list must have an
                    // entry at that index, or indexing throws.
                    var index = DependedFieldNameList.IndexOf(pro.Name);
                    parmAdd = GetValueString(DependedFieldValueList[index],true);
                }
                else if (replacePrimaryKeyColumn && pro.Name == PrimaryKeyColumn)
                {
                    parmAdd = "NULL";
                }
                else
                {
                    parmAdd = GetValueString(pro.GetValue(InsertObject, null));
                }

                ins += parmAdd + ",";
            }
            ins = ins.TrimEnd(',');
            return ins;

        }
        /// <summary>
        /// The bare-text flag sends every non-null value, whatever its type, to plain ToString
        /// without quotes.
        /// </summary>
        private static string GetValueString(object obj,bool TireleriAtla=false)
        {
            var parmAdd = string.Empty;

            if (obj == null)
            {
                parmAdd = "NULL";
            }
            else if ((obj.GetType() == typeof(int) || obj.GetType() == typeof(bool) || obj.GetType()==typeof(System.Int16))|| TireleriAtla)
            {
                parmAdd = obj.ToString();
            }
            else if ((obj.GetType() == typeof(decimal) || obj.GetType() == typeof(double))|| TireleriAtla)
            {
                // ToString may use a comma as the decimal separator in some cultures, so commas
                // become dots; a value rendered as 1,5 becomes 1.5.
                parmAdd =RoundHelper.RoundToDecimal( obj,3).ToString().Replace(',', '.');
            }
            else if (obj.GetType() == typeof(DateTime))
            {
               DateTime dt = (DateTime)obj;
                // DateTime.MinValue and the other fixed date compared here both become NULL.
                if(dt==DateTime.MinValue || dt==new DateTime(1980,1,1))
                {
                    parmAdd = "NULL";

                }else
                parmAdd = string.Format("to_date('{0}','DD/MM/YYYY')", dt.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
            }
            else
            {
                // Doubling each single quote keeps the literal intact, so it's becomes 'it''s'.
                parmAdd = string.Format("'{0}'", obj.ToString().Replace("'","''"));
            }

            return parmAdd;
        }
        /// <summary>
        /// Produces a PostgreSQL int array literal: the list 1, 2, 3 becomes '{1,2,3}'::int[], and
        /// an empty list gives '{}'::int[].
        /// </summary>
        public static string GetListString(List<int> objList)
        {
            string result = string.Empty;
            foreach (var obj in objList)
            {
                result += string.Format("{0},", obj);
            }
            result = result.TrimEnd(',');
            result = "'{" + result + "}'::int[]";

            return result;
        }

        public static string InsertArrayItemParamaterGenerate(List<DataBaseTypes> InsertObjectList, List<string> DependedFieldNameList = null, List<object> DependedFieldValueList = null, bool GetBase = false)
        {
            // An empty list has no row to name the type by: the untyped '{}' takes the array type
            // of the function's parameter.
            if (InsertObjectList.Count == 0)
            {
                return "'{}'";
            }
            var result = "ARRAY[";

            foreach (var obj in InsertObjectList)
            {
                // Each object becomes a row constructor such as (1,'a'). The primary key is never
                // replaced here, because replacePrimaryKeyColumn is left at false.
                result += "(" + InsertItemParamaterGenerate(obj, DependedFieldNameList, DependedFieldValueList, GetBase) + ")";
                // Skips the comma after the final element, so two objects give (1,'a'),(2,'b').
                if( obj != InsertObjectList.Last())
                {
                    result += ",";
                }
            }

            // The cast names a database type after the first element's runtime class, so every
            // element must share that class and a composite type of that name must exist. For a
            // class foo the result is ARRAY[(…),(…)]::foo[].
            result += "]::"+(InsertObjectList.FirstOrDefault().GetType().Name) +"[]";

            return result;
        }
    }
}
