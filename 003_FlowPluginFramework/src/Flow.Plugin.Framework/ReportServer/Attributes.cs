/*
 * Attributes for report server plugins. A property-level attribute reports a ReportTarget through
 * GetPropertyTargets as a plain Enum. A class-level descriptor holds the plugin's name,
 * description, deploy source and three definition-type values, all fixed at construction and read
 * through getters.
 */
using System;
using Flow.Plugin.Framework;

namespace Flow.Plugin.ReportServer
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class ReportServerPropertyTargetAttribute : Attribute, IPropertyTargetAttribute
    {
        #region Private fields

        private ReportTarget reportTarget = ReportTarget.ReportServer;

        #endregion

        #region Constructors

        public ReportServerPropertyTargetAttribute(ReportTarget ReportTarget)
        {
            reportTarget = ReportTarget;
        }

        #endregion

        #region Properties

        public ReportTarget ReportTarget
        {
            get { return reportTarget; }
        }

        #endregion

        #region IPropertyTargetAttribute methods

        /// <summary>
        /// Returns the ReportTarget boxed as Enum for generic inspection.
        /// </summary>
        public Enum GetPropertyTargets()
        {
            return reportTarget;
        }

        #endregion
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ReportServerTypeDescriptorAttribute : Attribute, IPluginTypeDescriptor
    {
        #region Private fields

        private string name;
        private string description;
        /// <summary>
        /// This ConfigurationTool default never survives construction, since the constructor
        /// assigns every field.
        /// </summary>
        private DeployFrom deployFrom = DeployFrom.ConfigurationTool;
        /// <summary>
        /// The three definition-type fields have no initialiser; whatever value the constructor
        /// receives, zero included, is stored unchecked.
        /// </summary>
        private TimeBasedDefinitionType timeBasedDefinitionTypes;
        private EventBasedDefinitionType eventBasedDefinitionTypes;
        private DashboardDefinitionType dashboardDefinitionTypes;

        #endregion

        #region Constructors

        public ReportServerTypeDescriptorAttribute(string Name, string Description, DeployFrom DeployFrom, TimeBasedDefinitionType TimeBasedDefinitionTypes, EventBasedDefinitionType EventBasedDefinitionTypes, DashboardDefinitionType DashboardDefinitionTypes)
        {
            // As in LimitTypeDescriptorAttribute, null, "" and "  " throw ArgumentNullException,
            // while Description may be null.
            if (string.IsNullOrEmpty(Name?.Replace(" ", "")))
                throw new ArgumentNullException("Name");
            name = Name;
            description = Description;
            deployFrom = DeployFrom;
            timeBasedDefinitionTypes = TimeBasedDefinitionTypes;
            eventBasedDefinitionTypes = EventBasedDefinitionTypes;
            dashboardDefinitionTypes = DashboardDefinitionTypes;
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

        public DeployFrom DeployFrom
        {
            get { return deployFrom; }
        }

        public TimeBasedDefinitionType TimeBasedDefinitionTypes
        {
            get { return timeBasedDefinitionTypes; }
        }

        public EventBasedDefinitionType EventBasedDefinitionTypes
        {
            get { return eventBasedDefinitionTypes; }
        }

        public DashboardDefinitionType DashboardDefinitionTypes
        {
            get { return dashboardDefinitionTypes; }
        }
        #endregion

    }
}
