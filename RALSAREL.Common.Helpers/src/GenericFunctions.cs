/*
 * Reflection-based helpers for copying and comparing objects. CopyToObject copies public
 * properties by name into a new object. DeepCopy clones an object graph through MemberwiseClone
 * and then walks every reference-typed field, recursing through InternalCopy, CopyFields and
 * RecursiveCopyBaseTypePrivateFields. A reference-keyed visited map is shared across that walk, so
 * shared and cyclic references keep the same shape in the copy. FieldByFieldCompare and
 * ObjectComparer call each other to compare lists element by element and objects property by
 * property, with optional ignored property names. degisenSatislariAl uses them to collect the ids
 * of changed rows. Path-based property lookup and JSON-string comparison round out the class.
 */
using RALSAREL.Common.Helpers.ArrayExtensions;
using RALSAREL.Common.Objects.DataBaseTypes;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;

namespace RALSAREL.Common.Helpers
{
    public static class GenericFunctions
    {
        /// <summary>
        /// MemberwiseClone is protected on Object, so it is fetched once by reflection and invoked
        /// on arbitrary objects to make their shallow copies.
        /// </summary>
        private static readonly System.Reflection.MethodInfo CloneMethod = typeof(Object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

        /// <summary>
        /// Creates a new T and copies every public property of T from the source's property of the
        /// same name by reflection; a property the source lacks is left at its default.
        /// </summary>
        public static T CopyToObject<T>(object parentObject)
        {
            var toObj = Activator.CreateInstance(typeof(T));
            foreach (var prop in typeof(T).GetProperties())
            {
                prop.SetValue(toObj, parentObject.GetType().GetProperty(prop.Name)?.GetValue(parentObject));
            }
            return (T)toObj;
        }

        /// <summary>
        /// Strings count as primitive here alongside the runtime primitives. Other value types such
        /// as decimal or DateTime do not count, so the deep copy walks into them.
        /// </summary>
        public static bool IsPrimitive(this Type type)
        {
            if (type == typeof(String)) return true;
            return (type.IsValueType & type.IsPrimitive);
        }

        /// <summary>
        /// The visited map compares keys by reference, not by Equals, so two distinct but equal
        /// objects each get their own clone, while one instance reached twice maps to a single
        /// clone.
        /// </summary>
        public static T DeepCopy<T>(this T original) where T : class
        {
            return InternalCopy(original, new Dictionary<object, object>(new ReferenceEqualityComparer())) as T;
        }

        private static object InternalCopy(object originalObject, IDictionary<object, object> visited)
        {
            //Clone kökü
            if (originalObject == null) return null;  //Object eğer null ise tüm referanslar kesilsin.
            var typeToReflect = originalObject.GetType();
            if (IsPrimitive(typeToReflect)) return originalObject;  //objenin tipi, Başlangıçta belirlenen referans değerlerinden ise referansı kırmıyor.
            if (visited.ContainsKey(originalObject)) return visited[originalObject];   //ilerlediği her databasetype'ların adreslerini referans olarak alıyor. //Aynı instance aynı tipi ikinci gelmesi durumunda AYNI memoriyi kullanmak için
            // Delegate fields are not cloned; they become null in the copy.
            if (typeof(Delegate).IsAssignableFrom(typeToReflect)) return null;
            // The shallow clone already holds every field value, so only reference-typed fields
            // need replacing afterwards; primitive and string fields are skipped in CopyFields.
            var cloneObject = CloneMethod.Invoke(originalObject, null);
            // The clone is recorded before its elements and fields are copied, so a cycle back to this object
            // resolves to the clone and does not recurse forever.
            visited.Add(originalObject, cloneObject);
            // Arrays of primitives or strings stay as the shallow clone, since their elements need
            // no further copying.
            if (typeToReflect.IsArray && !IsPrimitive(typeToReflect.GetElementType()))
            {
                var clonedArray = (Array)cloneObject;
                // Array elements are deep-copied in place, after the array is recorded in
                // visited.
                clonedArray.ForEach((array, indices) => array.SetValue(InternalCopy(clonedArray.GetValue(indices), visited), indices));
            }
            CopyFields(originalObject, visited, cloneObject, typeToReflect, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
            // GetFields on the derived type does not return private fields declared in base
            // classes, so each base type in the chain is visited separately for its private
            // fields.
            RecursiveCopyBaseTypePrivateFields(originalObject, visited, cloneObject, typeToReflect);
            return cloneObject;
        }

        private static void RecursiveCopyBaseTypePrivateFields(object originalObject, IDictionary<object, object> visited, object cloneObject, Type typeToReflect)
        {
            if (typeToReflect.BaseType != null)
            {
                // Recursion runs before the copy, so private fields are handled starting from the
                // topmost base type and working down.
                RecursiveCopyBaseTypePrivateFields(originalObject, visited, cloneObject, typeToReflect.BaseType);
                CopyFields(originalObject, visited, cloneObject, typeToReflect.BaseType, BindingFlags.Instance | BindingFlags.NonPublic, info => info.IsPrivate);
            }
        }

        private static void CopyFields(object originalObject, IDictionary<object, object> visited, object cloneObject, Type typeToReflect, BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy, Func<System.Reflection.FieldInfo, bool> filter = null)
        {
            foreach (var fieldInfo in typeToReflect.GetFields(bindingFlags))
            {
                if (filter != null && filter(fieldInfo) == false) continue;
                if (IsPrimitive(fieldInfo.FieldType)) continue;
                var originalFieldValue = fieldInfo.GetValue(originalObject);
                var clonedFieldValue = InternalCopy(originalFieldValue, visited);
                fieldInfo.SetValue(cloneObject, clonedFieldValue);
            }
        }

        /// <summary>
        /// Returns false when the runtime types differ. Enumerables are compared pairwise in order,
        /// and other objects are compared property by property through ObjectComparer.
        /// </summary>
        public static bool FieldByFieldCompare<T>(this T TargetObject, object refObject, List<string> IgnoreList = null) where T : class
        {
            bool IsEqual = true;
            if (TargetObject.GetType() != refObject.GetType())
            {
                return false;
            }
            if (typeof(IEnumerable).IsAssignableFrom(refObject.GetType()))
            {
                //Compare Lists
                IEnumerator enumModel = (TargetObject as IEnumerable).GetEnumerator();
                IEnumerator enumRefModel = (refObject as IEnumerable).GetEnumerator(); //eski satırlar db den gelen satırlar ve ekranda değiştileceği için bunları referans aldım.

                // Stops when either sequence runs out; lists of different lengths compare
                // unequal.
                bool hasModel, hasRef;
                // The non-short-circuit & always advances both enumerators. For example, with
                // [a,b] against [a], the second pass gives hasModel true and hasRef false, so the
                // check below marks the lists unequal.
                while ((hasModel = enumModel.MoveNext()) & (hasRef = enumRefModel.MoveNext()))
                {
                    IsEqual = FieldByFieldCompare<object>(enumModel.Current, enumRefModel.Current, IgnoreList);
                    if (!IsEqual)
                    {
                        break;
                    }
                }
                if (IsEqual && hasModel != hasRef)
                {
                    IsEqual = false;
                }
            }
            else
            {
                IsEqual = ObjectComparer(TargetObject, refObject, IgnoreList);
            }
            return IsEqual;
        }

        ///<summary>
        ///Degisen Satışlar Bulma
        /// Eger object'te comparer'ın içindeki object'ler bir listeyse
        ///bu listlerin içindeki objekler ile tek tek databasten gelmiş objektlerin karsılastırılmasızı saglıyor. 
        ///Degisen Satışları tespit ediyor.
        ///</summary>
        public static List<int> degisenSatislariAl<T>(this T TargetObject, object refObject, List<string> IgnoreList = null) where T : class
        {
            List<int> degisenSatislist = new List<int>();

            if (TargetObject.GetType() != refObject.GetType())
            {
                return degisenSatislist;
            }
            if (typeof(IEnumerable).IsAssignableFrom(refObject.GetType()))
            {
                IEnumerator enumModel = (TargetObject as IEnumerable).GetEnumerator();
                IEnumerator enumRefModel = (refObject as IEnumerable).GetEnumerator(); //db'den gelen listeler karsılastırma referansı

                // The && stops at the shorter list without advancing the other one, so elements
                // beyond the common length are never reported as changed.
                while (enumModel.MoveNext() && enumRefModel.MoveNext())
                {
                    if (!FieldByFieldCompare<object>(enumModel.Current, enumRefModel.Current, IgnoreList))
                    {
                        // Each element must be ralsarel_view_kasa_tahsilat_ekran; otherwise the
                        // cast gives null and the next line throws.
                        var id = (enumModel.Current as ralsarel_view_kasa_tahsilat_ekran).kasa_tahsilat_id;
                        degisenSatislist.Add(id);
                    }
                }
            }
            return degisenSatislist;
        }

        #region "ObjectComparer"
        /// <summary>
        /// Property values whose type lies outside the System namespace and is not an enum are
        /// compared recursively; a null target value makes them unequal. Every other value goes
        /// through Equals. IgnoreList is checked only on that simple-value path, and comparison
        /// stops at the first mismatch.
        /// </summary>
        private static bool ObjectComparer(object objFirst, object objTarget, List<string> IgnoreList = null)
        {
            bool IsEqual = true;
            foreach (var propFirst in objFirst.GetType().GetProperties())
            {
                var valueFirst = propFirst.GetValue(objFirst, null);
                if (valueFirst != null && valueFirst.GetType().Namespace != "System" && !valueFirst.GetType().IsEnum)
                {
                    var valueTarget = propFirst.GetValue(objTarget, null);
                    IsEqual = valueTarget != null && FieldByFieldCompare(valueFirst, valueTarget, IgnoreList);
                }
                else
                {
                    if (IgnoreList == null)
                    {
                        if (!ObjectValueComparer(propFirst.GetValue(objFirst, null), propFirst.GetValue(objTarget, null)))
                        {
                            IsEqual = false;
                        }
                    }
                    else
                    {
                        if (!IgnoreList.Contains(propFirst.Name) && !ObjectValueComparer(propFirst.GetValue(objFirst, null), propFirst.GetValue(objTarget, null)))
                        {
                            IsEqual = false;
                        }
                    }
                }
                if (!IsEqual)
                    break;
            }
            return IsEqual;
        }
        /// <summary>
        /// Both checks use Object.Equals, so the result is simply that call's result; two nulls
        /// compare equal.
        /// </summary>
        private static bool ObjectValueComparer(object objFirst, object objTarget)
        {
            if (objFirst != null && objTarget != null)
                if (Object.Equals(objFirst, objTarget))
                    return true;
            if (Object.Equals(objFirst, objTarget))
                return true;
            else
                return false;
        }
        #endregion "ObjectComparer"
        /// <summary>
        /// Dotted paths are resolved one segment at a time; for example, "A.B.C" splits into "A"
        /// and "B.C", and "B.C" is then resolved on A's value. A name with no matching property
        /// yields null.
        /// </summary>
        public static object GetPropertyValue(object src, string propName)
        {
            if (propName.Contains("."))//if field is nested so recursively get the nested field
            {
                var temp = propName.Split(new char[] { '.' }, 2);
                return GetPropertyValue(GetPropertyValue(src, temp[0]), temp[1]);
            }
            else
            {
                var prop = src.GetType().GetProperty(propName);
                return prop != null ? prop.GetValue(src, null) : null;
            }
        }

        /// <summary>
        /// Objects are equal here only when JsonHelper produces identical strings for them, so
        /// property order and formatting in the output both count.
        /// </summary>
        public static bool CompareObjects(object obj1, object obj2)
        {
            string w1 = JsonHelper.SerializeObject(obj1);
            string w2 = JsonHelper.SerializeObject(obj2);
            if (!w1.Equals(w2))
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Equals uses == on operands typed as object, which is reference equality. This is what lets
    /// DeepCopy track instances rather than values.
    /// </summary>
    public class ReferenceEqualityComparer : EqualityComparer<object>
    {
        public override bool Equals(object x, object y)
        {
            return x == y;
        }

        public override int GetHashCode(object obj)
        {
            if (obj == null) return 0;
            return obj.GetHashCode();
        }
    }
}
