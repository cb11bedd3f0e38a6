/*
 * Names and describes a function library class; a class takes at most one.
 */
using System;
using Flow.Plugin.Framework;

namespace Flow.Plugin.Functions
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class FunctionLibraryDescriptorAttribute : Attribute, IPluginTypeDescriptor
    {
        private string name;
        public string Name => name;

        private string description;
        public string Description => description;

        public FunctionLibraryDescriptorAttribute(string Name, string Description)
        {
            // A null, empty or all-space name throws; "  " becomes "" once spaces are removed and
            // fails, while tabs are not removed and pass.
            if (string.IsNullOrEmpty(Name?.Replace(" ", "")))
                throw new ArgumentNullException("Name");
            this.name = Name;
            this.description = Description;
        }
    }
}
