using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Flow.Plugin.ReportServer
{
    public static class EnumHelper
    {
        /// <summary>
        /// Gets the default description of an enum
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetDescription(Enum value)
        {
            if (value == null) throw new ArgumentNullException("value");

            string rtnValue = value.ToString();
            // Only EnumDescriptionAttribute declared on the field counts. When several are
            // present, the first returned is used.
            EnumDescriptionAttribute[] attributes = (EnumDescriptionAttribute[])value.GetType().GetField(rtnValue).GetCustomAttributes(typeof(EnumDescriptionAttribute), false);
            if (attributes != null && attributes.Length > 0)
                rtnValue = attributes[0].Description;
            else
                rtnValue = value.GetType().GetEnumName(value);
            return rtnValue;
        }

        /// <summary>
        /// Gets the enum value and description of a custom enum
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static IList GetDescriptions(Type type)
        {
            if (type == null) throw new ArgumentNullException("type");

            ArrayList list = new ArrayList();
            // Entries follow Enum.GetValues order, which sorts by underlying value rather than
            // declaration order.
            foreach (Enum value in Enum.GetValues(type))
                list.Add(new KeyValuePair<Enum, string>(value, GetDescription(value)));
            return list;
        }

        /// <summary>
        /// Gets the enum value and description of specific custom enums
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="EnumsToExclude"></param>
        /// <returns></returns>
        public static Dictionary<T, string> GetDescriptions<T>(params T[] EnumsToExclude) where T : struct, IConvertible
        {
            var list = new Dictionary<T, string>();
            // Excluded values are matched with the type's default equality.
            foreach (T value in Enum.GetValues(typeof(T)))
                if (!EnumsToExclude.Contains(value))
                    list.Add(value, GetDescription((Enum)(object)value));
            return list;
        }

        /// <summary>
        /// Gets the enum value of an enum.
        /// The text can be the enum value (numeric value) or the enum description, or the enum name (text description) and also can ignore case if necessary.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="text"></param>
        /// <param name="ignoreCase"></param>
        /// <returns></returns>
        public static T GetValue<T>(string text, bool ignoreCase = false) where T : struct, IConvertible
        {
            // Empty or whitespace-only text also throws ArgumentNullException, not just null.
            if (string.IsNullOrWhiteSpace(text))
                throw new ArgumentNullException("text");

            T rtnEnumValue = new T();
            bool valueFound = false;

            // get the enum value directly (i.e. numeric value or name)
            if (!Enum.TryParse<T>(text, ignoreCase, out rtnEnumValue))
            {
                // try to get the enum value from the enum description
                foreach (KeyValuePair<Enum, string> item in GetDescriptions(typeof(T)))
                {
                    // Descriptions are compared with invariant culture; ignoreCase applies here as
                    // well as in TryParse.
                    if (item.Value.Equals(text, ignoreCase ? StringComparison.InvariantCultureIgnoreCase : StringComparison.InvariantCulture))
                    {
                        // Unboxing succeeds because each key is a boxed T.
                        rtnEnumValue = (T)(item.Key as object);
                        valueFound = true;
                        break;
                    }
                }
                // The first matching description wins. If none matches, ArgumentException is
                // thrown rather than a default value returned.
                if (!valueFound)
                    throw new ArgumentException("The value '" + text + "' could not be found.");
            }
            return rtnEnumValue;
        }
    }
}
