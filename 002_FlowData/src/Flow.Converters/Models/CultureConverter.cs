/*
 * Converts between strings and Culture values for code that uses TypeConverter. Text whose first
 * non-blank character is '{' is read as JSON of a Culture, and any other text goes to Set on a new
 * Culture. Going the other way, a Culture is written as JSON. Other source and target types are
 * left to the base converter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Flow.Data.Models;
using Newtonsoft.Json;

namespace Flow.Converters.Models
{
    public class CultureConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string text)
            {
                // Only leading whitespace is skipped for the '{' test, and the untrimmed text is
                // what gets parsed, so " {...}" is read as JSON while "en-US" goes to Set.
                return text.TrimStart().StartsWith('{') ? JsonConvert.DeserializeObject<Culture>(text) : new Culture().Set(text);
            }

            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is Culture cultureValue)
            {
                // The output is whatever JsonConvert makes of the Culture, not the text it may
                // have been built from; ConvertFrom reads it back as JSON only if it begins with
                // '{'.
                return JsonConvert.SerializeObject(cultureValue);
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
