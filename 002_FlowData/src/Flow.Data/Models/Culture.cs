using Flow.Converters.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Flow.Data.Models;

/// <summary>
/// The attribute lets TypeDescriptor-based code, such as Translate's converter step, convert
/// through CultureConverter.
/// </summary>
[TypeConverter(typeof(CultureConverter))]
public class Culture: Dictionary<string, string>
{
    /// <summary>
    /// Keys ignore case, so "EN-us" and "en-US" are the same entry.
    /// </summary>
    public Culture() :base(StringComparer.OrdinalIgnoreCase)
    {
    }

    /// <summary>
    /// Retrieves the string in the preferred culture provided
    /// </summary>
    public string Get(string culture ="default")
    {
        // Lookup order is the exact key, then any non-default key sharing the first two letters,
        // then "default", and finally "". A null culture throws from TryGetValue.
        string s = "";
        if (TryGetValue(culture, out s))
        {
            return s;
        }
        
        // If culture is provided and is not in dictionary check to see if a similar one is there
        if (culture != "default")
        {
            foreach (var language in Keys)
            {
                // Only the first two characters are compared. For example, a request for "fr-CA"
                // finds a stored "fr-FR", and when several keys match, the first in Keys wins.
                if (!language.Equals("default", StringComparison.OrdinalIgnoreCase) && string.Compare(language, 0, culture, 0, 2, StringComparison.OrdinalIgnoreCase) == 0 
                && TryGetValue(language, out s))
                {
                    return s;
                }
            }
        }
        
        // If that's not there, try to retrieve the default/english version
        if (TryGetValue("default", out s))
        {
            return s;
        }

        // Finally if there is no match at all return an empty string
        return "";
    }
        
    /// <summary>
    /// Sets an English/Default version of the message
    /// </summary>
    public Culture Set(string value)
    {
        // The "default" entry is the last fallback used by Get.
        this["default"] = value;
        return this;
    }

    /// <summary>
    /// Sets a version of the message for a specific culture
    /// </summary>
    public Culture Set(string culture, string value)
    {
        this[culture] = value;
        return this;
	}

    public override string ToString()
    {
        try
        {
            // Produces a JSON object of culture to text. Any serialization failure yields "".
            return JsonConvert.SerializeObject(this);
        }
        catch
        {
            return "";
        }
	}
}
