/*
 * Plugs masking into Json.NET serialization. When a contract is built for a member whose
 * serialized name is in one of the LogMaskingOptions field-name sets, its value provider is
 * wrapped. Reads then return a masked value, while writes pass through unchanged.
 * RalsarelLogger.Trace uses the shared Instance.
 */
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace RALSAREL.Common.Objects.Logs
{
    internal sealed class KvkkSafeContractResolver : DefaultContractResolver
    {
        public static readonly KvkkSafeContractResolver Instance = new KvkkSafeContractResolver();

        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            var property = base.CreateProperty(member, memberSerialization);
            // The lookup uses the resolved JSON property name, so renaming a member through a
            // JsonProperty attribute changes whether it is masked.
            var cat = LogMaskingOptions.GetCategoryFor(property.PropertyName);
            if (cat == null) return property;
            property.ValueProvider = new MaskingValueProvider(property.ValueProvider, cat.Value);
            return property;
        }

        private sealed class MaskingValueProvider : IValueProvider
        {
            private readonly IValueProvider inner;
            private readonly MaskCategory category;

            public MaskingValueProvider(IValueProvider inner, MaskCategory category)
            {
                this.inner = inner;
                this.category = category;
            }

            public object GetValue(object target)
            {
                var raw = inner.GetValue(target);
                if (raw == null) return null;
                var str = raw as string;
                // Non-string values such as numbers, dates or nested objects are replaced whole by
                // the fixed mask; strings are masked by their category.
                return str == null ? LogMaskingOptions.GenericMask : LogMasker.MaskByCategory(category, str);
            }

            public void SetValue(object target, object value)
            {
                inner.SetValue(target, value);
            }
        }
    }
}
