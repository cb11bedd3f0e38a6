/*
 * Turns a JSON string into an InputSourceConfiguration for code that uses TypeConverter.
 * InputSourceType, InputSourceID and Value are read by their exact property names. Other source
 * types are left to the base converter, and converting back to a string is also left to the base.
 */
using System.ComponentModel;
using System.Globalization;
using Newtonsoft.Json.Linq;

namespace Flow.Plugin.Limit
{
    public class InputSourceConfigurationTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string text)
            {
                // Text that is not a JSON object makes JObject.Parse throw instead of returning a
                // value.
                JObject json = JObject.Parse(text);
                // A missing or null property gives the default InputSourceType and a null ID or
                // Value, so {"Value":2.5} yields the default type, a null ID and 2.5. The indexer
                // matches names case-sensitively.
                return new InputSourceConfiguration
                {
                    InputSourceType = json[nameof(InputSourceConfiguration.InputSourceType)]?.ToObject<InputSourceType>() ?? default,
                    InputSourceID = json[nameof(InputSourceConfiguration.InputSourceID)]?.ToObject<int?>(),
                    Value = json[nameof(InputSourceConfiguration.Value)]?.ToObject<double?>()
                };
            }

            return base.ConvertFrom(context, culture, value);
        }
    }
}
