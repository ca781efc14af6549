/*
 * Flattens an object's public properties into multipart form fields for HttpClient requests. Each
 * non-null value becomes a StringContent part named after its property. A null object yields an
 * empty form.
 */
using System.Net.Http;

namespace RALSAREL.Entegration.EFaturaEntegrasyon.Extentions
{
    public static class MultipartFormDataExtensions
    {
        public static MultipartFormDataContent ToMultipartFormData(this object obj)
        {
            var multiPartFormObj = new MultipartFormDataContent();
            if (obj == null)
            {
                return multiPartFormObj;
            }
            foreach (var propLevelOne in obj.GetType().GetProperties())
            {
                var item = propLevelOne.GetValue(obj, null);
                // Null properties are left out entirely rather than sent as empty fields.
                if (item != null)
                {
                    // Values go through ToString(), so nested objects are sent as that text and
                    // are not expanded.
                    multiPartFormObj.Add(new StringContent(item.ToString()), propLevelOne.Name);
                }
            }
            return multiPartFormObj;
        }
    }
}
