/*
 * Deep-copies an object by serializing it to JSON and deserializing that text into a new instance
 * of the same type.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SOLRETOR.VELNONIX.Infrastructure.Utils
{
    public static class JsonObjectCloner
    {
        public static T DeepCopy<T>(this T source)
        {
            JsonSerializerOptions options = new JsonSerializerOptions()
            {
                ReferenceHandler = ReferenceHandler.IgnoreCycles
            };
            // Cyclic references are written as null, so the copy has no cycles; deserialization
            // uses default options.
            return JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(source, options), options: null);
        }
    }
}
