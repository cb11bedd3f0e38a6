/*
 * Names and describes an integration class with a support level, which Description appends after a
 * bar; a class takes at most one.
 */
using System;
using Flow.Plugin.Framework;

namespace Flow.Plugin.Integration
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class IntegrationTypeDescriptorAttribute : Attribute, IPluginTypeDescriptor
    {
        private string _name;
        public string Name => _name;

        private string _description;
        private SupportType _supportType = SupportType.Supported;

        /// <summary>
        /// For "Reads files" with the default level this gives "Reads files|Supported"; a null
        /// description gives "|Supported".
        /// </summary>
        public string Description => _description + "|" + _supportType.ToString();

        public IntegrationTypeDescriptorAttribute(string name, string description)
        {
            if (string.IsNullOrEmpty(name?.Replace(" ", "")))
                throw new ArgumentNullException("Name");
            _name = name;
            _description = description;
        }

        /// <summary>
        /// Runs the two-argument constructor first, including its name check, then replaces the
        /// support level.
        /// </summary>
        public IntegrationTypeDescriptorAttribute(string name, string description, SupportType supportType) : this(name, description) =>
            _supportType = supportType;
    }
}
