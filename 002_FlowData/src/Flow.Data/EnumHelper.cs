/*
 * Maps enum members to display text and image keys read from attributes on their fields, falling
 * back to the member name, and parses text back into a member. The single-value lookups
 * GetDescription and GetImageKey feed the list and dictionary builders. GetValue tries
 * Enum.TryParse before scanning GetDescriptions, so text that matches a member name wins over a
 * matching description. EnumImageKeyAttribute carries the key that GetImageKey reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Flow.Data
{
    public static class EnumHelper
    {
        /// <summary>
        /// Looks up the field named by value.ToString() and returns the first
        /// EnumDescriptionAttribute's Description, or the member name when there is none. The value
        /// must be a single defined member, because a combined or undefined value has no field of
        /// that name.
        /// </summary>
        public static string GetDescription(Enum value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            var name = value.ToString();
            var attributes = (EnumDescriptionAttribute[])value.GetType().GetField(name).GetCustomAttributes(typeof(EnumDescriptionAttribute), false);

            if (attributes != null && attributes.Length > 0)
            {
                return attributes[0].Description;
            }

            return value.GetType().GetEnumName(value);
        }

        /// <summary>
        /// Uses the same lookup as GetDescription but for EnumImageKeyAttribute. Only attributes on
        /// the member field are read, not one placed on the enum type itself.
        /// </summary>
        public static string GetImageKey(Enum value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            var name = value.ToString();
            var attributes = (EnumImageKeyAttribute[])value.GetType().GetField(name).GetCustomAttributes(typeof(EnumImageKeyAttribute), false);

            if (attributes != null && attributes.Length > 0)
            {
                return attributes[0].ImageKey;
            }

            return value.GetType().GetEnumName(value);
        }

        /// <summary>
        /// Returns KeyValuePair&lt;Enum, string&gt; items in Enum.GetValues order. A type that is
        /// not an enum makes Enum.GetValues throw ArgumentException.
        /// </summary>
        public static IList GetDescriptions(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            var list = new ArrayList();
            foreach (Enum item in Enum.GetValues(type))
            {
                list.Add(new KeyValuePair<Enum, string>(item, GetDescription(item)));
            }
            return list;
        }

        /// <summary>
        /// Mirrors GetDescriptions(Type) but pairs each member with its image key.
        /// </summary>
        public static IList GetImageKeys(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            var list = new ArrayList();
            foreach (Enum item in Enum.GetValues(type))
            {
                list.Add(new KeyValuePair<Enum, string>(item, GetImageKey(item)));
            }
            return list;
        }

        /// <summary>
        /// An empty EnumsToExclude excludes nothing. T must be an enum at run time despite the
        /// looser constraint. Two members sharing one underlying value make Dictionary.Add throw
        /// ArgumentException on the second.
        /// </summary>
        public static Dictionary<T, string> GetDescriptions<T>(params T[] EnumsToExclude) where T : struct, IConvertible
        {
            var result = new Dictionary<T, string>();
            foreach (T item in Enum.GetValues(typeof(T)))
            {
                if (!EnumsToExclude.Contains(item))
                {
                    // Boxing through object is what allows the cast from the generic T to Enum.
                    result.Add(item, GetDescription((Enum)(object)item));
                }
            }
            return result;
        }

        /// <summary>
        /// Works like the generic GetDescriptions, with the same exclusion and duplicate-value
        /// rules, but stores image keys.
        /// </summary>
        public static Dictionary<T, string> GetImageKeys<T>(params T[] EnumsToExclude) where T : struct, IConvertible
        {
            var result = new Dictionary<T, string>();
            foreach (T item in Enum.GetValues(typeof(T)))
            {
                if (!EnumsToExclude.Contains(item))
                {
                    result.Add(item, GetImageKey((Enum)(object)item));
                }
            }
            return result;
        }

        /// <summary>
        /// Null or whitespace text throws ArgumentNullException. Enum.TryParse first matches member
        /// names, comma-separated lists and numeric strings; only then are descriptions compared,
        /// using the same case rule. Example: a member Off described as "Switched off" is found
        /// from "Off" by TryParse, and from "switched off" with ignoreCase by the description scan.
        /// </summary>
        public static T GetValue<T>(string text, bool ignoreCase = false) where T : struct, IConvertible
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                throw new ArgumentNullException(nameof(text));
            }

            if (Enum.TryParse<T>(text, ignoreCase, out var result))
            {
                return result;
            }

            var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            foreach (KeyValuePair<Enum, string> pair in GetDescriptions(typeof(T)))
            {
                if (pair.Value.Equals(text, comparison))
                {
                    return (T)(object)pair.Key;
                }
            }

            throw new ArgumentException("The value '" + text + "' could not be found.");
        }
    }

    /// <summary>
    /// Allowed once per enum type or member; GetImageKey reads only the member-level use.
    /// </summary>
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class EnumImageKeyAttribute : Attribute
    {
        /// <summary>
        /// Set only by the constructor and exposed through a getter-only property.
        /// </summary>
        private string imageKey;
        public string ImageKey
        {
            get { return imageKey; }
        }
        public EnumImageKeyAttribute(string imageKey)
        {
            this.imageKey = imageKey;
        }
    }
}
