/*
 * Converts between object sequences and DataTables using TypeDescriptor property metadata,
 * matching properties and columns by name. ToDataTable first builds the schema through
 * CreateDataTable, one column per property, then adds one row per item. Translate goes the other
 * way: it creates a new T for each row and copies values from matching columns, with special
 * handling for bool, enum, converter-supported and other property types. Translate takes the row
 * array when it is called, but items are built only when the result is enumerated, and each
 * enumeration builds fresh instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;

namespace Flow.Data.Extensions;

public static class DataTableExtensions
{
    public static DataTable ToDataTable<T>(this IEnumerable<T> items)
    {
        var tb = CreateDataTable<T>();
        var properties =
            TypeDescriptor.GetProperties(typeof(T));

        foreach (var item in items)
        {
            var row = tb.NewRow();
            foreach (PropertyDescriptor prop in properties)
                row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
            tb.Rows.Add(row);
        }

        return tb;
    }

    static DataTable CreateDataTable<T>()
    {
        var type = typeof(T);
        var properties =
            TypeDescriptor.GetProperties(type);

        var dt =
            new DataTable(type.Name);

        foreach (PropertyDescriptor prop in properties) {
            var columnType =
                Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
            if (columnType.IsEnum)
            {
                // An enum property gets a column of its underlying type, for example Int32 for a
                // default enum.
                columnType = columnType.GetEnumUnderlyingType();
            }
            dt.Columns.Add(prop.Name, columnType);
        }
        return dt;
    }

    public static IEnumerable<T> Translate<T>(this DataTable dt)
    {
        // Columns are looked up case-insensitively; properties with no matching column keep the
        // value set by T's parameterless constructor.
        var columnNames = dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
        var properties = TypeDescriptor.GetProperties(typeof(T));

        return
            from row in dt.Select()
            let item = Activator.CreateInstance<T>()!
            select PopulateItem(row, item);

        T PopulateItem(DataRow row, T item)
        {
            foreach (PropertyDescriptor property in properties)
            {
                if (!columnNames.Contains(property.Name, StringComparer.OrdinalIgnoreCase))
                {
                    continue;
                }

                object value = row[property.Name];
                var enumType = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;

                // A null or DBNull cell leaves the property untouched, so a double? property stays
                // null.
                if ((value == null) || value is DBNull)
                {
                    continue;
                }

                // Set bool properties by converting the underlying value
                if (property.PropertyType == typeof(bool))
                {
                    property.SetValue(item, Convert.ToBoolean(value));
                }

                // Set enums directly if values are integers or strings
                else if (enumType.IsEnum)
                {
                    if (value is string)
                    {
                        // Enum.Parse without ignoreCase matches member names case-sensitively and
                        // also accepts numeric strings such as "2".
                        property.SetValue(item, Enum.Parse(enumType, value as string));
                    }
                    else
                    {
                        // A numeric cell such as 2 becomes the enum value 2, whether or not a
                        // member defines it.
                        property.SetValue(item, Enum.ToObject(enumType, value));
                    }
                }

                // Assign using type converter, when supported
                else
                {
                    var converter = property.Converter;
                    if (converter.CanConvertFrom(value.GetType()))
                    {
                        // Invariant culture makes string input such as "1.5" parse the same on
                        // every machine.
                        property.SetValue(item, converter.ConvertFrom(null, CultureInfo.InvariantCulture, value));
                    }

                    // Fallback on copying assignment
                    else
                    {
                        // The raw cell value is assigned as is, so it must already be assignable
                        // to the property type.
                        property.SetValue(item, value);
                    }
                }
            }

            return item;
        }
    }
}
