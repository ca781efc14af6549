/*
 * Base for enumeration-style classes whose values are public static fields of the subclass, each
 * pairing an integer Id with an ISmsServices. GetAll finds these values by reflection, and
 * FromValue looks one up by Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace RALSAREL.Entegration.SMSEntegration
{
    public abstract class Enumeration:IComparable
    {
        public ISmsServices smsFirma { get; private set; }
        public int Id { get; private set; }

        protected Enumeration(int id,ISmsServices smsFirma)
        {
            Id = id;
            this.smsFirma = smsFirma;
        }

        public static IEnumerable<T> GetAll<T>() where T : Enumeration
        {
            // DeclaredOnly limits the search to fields declared on T itself. Every such public
            // static field must hold a T, or the Cast below throws.
            var fields = typeof(T).GetFields(BindingFlags.Public |
                BindingFlags.Static |
                BindingFlags.DeclaredOnly);

            return fields.Select(f => f.GetValue(null)).Cast<T>();
        }

        public int CompareTo(object other)
            => Id.CompareTo(((Enumeration)other).Id);

        public static T FromValue<T>(int value) where T : Enumeration
        {
            return Parse<T>(item => item.Id == value);
        }
        private static T Parse<T>(Func<T, bool> predicate) where T : Enumeration
        {
            var matchingItem = GetAll<T>().FirstOrDefault(predicate);

            // An Id with no matching field throws. With duplicate Ids, the first field returned by
            // reflection wins.
            if (matchingItem == null)
                throw new Exception();

            return matchingItem;
        }
    }
}
