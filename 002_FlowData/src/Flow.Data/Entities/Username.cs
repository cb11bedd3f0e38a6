/*
 * Represents a user row for Entity Framework Core: an ID, a name and a type number. It also
 * carries many navigation collections to the chart, dashboard, form, log, measure, message and
 * session rows tied to that user. Its one method copies the user and its property rows into a
 * separate Models.Username object. That object holds new Property instances and no reference back
 * to this entity. The property rows must be in memory when the copy is made, for example through
 * Include or lazy loading. Otherwise the model's property list comes out empty.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using static Microsoft.EntityFrameworkCore.EF;

namespace Flow.Data
{
    public class Username
    {
        /// <summary>
        /// Builds the model in a single object initializer. The three scalar fields are copied
        /// directly. Properties is built by projecting each UsernameProperty into a new
        /// Models.Property and collecting the results with ToArray, so later changes to this
        /// entity's collection do not show in the returned array. For example, a user with two
        /// loaded property rows yields a model whose Properties array has two elements, in the
        /// collection's enumeration order.
        /// </summary>
        public Models.Username CreateModelObject()
        {
            return new Models.Username
            {
                UsernameID = this.UsernameID,
                Name = this.Name,
                TypeID = this.TypeID,
                Properties = UsernameProperties?.Select((property) => new Models.Property
                {
                    PropertyTypeID = property.PropertyTypeID,
                    DataType = property.DataType,
                    Name = property.Name,
                    Label = property.Label,
                    Value = property.Value,
                    Readonly = property.Readonly,
                    DisplayOrder = property.DisplayOrder
                }).ToArray()
            };
        }

        public int UsernameID { get; set; }
        public string Name { get; set; }
        public int TypeID { get; set; }

        /// <summary>
        /// Each collection starts as an empty list. For a user read from the database, a collection
        /// stays empty unless it is loaded, so an empty one does not prove the user has no such
        /// rows.
        /// </summary>
        public virtual ICollection<ChartUsage> ChartUsages { get; set; } = new List<ChartUsage>();
        public virtual ICollection<DashboardUsage> DashboardUsages { get; set; } = new List<DashboardUsage>();
        public virtual ICollection<Edit> Edits { get; set; } = new List<Edit>();
        public virtual ICollection<EventAttributeValue> EventAttributeValues { get; set; } = new List<EventAttributeValue>();
        public virtual ICollection<EventPeriodComment> EventPeriodComments { get; set; } = new List<EventPeriodComment>();
        public virtual ICollection<EventPeriod> EventPeriods { get; set; } = new List<EventPeriod>();
        public virtual ICollection<FormUsage> FormUsages { get; set; } = new List<FormUsage>();
        public virtual ICollection<GroupsUsername> GroupsUsernames { get; set; } = new List<GroupsUsername>();
        public virtual ICollection<LogChart> LogCharts { get; set; } = new List<LogChart>();
        public virtual ICollection<LogConnection> LogConnections { get; set; } = new List<LogConnection>();
        public virtual ICollection<LogDashboard> LogDashboards { get; set; } = new List<LogDashboard>();
        public virtual ICollection<LogEngine> LogEngines { get; set; } = new List<LogEngine>();
        public virtual ICollection<LogEventScheme> LogEventSchemes { get; set; } = new List<LogEventScheme>();
        public virtual ICollection<LogForm> LogForms { get; set; } = new List<LogForm>();
        public virtual ICollection<LogMeasure> LogMeasures { get; set; } = new List<LogMeasure>();
        public virtual ICollection<LogMessageDefinition> LogMessageDefinitions { get; set; } = new List<LogMessageDefinition>();
        public virtual ICollection<LogMetric> LogMetrics { get; set; } = new List<LogMetric>();
        public virtual ICollection<LogReport> LogReports { get; set; } = new List<LogReport>();
        public virtual ICollection<LogServer> LogServers { get; set; } = new List<LogServer>();
        public virtual ICollection<LogSystem> LogSystems { get; set; } = new List<LogSystem>();
        public virtual ICollection<LogTemplateMeasure> LogTemplateMeasures { get; set; } = new List<LogTemplateMeasure>();
        public virtual ICollection<LogTemplateMetricFolder> LogTemplateMetricFolders { get; set; } = new List<LogTemplateMetricFolder>();
        public virtual ICollection<LogTemplateMetric> LogTemplateMetrics { get; set; } = new List<LogTemplateMetric>();
        public virtual ICollection<MeasureEventPeriodValueArchive> MeasureEventPeriodValueArchives { get; set; } = new List<MeasureEventPeriodValueArchive>();
        public virtual ICollection<MeasureEventPeriodValueCommentArchive> MeasureEventPeriodValueCommentArchives { get; set; } = new List<MeasureEventPeriodValueCommentArchive>();
        public virtual ICollection<MeasureEventPeriodValueComment> MeasureEventPeriodValueComments { get; set; } = new List<MeasureEventPeriodValueComment>();
        public virtual ICollection<MeasureEventPeriodValue> MeasureEventPeriodValues { get; set; } = new List<MeasureEventPeriodValue>();
        public virtual ICollection<MeasureTimeSliceValueArchive> MeasureTimeSliceValueArchives { get; set; } = new List<MeasureTimeSliceValueArchive>();
        public virtual ICollection<MeasureTimeSliceValueCommentArchive> MeasureTimeSliceValueCommentArchives { get; set; } = new List<MeasureTimeSliceValueCommentArchive>();
        public virtual ICollection<MeasureTimeSliceValueComment> MeasureTimeSliceValueComments { get; set; } = new List<MeasureTimeSliceValueComment>();
        public virtual ICollection<MeasureTimeSliceValue> MeasureTimeSliceValues { get; set; } = new List<MeasureTimeSliceValue>();
        public virtual ICollection<MeasureValueArchive> MeasureValueArchives { get; set; } = new List<MeasureValueArchive>();
        public virtual ICollection<MeasureValueCommentArchive> MeasureValueCommentArchives { get; set; } = new List<MeasureValueCommentArchive>();
        public virtual ICollection<MeasureValueComment> MeasureValueComments { get; set; } = new List<MeasureValueComment>();
        public virtual ICollection<MeasureValue> MeasureValues { get; set; } = new List<MeasureValue>();
        public virtual ICollection<MessageBody> MessageBodies { get; set; } = new List<MessageBody>();
        public virtual ICollection<Message> Messages { get; set; } = new List<Message>();
        public virtual ICollection<ServerSession> ServerSessions { get; set; } = new List<ServerSession>();
        public virtual ICollection<UsernameChart> UsernameCharts { get; set; } = new List<UsernameChart>();
        public virtual ICollection<UsernameDashboard> UsernameDashboards { get; set; } = new List<UsernameDashboard>();
        public virtual ICollection<UsernameForm> UsernameForms { get; set; } = new List<UsernameForm>();
        public virtual ICollection<UsernameMessageChannel> UsernameMessageChannels { get; set; } = new List<UsernameMessageChannel>();
        /// <summary>
        /// Source for CreateModelObject's Properties. Load it before that call, or the model
        /// reports no properties.
        /// </summary>
        public virtual ICollection<UsernameProperty> UsernameProperties { get; set; } = new List<UsernameProperty>();
        public virtual ICollection<UsernameReportServerTemplateDashboard> UsernameReportServerTemplateDashboards { get; set; } = new List<UsernameReportServerTemplateDashboard>();
        public virtual ICollection<UsernameReportServerTemplateReport> UsernameReportServerTemplateReports { get; set; } = new List<UsernameReportServerTemplateReport>();
    }
}
