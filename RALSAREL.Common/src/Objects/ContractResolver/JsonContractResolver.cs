/*
 * Json.NET contract resolver that first lets the default resolver build each property. It then
 * applies the project's own attributes on top. EJsonIgnore drops the member outright.
 * EJsonProperty overrides selected serialization settings, and each setting it leaves unset keeps
 * the value the base resolver produced.
 */
using RALSAREL.Common.Objects.Attributes;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Reflection;

namespace RALSAREL.Common.Objects.ContractResolver
{
    public class JsonContractResolver : DefaultContractResolver
    {
        protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
        {
            JsonProperty property = base.CreateProperty(member, memberSerialization);

            // Checked first. When EJsonIgnore is present the member is skipped and any
            // EJsonProperty on it is never read.
            if (member.GetCustomAttribute<EJsonIgnore>() != null)
            {
                property.Ignored = true;
                return property;
            }

            EJsonProperty myProperty = member.GetCustomAttribute<EJsonProperty>();

            if (myProperty == null)
            {
                return property;
            }

            // A null, empty or whitespace name keeps the name the base resolver chose.
            if (!string.IsNullOrWhiteSpace(myProperty.PropertyName))
            {
                property.PropertyName = myProperty.PropertyName;
            }
            // An Order of 0 counts as unset, so 0 can never be applied as an explicit order
            // through this attribute.
            if (myProperty.Order != 0)
            {
                property.Order = myProperty.Order;
            }

            // Copied unconditionally. They replace whatever the base resolver set, for example
            // from a standard [JsonProperty] on the same member.
            property.Required = myProperty.Required;
            property.IsReference = myProperty.IsReference;

            // Each nullable setting is copied only when it has a value. Otherwise the base
            // resolver's value, or the serializer-wide default, still applies.
            if (myProperty.NullValueHandling.HasValue)
            {
                property.NullValueHandling = myProperty.NullValueHandling;
            }
            if (myProperty.DefaultValueHandling.HasValue)
            {
                property.DefaultValueHandling = myProperty.DefaultValueHandling;
            }
            if (myProperty.ReferenceLoopHandling.HasValue)
            {
                property.ReferenceLoopHandling = myProperty.ReferenceLoopHandling;
            }
            if (myProperty.ObjectCreationHandling.HasValue)
            {
                property.ObjectCreationHandling = myProperty.ObjectCreationHandling;
            }
            if (myProperty.TypeNameHandling.HasValue)
            {
                property.TypeNameHandling = myProperty.TypeNameHandling;
            }
            if (myProperty.ItemReferenceLoopHandling.HasValue)
            {
                property.ItemReferenceLoopHandling = myProperty.ItemReferenceLoopHandling;
            }
            if (myProperty.ItemTypeNameHandling.HasValue)
            {
                property.ItemTypeNameHandling = myProperty.ItemTypeNameHandling;
            }

            // Copied unconditionally, like Required and IsReference.
            property.ItemIsReference = myProperty.ItemIsReference;

            return property;
        }
    }
}
