/*
 * Lets an Enumeration travel in JSON as its bare Value, read back by deserializing a TValue and
 * matching it to a static instance.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace VELTADEX.PortalCondomino.Entities
{
    /// <summary>
    /// Writes an Enumeration as its Value and reads it back through FromValue.
    /// </summary>
    public class EnumerationConverter<TEnum, TValue> : JsonConverter<TEnum>
        where TEnum : Enumeration<TEnum, TValue>
    {
        public override TEnum Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // FromValue uses Single, so a value that no instance has throws instead of giving
            // null.
            return Enumeration<TEnum, TValue>.FromValue(JsonSerializer.Deserialize<TValue>(ref reader, options)!);
        }

        public override void Write(Utf8JsonWriter writer, TEnum value, JsonSerializerOptions options)
        {
            JsonSerializer.Serialize(writer, value.Value, options);
        }
    }
}
