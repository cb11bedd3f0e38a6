using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;

namespace Flow.Plugin.Limit
{
    public class InputSourceConfigurationTypeConverter : TypeConverter
    {
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(InputSourceConfiguration));

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string xml)
            {
                using var reader = new StringReader(xml);
                return serializer.Deserialize(reader);
            }

            return base.ConvertFrom(context, culture, value);
        }
    }
}
