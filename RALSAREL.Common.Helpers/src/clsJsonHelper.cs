/*
 * Wraps Newtonsoft.Json serialization and deserialization in static methods. Most of them start
 * from the same base settings, with a new JsonContractResolver for each call, and then change
 * type-name embedding, null handling, formatting or date format. Each call builds its own settings
 * object, so no serializer state is shared between calls. SerializeWithType and
 * DeserializeWithType work as a pair: JSON written by the first carries $type metadata that the
 * second reads back. A derived resolver lowercases property names for one serialization path only.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RALSAREL.Common.Objects.ContractResolver;
using System.Globalization;
using System.IO;

namespace RALSAREL.Common.Helpers
{
    public static class JsonHelper
    {
        /// <summary>
        /// Returns a new instance every time, so callers can change it without affecting other
        /// calls.
        /// </summary>
        private static JsonSerializerSettings GenerateSettings()
        {
            return new JsonSerializerSettings { ContractResolver = new JsonContractResolver(), };
        }

        /// <summary>
        /// Verilen objeyi type degerini de atayarak serilize eder.
        /// </summary>
        /// <param name="jsonObject">serilaize edilecek nesne</param>
        /// <returns>serilaize edilmis nesne</returns>
        public static string SerializeWithType(object jsonObject)
        {
            var settings = GenerateSettings();
            // TypeNameHandling.All writes a $type property for each object, so the output can be
            // rebuilt into the concrete runtime types by DeserializeWithType.
            settings.TypeNameHandling = TypeNameHandling.All;

            return JsonConvert.SerializeObject(jsonObject, Formatting.Indented, settings);
        }

        /// <summary>
        /// Verilen JSON'i belirtilen tipe göre deserilize eder.
        /// </summary>
        /// <typeparam name="T">Deserilize edilecek type</typeparam>
        /// <param name="json">Deserilize edilecek JSON</param>
        /// <returns></returns>
        public static T DeserializeWithType<T>(string json)
        {
            var settings = GenerateSettings();           
            // Uses the $type entries in the input to choose which concrete types to instantiate,
            // which matches the output of SerializeWithType.
            settings.TypeNameHandling = TypeNameHandling.All;

            return JsonConvert.DeserializeObject<T>(json, settings);
        }

        /// <summary>
        /// Verilen JSON'i belirtilen tipe göre deserilize eder.
        /// </summary>
        /// <typeparam name="T">Destination Type</typeparam>
        /// <param name="json">Json Text</param>
        /// <param name="setting">Varsa kullanilan json settings</param>
        /// <returns></returns>
        public static T DeserializeWithTypeSettings<T>(string json, object setting = null)
        {
            var settings = GenerateSettings();

            // The parameter is typed object. Anything that is not a JsonSerializerSettings becomes
            // null here, and only its DateFormatString is used.
            var newSetting = setting as JsonSerializerSettings;

            settings.TypeNameHandling = TypeNameHandling.None;

            // Null JSON values leave target members unset. Unknown JSON properties are skipped
            // instead of throwing.
            settings.NullValueHandling = NullValueHandling.Ignore;

            settings.MissingMemberHandling = MissingMemberHandling.Ignore;

            settings.DateFormatString = newSetting?.DateFormatString;

            return JsonConvert.DeserializeObject<T>(json, settings);
        }

        public static string SerializeObjectWithSettings(object jsonObject)
        {
            // Builds settings directly instead of through GenerateSettings.
            // LowercaseContractResolver lowercases property names, null members are left out, and
            // the output stays on a single line.
            var settings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                ContractResolver = new LowercaseContractResolver()
            };

            return JsonConvert.SerializeObject(jsonObject, settings);
        }

        /// <summary>
        /// Uses the same settings as SerializeObject. Only the indented formatting differs.
        /// </summary>
        public static string Serialize(object jsonObject)
        {
            var settings = GenerateSettings();

            return JsonConvert.SerializeObject(jsonObject, Newtonsoft.Json.Formatting.Indented, settings);
        }

        public static string SerializeObject(object jsonObject)
        {
            var settings = GenerateSettings();

            return JsonConvert.SerializeObject(jsonObject, settings);
        }

        public static string SerializeObjectWithNoneFormat(object jsonObject)
        {
            var settings = GenerateSettings();
            // Leaves out null-valued members as well as indentation.
            settings.NullValueHandling = NullValueHandling.Ignore;

            return JsonConvert.SerializeObject(jsonObject, Newtonsoft.Json.Formatting.None, settings);
        }

        public static T Deserialize<T>(string json)
        {
            var settings = GenerateSettings();

            return JsonConvert.DeserializeObject<T>(json, settings);
        }

        /// <summary>
        /// With no target type, objects and arrays come back as JToken instances such as JObject or
        /// JArray.
        /// </summary>
        public static object DeserializeObject(string json)
        {
            var settings = GenerateSettings();

            return JsonConvert.DeserializeObject(json, settings);
        }

        public static string SerializeWithJsonTextWriter(object obj) // Buyukluk ve kucuklugyu tanimak icin eklendi
        {
            // Configures a JsonSerializer directly instead of settings, then writes through a
            // JsonTextWriter over a StringWriter.
            var serializer = new Newtonsoft.Json.JsonSerializer();
            serializer.Formatting = Formatting.Indented;
            serializer.MissingMemberHandling = MissingMemberHandling.Ignore;
            serializer.NullValueHandling = NullValueHandling.Ignore;
            serializer.DefaultValueHandling = DefaultValueHandling.Include;
            serializer.ContractResolver = new Objects.ContractResolver.JsonContractResolver();

            using (StringWriter sw = new StringWriter())
            {
                using (JsonTextWriter writer = new JsonTextWriter(sw))
                {
                    // Property names and string values are wrapped in double quotes.
                    writer.QuoteChar = '"';

                    serializer.Serialize(writer, obj);
                    // The StringWriter holds the written text, so it is read before both writers
                    // are disposed.
                    return sw.ToString();
                }
            }
        }


        public static object ParseObject(string json)
        {
            // Throws JsonReaderException when the top-level token is not an object, e.g. the array
            // [1,2].
            return JObject.Parse(json);
        }
    }

    public class LowercaseContractResolver : Objects.ContractResolver.JsonContractResolver
    {
        /// <summary>
        /// Invariant culture keeps the result independent of the current culture, e.g. "QrKodId"
        /// becomes "qrkodid".
        /// </summary>
        protected override string ResolvePropertyName(string propertyName)
        {
            return propertyName.ToLower(CultureInfo.InvariantCulture);
        }
    }
}
