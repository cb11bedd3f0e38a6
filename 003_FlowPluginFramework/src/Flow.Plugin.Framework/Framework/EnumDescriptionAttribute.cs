/*
 * An attribute that holds one description text for an enum type or one of its fields; the text is
 * set in the constructor and is read-only after that.
 */
using System;

namespace Flow
{
    [AttributeUsage(AttributeTargets.Enum | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class EnumDescriptionAttribute : Attribute
    {
        private string description;
        public string Description
        {
            get { return description; }
        }
        public EnumDescriptionAttribute(string description)
        {
            this.description = description;
        }
    }
}
