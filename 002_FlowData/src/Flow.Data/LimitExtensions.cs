/*
 * Copies string settings onto a limit plugin's properties through component model type converters.
 * Each pair is applied in order, so a repeated key leaves the last value set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq.Expressions;
using Flow.Plugin;
using Flow.Plugin.Limit;
using Microsoft.EntityFrameworkCore;

namespace Flow.Data
{
    public static class LimitExtensions
    {
        public static void SetLimitPluginProperties(this ILimitPlugin value, KeyValuePair<string, string>[] Properties)
        {
            var propertyDescriptors = TypeDescriptor.GetProperties(value);
            foreach (var pair in Properties)
            {
                // The name match ignores case; keys with no matching property, and properties
                // whose converter cannot read strings, are skipped without notice.
                if (propertyDescriptors.Find(pair.Key, true) is not PropertyDescriptor propertyDescriptor)
                {
                    continue;
                }

                var typeConverter = propertyDescriptor.Converter;
                if (typeConverter is null)
                {
                    continue;
                }

                var context = new TypeDescriptorContext() { Instance = value, PropertyDescriptor = propertyDescriptor };
                if (typeConverter.CanConvertFrom(context, typeof(string)))
                {
                    // Parses with the invariant culture so stored values read the same whatever
                    // the current culture is; a conversion or setter failure is not caught and
                    // stops the remaining pairs.
                    propertyDescriptor.SetValue(value, typeConverter.ConvertFromString(context, CultureInfo.InvariantCulture, pair.Value));
                }
            }
        }
    }
    /// <summary>
    /// Minimal context handed to converters: it carries only the target instance and property,
    /// returns no services and ignores change notifications.
    /// </summary>
    class TypeDescriptorContext : ITypeDescriptorContext
    {
        public IContainer Container { get; internal set; }

        public object Instance { get; internal set; }

        public void OnComponentChanged() { }

        public bool OnComponentChanging()
        {
            return false;
        }

        public PropertyDescriptor PropertyDescriptor { get; internal set; }

        public object GetService(Type serviceType)
        {
            return null;
        }
    }
}
