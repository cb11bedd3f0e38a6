/*
 * Base classes and attributes for realtime plugins. RealtimeWithTagConfigBase adds a settable Tags
 * sequence and an abstract ApplyTagConfig for subclasses to act on it; RealtimeWithTagMetaDataBase
 * gives subclasses a protected helper that raises TagMetaDataChanged. The property-target
 * attribute reports its RealtimeTarget as a plain Enum, and ModelAttributes attaches a list of
 * strings to a property.
 */
using System;
using System.ComponentModel;

namespace Flow.Plugin.Realtime
{
    #region RealtimeWithTagConfigBase

    public abstract class RealtimeWithTagConfigBase : RealtimeBase, IHaveTagConfig
    {
        /// <summary>
        /// Marked as a DataSource target and hidden from property grids by Browsable(false).
        /// </summary>
        [RealtimePropertyTarget(RealtimeTarget.DataSource)]
        [Browsable(false)]
        public System.Collections.Generic.IEnumerable<Tag> Tags { get; set; }

        public abstract void ApplyTagConfig();
    }

    #endregion

    #region RealtimeWithTagMetaDataBase
    public abstract class RealtimeWithTagMetaDataBase : RealtimeBase, ICanUpdateTagMetaData
    {
        #region ICanUpdateTagMetaData

        public event EventHandler<TagMetaDataChangedEventArgs> TagMetaDataChanged;

        /// <summary>
        /// Raises the event with this as sender; with no subscribers the null-conditional call does
        /// nothing.
        /// </summary>
        protected void OnTagMetaDataChanged(string tag, System.Collections.Generic.Dictionary<string, string> tagMetaData)
        {
            TagMetaDataChanged?.Invoke(this, new TagMetaDataChangedEventArgs(tag, tagMetaData));
        }

        #endregion   
    }
    #endregion

    #region RealtimePropertyTargetAttribute

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class RealtimePropertyTargetAttribute : Attribute, Flow.Plugin.Framework.IPropertyTargetAttribute
    {
        #region Private fields

        private RealtimeTarget _realtimeTarget = RealtimeTarget.DataSource;

        #endregion

        #region Constructors

        public RealtimePropertyTargetAttribute(RealtimeTarget target)
        {
            this._realtimeTarget = target;
        }

        #endregion

        #region Properties

        public RealtimeTarget Target
        {
            get { return this._realtimeTarget; }
        }

        #endregion

        #region IPropertyTargetAttribute methods

        /// <summary>
        /// Returns the RealtimeTarget boxed as Enum, matching the other plugin families' target
        /// attributes.
        /// </summary>
        public Enum GetPropertyTargets()
        {
            return this._realtimeTarget;
        }

        #endregion
    }

    #endregion

    #region ModelAttributes
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class ModelAttributes : Attribute
    {
        #region properties

        public System.Collections.Generic.List<string> ModelAttributesFunction { get; private set; }
        #endregion
        #region constructor

        public ModelAttributes(params string[] ModelAttributesFunction)
        {
            // Copies the params array into a new list, so later changes to the caller's array do
            // not reach it; an attribute given no arguments gets an empty list.
            this.ModelAttributesFunction = new System.Collections.Generic.List<string>(ModelAttributesFunction);
        }

        #endregion

    }

    #endregion
}
