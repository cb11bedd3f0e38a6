/*
 * Event argument types for realtime plugins: one carries a tag name with its new RawValue, the
 * other a tag name with a metadata dictionary, both fixed at construction through get-only
 * properties.
 */
using System;
using System.Collections.Generic;

namespace Flow.Plugin.Realtime
{
    public class ValueChangedEventArgs : EventArgs
    {
        public ValueChangedEventArgs(string tag, RawValue rawValue)
        {
            Tag = tag;
            RawValue = rawValue;
        }
        public string Tag { get; }
        public RawValue RawValue { get; }
    }

    public class TagMetaDataChangedEventArgs : EventArgs
    {
        public TagMetaDataChangedEventArgs(string tag, Dictionary<string, string> tagMetaData)
        {
            Tag = tag;
            TagMetaData = tagMetaData;
        }
        public string Tag { get; }
        public Dictionary<string, string> TagMetaData { get; }
    }
}
