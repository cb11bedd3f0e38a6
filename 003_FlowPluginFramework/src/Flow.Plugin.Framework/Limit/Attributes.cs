/*
 * Declares the attributes a limit plugin uses to describe itself. Two property-level attributes
 * tag a property with an enum value and hand it back through
 * IPropertyTargetAttribute.GetPropertyTargets as a plain Enum, so host code can read any target
 * without knowing the concrete enum type. The class-level descriptor carries the plugin type's
 * name and description and refuses a blank name.
 */
using System;
using Flow.Plugin.Framework;

namespace Flow.Plugin.Limit
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class InputSourceTypeAttribute : Attribute, IPropertyTargetAttribute
    {
        #region Private fields

        /// <summary>
        /// Starts as Constant, but the only constructor always overwrites it.
        /// </summary>
        private InputSourceType inputSourceType = InputSourceType.Constant;

        #endregion

        #region Constructors

        public InputSourceTypeAttribute(InputSourceType InputSourceType)
        {
            inputSourceType = InputSourceType;
        }

        #endregion

        #region Properties

        public InputSourceType InputSourceType
        {
            get { return inputSourceType; }
        }

        #endregion

        #region IPropertyTargetAttribute methods

        /// <summary>
        /// Returns the stored InputSourceType boxed as Enum, which lets generic code treat every
        /// property-target attribute alike.
        /// </summary>
        public Enum GetPropertyTargets()
        {
            return inputSourceType;
        }

        #endregion
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class LimitPropertyTargetAttribute : Attribute, IPropertyTargetAttribute
    {
        #region Private fields

        private LimitTarget limitTarget = LimitTarget.Limit;

        #endregion

        #region Constructors

        public LimitPropertyTargetAttribute(LimitTarget LimitTarget)
        {
            limitTarget = LimitTarget;
        }

        #endregion

        #region Properties

        public LimitTarget LimitTarget
        {
            get { return limitTarget; }
        }

        #endregion

        #region IPropertyTargetAttribute methods

        /// <summary>
        /// Same pattern as InputSourceTypeAttribute, returning the LimitTarget boxed as Enum.
        /// </summary>
        public Enum GetPropertyTargets()
        {
            return limitTarget;
        }

        #endregion
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class LimitTypeDescriptorAttribute : Attribute, IPluginTypeDescriptor
    {
        #region Private fields

        private string name;
        private string description;

        #endregion

        #region Constructors

        public LimitTypeDescriptorAttribute(string Name, string Description)
        {
            // Rejects null, empty and space-only names: for null, Name?.Replace gives null, and
            // for "   " it gives "", and IsNullOrEmpty catches both. Only spaces are stripped, so
            // a name made of tabs still passes. Description is not checked and may be null.
            if (string.IsNullOrEmpty(Name?.Replace(" ", "")))
                throw new ArgumentNullException("Name");
            name = Name;
            description = Description;
        }

        #endregion

        #region IPluginTypeDescriptor methods

        public string Name
        {
            get { return name; }
        }

        public string Description
        {
            get { return description; }
        }

        #endregion
    }
}
