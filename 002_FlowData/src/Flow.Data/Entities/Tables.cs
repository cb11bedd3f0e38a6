/*
 * Plain data classes that each mirror one table row: scalar properties hold column values, ID
 * properties hold keys, and reference and collection properties link rows to each other. Measure
 * data runs from a measure's time periods and time slices down to their values, and from values to
 * comments, limit exceptions and archive copies that repeat the live columns under an extra
 * archive key. Messaging rows form a parallel chain from engine types and engines through channels
 * and definitions to sections, segments, messages and versioned bodies. Collection properties
 * start as empty collections, so callers can add to them at once, while reference properties start
 * null until loaded or assigned. The classes contain no methods or validation, so no rule about
 * keys, ordering or preferred rows is enforced here.
 */
using System;
using System.Collections.Generic;

namespace Flow.Data;

/// <summary>
/// Name/value property row owned by one limit value through MeasureLimitValueID. The same shape
/// (PropertyTypeID, DataType, Name, Label, Value, Readonly, DisplayOrder) recurs in
/// MeasureProperty, MeasureTimeSchemeTriggerProperty, MessageEngineProperty and
/// MessageDefinitionNotificationServerProperty.
/// </summary>
public class MeasureLimitValueProperty
    {
        public int MeasureLimitValuePropertyID { get; set; }

        public int MeasureLimitValueID { get; set; }

        /// <summary>
        /// Typed as the PropertyType enum despite the ID suffix, so the stored number is read as an
        /// enum member; in C# a number with no named member is still a valid value of the enum.
        /// </summary>
        public PropertyType PropertyTypeID { get; set; }

        public string DataType { get; set; }

        public string Name { get; set; }

        public string Label { get; set; }

        /// <summary>
        /// Value is kept as a string whatever DataType says, so readers must convert it themselves;
        /// nothing here checks that Value parses as the named type.
        /// </summary>
        public string Value { get; set; }

        public bool Readonly { get; set; }

        public int DisplayOrder { get; set; }

        /// <summary>
        /// Nullable, so a row can carry no template key; the same optional TemplateID appears on
        /// most configuration rows in this file.
        /// </summary>
        public int? TemplateID { get; set; }

        /// <summary>
        /// A single bool, unlike the free-form string Locks on MeasureManual, MeasureModelAttribute
        /// and the time scheme rows.
        /// </summary>
        public bool Lock { get; set; }

        public virtual MeasureLimitValue MeasureLimitValue { get; set; }
    }

    /// <summary>
    /// Links a measure to an optional second measure. Both navigations point at Measure, so each is
    /// paired with its own key: Measure with MeasureID, SetToMeasure with SetToMeasureID; a null
    /// SetToMeasureID leaves SetToMeasure unset.
    /// </summary>
    public class MeasureManual
    {
        public int MeasureManualID { get; set; }

        public int MeasureID { get; set; }

        public int? SetToMeasureID { get; set; }

        public int? TemplateID { get; set; }

        /// <summary>
        /// The format of this string is not defined by the class; it is passed through as stored.
        /// </summary>
        public string Locks { get; set; }

        public virtual Measure Measure { get; set; }

        public virtual Measure SetToMeasure { get; set; }
    }

    /// <summary>
    /// Joins a measure to a model attribute and stores the value for that pair as a string, with
    /// the ordering, template and lock fields shared by the other configuration rows.
    /// </summary>
    public class MeasureModelAttribute
    {
        public int MeasureModelAttributeID { get; set; }

        public int MeasureID { get; set; }

        public int ModelAttributeID { get; set; }

        public string Value { get; set; }

        public int DisplayOrder { get; set; }

        public int? TemplateID { get; set; }

        public string Locks { get; set; }

        public bool Inherited { get; set; }

        public virtual Measure Measure { get; set; }

        public virtual ModelAttribute ModelAttribute { get; set; }
    }

    /// <summary>
    /// Unlike every other class here, its navigation properties are not virtual, so a derived proxy
    /// type cannot override them.
    /// </summary>
    public class MeasurePrediction
    {
        public int MeasurePredictionID { get; set; }

        public int MeasureID { get; set; }

        public DateTime DateTime { get; set; }

        public string Prediction { get; set; }

        public int IntervalCount { get; set; }

        public Measure Measure { get; set; }

        /// <summary>
        /// Starts as a HashSet rather than the [] collections used elsewhere; with default
        /// reference equality a second Add of the same dependency instance is ignored, where a list
        /// would keep both.
        /// </summary>
        public ICollection<MeasurePredictionDependancy> MeasurePredictionDependancies { get; set; } = new HashSet<MeasurePredictionDependancy>();
    }

    /// <summary>
    /// Links a prediction to a measure it depends on: DependantMeasureID backs DependantMeasure and
    /// MeasurePredictionID backs MeasurePrediction.
    /// </summary>
    public class MeasurePredictionDependancy
    {
        public int MeasurePredictionDependancyID { get; set; }

        public int MeasurePredictionID { get; set; }

        public int DependantMeasureID { get; set; }

        public int RelativeTimePeriod { get; set; }

        public Measure DependantMeasure { get; set; }

        public MeasurePrediction MeasurePrediction { get; set; }
    }

    /// <summary>
    /// Same property-row shape as MeasureLimitValueProperty, owned by a measure through MeasureID.
    /// </summary>
    public class MeasureProperty
    {
        public int MeasurePropertyID { get; set; }

        public int MeasureID { get; set; }

        public PropertyType PropertyTypeID { get; set; }

        public string DataType { get; set; }

        public string Name { get; set; }

        public string Label { get; set; }

        public string Value { get; set; }

        public bool Readonly { get; set; }

        public int DisplayOrder { get; set; }

        public int? TemplateID { get; set; }

        public bool Lock { get; set; }

        public virtual Measure Measure { get; set; }
    }

    /// <summary>
    /// Row for one measure in one time period. Its own key and TimePeriodID are long while
    /// MeasureID is int, so copying the long keys into int variables would overflow once they pass
    /// 2,147,483,647.
    /// </summary>
    public class MeasureTimePeriod
    {
        public long MeasureTimePeriodID { get; set; }

        public int MeasureID { get; set; }

        public long TimePeriodID { get; set; }

        /// <summary>
        /// Pending and QueuePending are independent flags; nothing here keeps them consistent, so
        /// both, either or neither can be set.
        /// </summary>
        public bool Pending { get; set; }

        public bool QueuePending { get; set; }

        public virtual Measure Measure { get; set; }

        /// <summary>
        /// For an ICollection&lt;T&gt; target the [] expression builds a List&lt;T&gt;, so these
        /// collections keep insertion order and allow the same row to be added twice.
        /// </summary>
        public virtual ICollection<MeasureTimePeriodMeasureValueException> MeasureTimePeriodMeasureValueExceptions { get; set; } = [];

        public virtual ICollection<MeasureValueArchive> MeasureValueArchives { get; set; } = [];

        public virtual ICollection<MeasureValue> MeasureValues { get; set; } = [];

        public virtual TimePeriod TimePeriod { get; set; }
    }

    /// <summary>
    /// Explicit join row for the many-to-many link between time periods and value exceptions; each
    /// pair of long keys is one link, and the class does not stop a pair being stored twice.
    /// </summary>
    public class MeasureTimePeriodMeasureValueException
    {
        public long MeasureTimePeriodMeasureValueExceptionID { get; set; }

        public long MeasureTimePeriodID { get; set; }

        public long MeasureValueExceptionID { get; set; }

        public virtual MeasureTimePeriod MeasureTimePeriod { get; set; }

        public virtual MeasureValueException MeasureValueException { get; set; }
    }

    /// <summary>
    /// Assigns a time scheme to a measure, with Active as an on/off flag; refresh and trigger rows
    /// hang off this assignment, and message segments and tag transforms point back to it.
    /// </summary>
    public class MeasureTimeScheme
    {

        public int MeasureTimeSchemeID { get; set; }

        public int MeasureID { get; set; }

        public int TimeSchemeID { get; set; }

        public bool Active { get; set; }

        public int? TemplateID { get; set; }

        public string Locks { get; set; }

        public virtual Measure Measure { get; set; }

        public virtual ICollection<MeasureTimeSchemeRefresh> MeasureTimeSchemeRefreshes { get; set; } = [];

        public virtual ICollection<MeasureTimeSchemeTrigger> MeasureTimeSchemeTriggers { get; set; } = [];

        public virtual ICollection<MessageSegment> MessageSegments { get; set; } = [];

        public virtual ICollection<TagTransformMeasureTimeScheme> TagTransformMeasureTimeSchemes { get; set; } = [];

        public virtual TimeScheme TimeScheme { get; set; }
    }

    public class MeasureTimeSchemeRefresh
    {
        public int MeasureTimeSchemeRefreshID { get; set; }

        public int MeasureTimeSchemeID { get; set; }

        /// <summary>
        /// RefreshOffset and RefreshPeriod are plain ints with no unit or range fixed by this
        /// class.
        /// </summary>
        public int RefreshOffset { get; set; }

        public int RefreshPeriod { get; set; }

        /// <summary>
        /// Nullable here but non-nullable on MeasureTimeSchemeTrigger, so a refresh can exist
        /// without a connection while a trigger always carries a connection key.
        /// </summary>
        public int? MeasureConnectionID { get; set; }

        public DateTime DateTime { get; set; }

        /// <summary>
        /// Nullable while DateTime is not, so a refresh always has a time but may have no backfill
        /// time.
        /// </summary>
        public DateTime? Backfill { get; set; }

        public int? TemplateID { get; set; }

        public string Locks { get; set; }

        public virtual MeasureConnection MeasureConnection { get; set; }

        /// <summary>
        /// Has no matching key property in this class, unlike the other two references here.
        /// </summary>
        public virtual MeasureEventSchemeSet MeasureEventSchemeSet { get; set; }

        public virtual MeasureTimeScheme MeasureTimeScheme { get; set; }
    }

    /// <summary>
    /// Trigger on a measure's time scheme that always names a connection; DisplayOrder orders it
    /// among sibling triggers and it owns its own property rows.
    /// </summary>
    public class MeasureTimeSchemeTrigger
    {
        public int MeasureTimeSchemeTriggerID { get; set; }

        public int MeasureTimeSchemeID { get; set; }

        public int MeasureConnectionID { get; set; }

        /// <summary>
        /// Holds an IntervalType enum value rather than a key; there is no navigation for it.
        /// </summary>
        public IntervalType IntervalTypeID { get; set; }

        public DateTime DateTime { get; set; }

        public int DisplayOrder { get; set; }

        public int? TemplateID { get; set; }

        public string Locks { get; set; }

        public virtual MeasureConnection MeasureConnection { get; set; }

        public virtual MeasureTimeScheme MeasureTimeScheme { get; set; }

        public virtual ICollection<MeasureTimeSchemeTriggerProperty> MeasureTimeSchemeTriggerProperties { get; set; } = [];
    }

    /// <summary>
    /// Property-row shape again, owned by one trigger through MeasureTimeSchemeTriggerID.
    /// </summary>
    public class MeasureTimeSchemeTriggerProperty
    {
        public int MeasureTimeSchemeTriggerPropertyID { get; set; }

        public int MeasureTimeSchemeTriggerID { get; set; }

        public PropertyType PropertyTypeID { get; set; }

        public string DataType { get; set; }

        public string Name { get; set; }

        public string Label { get; set; }

        public string Value { get; set; }

        public bool Readonly { get; set; }

        public int DisplayOrder { get; set; }

        public int? TemplateID { get; set; }

        public bool Lock { get; set; }

        public virtual MeasureTimeSchemeTrigger MeasureTimeSchemeTrigger { get; set; }
    }

    /// <summary>
    /// Parallel to MeasureTimePeriod but keyed by TimeSliceID, with its own value and archive
    /// collections and the same pair of independent pending flags.
    /// </summary>
    public class MeasureTimeSlice
    {
        public long MeasureTimeSliceID { get; set; }

        public int MeasureID { get; set; }

        public long TimeSliceID { get; set; }

        public bool Pending { get; set; }

        public bool QueuePending { get; set; }

        public virtual Measure Measure { get; set; }

        public virtual ICollection<MeasureTimeSliceValueArchive> MeasureTimeSliceValueArchives { get; set; } = [];

        public virtual ICollection<MeasureTimeSliceValue> MeasureTimeSliceValues { get; set; } = [];

        public virtual TimeSlice TimeSlice { get; set; }
    }

    /// <summary>
    /// Value row for a measure in a time slice; compared with MeasureValue it has no Duration and
    /// no AttributeValueID.
    /// </summary>
    public class MeasureTimeSliceValue
    {
        public long MeasureTimeSliceValueID { get; set; }

        public long MeasureTimeSliceID { get; set; }

        public DateTime DateTime { get; set; }

        /// <summary>
        /// Nullable, so a row can record a Quality with no number; null is distinct from 0.0.
        /// </summary>
        public double? Value { get; set; }

        public int Quality { get; set; }

        /// <summary>
        /// Version, VersionTypeID and Preferred are independent columns; the class neither ties
        /// Preferred to the highest Version nor limits how many rows at one DateTime are preferred.
        /// </summary>
        public int Version { get; set; }

        public VersionType VersionTypeID { get; set; }

        public bool Preferred { get; set; }

        /// <summary>
        /// Nullable, unlike the required UsernameID on comment rows, so a value row may name no
        /// user.
        /// </summary>
        public int? UsernameID { get; set; }

        public virtual ICollection<MeasureTimeSliceValueCommentArchive> MeasureTimeSliceValueCommentArchives { get; set; } = [];

        public virtual ICollection<MeasureTimeSliceValueComment> MeasureTimeSliceValueComments { get; set; } = [];

        public virtual MeasureTimeSlice MeasureTimeSlice { get; set; }

        public virtual Username Username { get; set; }
    }

    /// <summary>
    /// Copies every column of MeasureTimeSliceValue under its own key; MeasureTimeSliceValueID
    /// keeps the source key as a plain number with no navigation back, and the archive links to the
    /// slice directly.
    /// </summary>
    public class MeasureTimeSliceValueArchive
    {
        public long MeasureTimeSliceValueArchiveID { get; set; }

        public long MeasureTimeSliceValueID { get; set; }

        public long MeasureTimeSliceID { get; set; }

        public DateTime DateTime { get; set; }

        public double? Value { get; set; }

        public int Quality { get; set; }

        public int Version { get; set; }

        public VersionType VersionTypeID { get; set; }

        public bool Preferred { get; set; }

        public int? UsernameID { get; set; }

        public virtual MeasureTimeSlice MeasureTimeSlice { get; set; }

        public virtual Username Username { get; set; }
    }

    /// <summary>
    /// Comment rows require a user (non-null UsernameID) and carry CommentTypeID as a raw int with
    /// no navigation or enum type.
    /// </summary>
    public class MeasureTimeSliceValueComment
    {
        public long MeasureTimeSliceValueCommentID { get; set; }

        public long MeasureTimeSliceValueID { get; set; }

        public int UsernameID { get; set; }

        public DateTime DateTime { get; set; }

        public string Comment { get; set; }

        public int CommentTypeID { get; set; }

        public virtual MeasureTimeSliceValue MeasureTimeSliceValue { get; set; }

        public virtual Username Username { get; set; }
    }

    /// <summary>
    /// Mirrors MeasureTimeSliceValueComment under its own key; unlike the value archive, it still
    /// navigates to the live MeasureTimeSliceValue.
    /// </summary>
    public class MeasureTimeSliceValueCommentArchive
    {
        public long MeasureTimeSliceValueCommentArchiveID { get; set; }

        public long MeasureTimeSliceValueCommentID { get; set; }

        public long MeasureTimeSliceValueID { get; set; }

        public int UsernameID { get; set; }

        public DateTime DateTime { get; set; }

        public string Comment { get; set; }

        public int CommentTypeID { get; set; }

        public virtual MeasureTimeSliceValue MeasureTimeSliceValue { get; set; }

        public virtual Username Username { get; set; }
    }

    /// <summary>
    /// Value row for a measure in a time period; beyond the slice value columns it adds a long
    /// Duration and an optional AttributeValueID, and it owns comments, limit exceptions and their
    /// archives.
    /// </summary>
    public class MeasureValue
    {
        public long MeasureValueID { get; set; }

        public long MeasureTimePeriodID { get; set; }

        public long? AttributeValueID { get; set; }

        public DateTime DateTime { get; set; }

        public double? Value { get; set; }

        public int Quality { get; set; }

        public long Duration { get; set; }

        public int Version { get; set; }

        public VersionType VersionTypeID { get; set; }

        public bool Preferred { get; set; }

        public int? UsernameID { get; set; }

        public virtual AttributeValue AttributeValue { get; set; }

        public virtual ICollection<MeasureValueCommentArchive> MeasureValueCommentArchives { get; set; } = [];

        public virtual ICollection<MeasureValueComment> MeasureValueComments { get; set; } = [];

        public virtual ICollection<MeasureValueExceptionArchive> MeasureValueExceptionArchives { get; set; } = [];

        public virtual ICollection<MeasureValueException> MeasureValueExceptions { get; set; } = [];

        public virtual MeasureTimePeriod MeasureTimePeriod { get; set; }

        public virtual Username Username { get; set; }
    }

    /// <summary>
    /// Column-for-column copy of MeasureValue under an extra archive key; MeasureValueID is kept as
    /// a number only, and the archive navigates to the time period and attribute value rather than
    /// back to the value.
    /// </summary>
    public class MeasureValueArchive
    {
        public long MeasureValueArchiveID { get; set; }

        public long MeasureValueID { get; set; }

        public long MeasureTimePeriodID { get; set; }

        public long? AttributeValueID { get; set; }

        public DateTime DateTime { get; set; }

        public double? Value { get; set; }

        public int Quality { get; set; }

        public long Duration { get; set; }

        public int Version { get; set; }

        public VersionType VersionTypeID { get; set; }

        public bool Preferred { get; set; }

        public int? UsernameID { get; set; }

        public virtual AttributeValue AttributeValue { get; set; }

        public virtual MeasureTimePeriod MeasureTimePeriod { get; set; }

        public virtual Username Username { get; set; }
    }

    /// <summary>
    /// Same shape as MeasureTimeSliceValueComment, owned by a MeasureValue instead.
    /// </summary>
    public class MeasureValueComment
    {
        public long MeasureValueCommentID { get; set; }

        public long MeasureValueID { get; set; }

        public int UsernameID { get; set; }

        public DateTime DateTime { get; set; }

        public string Comment { get; set; }

        public int CommentTypeID { get; set; }

        public virtual MeasureValue MeasureValue { get; set; }

        public virtual Username Username { get; set; }
    }

    /// <summary>
    /// Unlike MeasureValueArchive, this archive keeps a navigation to the live MeasureValue and is
    /// reached through MeasureValue.MeasureValueCommentArchives.
    /// </summary>
    public class MeasureValueCommentArchive
    {
        public long MeasureValueCommentArchiveID { get; set; }

        public long MeasureValueCommentID { get; set; }

        public long MeasureValueID { get; set; }

        public int UsernameID { get; set; }

        public DateTime DateTime { get; set; }

        public string Comment { get; set; }

        public int CommentTypeID { get; set; }

        public virtual MeasureValue MeasureValue { get; set; }

        public virtual Username Username { get; set; }
    }

    /// <summary>
    /// Ties a value to a limit value. It reaches time periods both through its own value and
    /// through the MeasureTimePeriodMeasureValueException join rows.
    /// </summary>
    public class MeasureValueException
    {
        public long MeasureValueExceptionID { get; set; }

        public long MeasureValueID { get; set; }

        public int MeasureLimitValueID { get; set; }

        /// <summary>
        /// Low and High are separate flags, so the class allows both, either or neither to be set.
        /// </summary>
        public bool Low { get; set; }

        public bool High { get; set; }

        public bool Pending { get; set; }

        public bool QueuePending { get; set; }

        /// <summary>
        /// Nullable here and absent from MeasureValueExceptionArchive, so an archived exception has
        /// no column for this time.
        /// </summary>
        public DateTime? DateTime { get; set; }

        public virtual MeasureLimitValue MeasureLimitValue { get; set; }

        public virtual MeasureValue MeasureValue { get; set; }

        public virtual ICollection<MeasureTimePeriodMeasureValueException> MeasureTimePeriodMeasureValueExceptions { get; set; } = [];
    }

    /// <summary>
    /// Copies the exception columns except DateTime under its own key, and still navigates to the
    /// live MeasureValue and MeasureLimitValue.
    /// </summary>
    public class MeasureValueExceptionArchive
    {
        public long MeasureValueExceptionArchiveID { get; set; }

        public long MeasureValueExceptionID { get; set; }

        public long MeasureValueID { get; set; }

        public int MeasureLimitValueID { get; set; }

        public bool Low { get; set; }

        public bool High { get; set; }

        public bool Pending { get; set; }

        public bool QueuePending { get; set; }

        public virtual MeasureLimitValue MeasureLimitValue { get; set; }

        public virtual MeasureValue MeasureValue { get; set; }
    }

    /// <summary>
    /// A message on one required channel; the definition, trigger and user keys are optional.
    /// </summary>
    public class Message
    {
        public long MessageID { get; set; }

        public int MessageChannelID { get; set; }

        public int? MessageDefinitionID { get; set; }

        public int? MessageTriggerID { get; set; }

        public int? UsernameID { get; set; }

        public DateTime TriggerDateTime { get; set; }

        /// <summary>
        /// Nullable while TriggerDateTime is not, so a message can exist with a trigger time but no
        /// send time.
        /// </summary>
        public DateTime? SentDateTime { get; set; }

        /// <summary>
        /// MessageStatus enum stored directly; only QueuePending sits beside it, with no Pending
        /// flag as on the measure rows.
        /// </summary>
        public MessageStatus Status { get; set; }

        public bool QueuePending { get; set; }

        public virtual MessageChannel MessageChannel { get; set; }

        public virtual ICollection<MessageBody> MessageBodies { get; set; } = [];

        public virtual MessageDefinition MessageDefinition { get; set; }

        public virtual MessageTrigger MessageTrigger { get; set; }

        public virtual Username Username { get; set; }
    }

    /// <summary>
    /// Text for a message, versioned with the same Version, VersionTypeID and Preferred columns as
    /// the measure value rows, so one message can hold several bodies.
    /// </summary>
    public class MessageBody
    {
        public long MessageBodyID { get; set; }

        public long MessageID { get; set; }

        public DateTime DateTime { get; set; }

        public int Version { get; set; }

        public VersionType VersionTypeID { get; set; }

        public bool Preferred { get; set; }

        public int? UsernameID { get; set; }

        public string Body { get; set; }

        public virtual Message Message { get; set; }

        public virtual Username Username { get; set; }
    }

    /// <summary>
    /// Belongs to one engine through a required MessageEngineID and is reached from groups and
    /// users through the MessageChannelGroup and UsernameMessageChannel join rows.
    /// </summary>
    public class MessageChannel
    {
        public int MessageChannelID { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public MessageChannelType MessageChannelTypeID { get; set; }

        public int MessageEngineID { get; set; }

        public int DisplayOrder { get; set; }

        public string Label { get; set; }

        public virtual MessageEngine MessageEngine { get; set; }

        public virtual ICollection<MessageChannelGroup> MessageChannelGroups { get; set; } = [];

        public virtual ICollection<MessageDefinition> MessageDefinitions { get; set; } = [];

        public virtual ICollection<Message> Messages { get; set; } = [];

        public virtual ICollection<UsernameMessageChannel> UsernameMessageChannels { get; set; } = [];
    }

    /// <summary>
    /// Join row linking a group to a message channel, one row per pair.
    /// </summary>
    public class MessageChannelGroup
    {
        public int MessageChannelGroupID { get; set; }

        public int GroupID { get; set; }

        public int MessageChannelID { get; set; }

        public virtual Group Group { get; set; }

        public virtual MessageChannel MessageChannel { get; set; }
    }

    /// <summary>
    /// Message template on one channel that owns sections, triggers, sent messages and per-server
    /// settings.
    /// </summary>
    public class MessageDefinition
    {
        public int MessageDefinitionID { get; set; }

        public int MessageChannelID { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public bool Active { get; set; }

        public bool Licensed { get; set; }

        /// <summary>
        /// UpdateAge, ArchiveAge and PurgeAge are plain ints; neither their unit nor any order
        /// between them is set by this class.
        /// </summary>
        public int UpdateAge { get; set; }

        public int ArchiveAge { get; set; }

        public int PurgeAge { get; set; }

        public string Label { get; set; }

        public virtual ICollection<LogMessageDefinition> LogMessageDefinitions { get; set; } = [];

        public virtual MessageChannel MessageChannel { get; set; }

        public virtual ICollection<MessageDefinitionNotificationServer> MessageDefinitionNotificationServers { get; set; } = [];

        public virtual ICollection<MessageSection> MessageSections { get; set; } = [];

        public virtual ICollection<MessageTrigger> MessageTriggers { get; set; } = [];

        public virtual ICollection<Message> Messages { get; set; } = [];
    }

    /// <summary>
    /// Join row between a definition and a notification server that also owns property rows, so
    /// settings can differ for each definition and server pair.
    /// </summary>
    public class MessageDefinitionNotificationServer
    {
        public int MessageDefinitionNotificationServerID { get; set; }

        public int MessageDefinitionID { get; set; }

        public int NotificationServerID { get; set; }

        public virtual MessageDefinition MessageDefinition { get; set; }

        public virtual NotificationServer NotificationServer { get; set; }

        public virtual ICollection<MessageDefinitionNotificationServerProperty> MessageDefinitionNotificationServerProperties { get; set; } = [];
    }

    /// <summary>
    /// Property-row shape without TemplateID or Lock, as in MessageEngineProperty.
    /// </summary>
    public class MessageDefinitionNotificationServerProperty
    {
        public int MessageDefinitionNotificationServerPropertyID { get; set; }

        public int MessageDefinitionNotificationServerID { get; set; }

        public PropertyType PropertyTypeID { get; set; }

        public string DataType { get; set; }

        public string Name { get; set; }

        public string Label { get; set; }

        public string Value { get; set; }

        public bool Readonly { get; set; }

        public int DisplayOrder { get; set; }

        public virtual MessageDefinitionNotificationServer MessageDefinitionNotificationServer { get; set; }
    }

    /// <summary>
    /// Requires an engine type but not a platform; owns its channels and its property rows.
    /// </summary>
    public class MessageEngine
    {
        public int MessageEngineID { get; set; }

        public int MessageEngineTypeID { get; set; }

        public int? PlatformID { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public bool Active { get; set; }

        public int DisplayOrder { get; set; }

        public string Label { get; set; }

        public virtual ICollection<MessageChannel> MessageChannels { get; set; } = [];

        public virtual ICollection<MessageEngineProperty> MessageEngineProperties { get; set; } = [];

        public virtual MessageEngineType MessageEngineType { get; set; }

        public virtual Platform Platform { get; set; }
    }

    /// <summary>
    /// Property-row shape owned by one engine through MessageEngineID.
    /// </summary>
    public class MessageEngineProperty
    {
        public int MessageEnginePropertyID { get; set; }

        public int MessageEngineID { get; set; }

        public PropertyType PropertyTypeID { get; set; }

        public string DataType { get; set; }

        public string Name { get; set; }

        public string Label { get; set; }

        public string Value { get; set; }

        public bool Readonly { get; set; }

        public int DisplayOrder { get; set; }

        public virtual MessageEngine MessageEngine { get; set; }
    }

    /// <summary>
    /// Engine type that belongs to one package through a required PackageID.
    /// </summary>
    public class MessageEngineType
    {
        public int MessageEngineTypeID { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public int PackageID { get; set; }

        public int DisplayOrder { get; set; }

        public string Label { get; set; }

        public virtual ICollection<MessageEngine> MessageEngines { get; set; } = [];

        public virtual Package Package { get; set; }
    }

    public class MessageSection
    {
        public int MessageSectionID { get; set; }

        public int MessageDefinitionID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Flag on the section; nothing here limits how many sections of one definition have it
        /// set.
        /// </summary>
        public bool Subject { get; set; }

        public int DisplayOrder { get; set; }

        public string Label { get; set; }

        public virtual MessageDefinition MessageDefinition { get; set; }

        public virtual ICollection<MessageSegment> MessageSegments { get; set; } = [];
    }

    /// <summary>
    /// One piece of a message section. Its targets (measure, time scheme, limit, event attribute,
    /// event scheme, report templates, chart, dashboard) are optional nullable keys, each paired
    /// with a same-named navigation.
    /// </summary>
    public class MessageSegment
    {
        public int MessageSegmentID { get; set; }

        public int MessageSectionID { get; set; }

        public bool Heading { get; set; }

        /// <summary>
        /// An enum value; the class does not tie it to which optional keys are set.
        /// </summary>
        public MessageSegmentType MessageSegmentTypeID { get; set; }

        public int? MeasureID { get; set; }

        public int? MeasureTimeSchemeID { get; set; }

        public int? MeasureLimitID { get; set; }

        public int? EventAttributeID { get; set; }

        public string EventAttributeFilter { get; set; }

        /// <summary>
        /// Raw int with no navigation or enum type, as is AttachmentTypeID, unlike
        /// MessageSegmentTypeID.
        /// </summary>
        public int? EventAttributeOrderTypeID { get; set; }

        /// <summary>
        /// Non-nullable, so every segment carries a repeat count even when EventAttributeID is
        /// null.
        /// </summary>
        public int EventAttributeRepeat { get; set; }

        public int? EventSchemeID { get; set; }

        public int? ReportServerTemplateReportID { get; set; }

        public int? ReportServerTemplateDashboardID { get; set; }

        public int AttachmentTypeID { get; set; }

        /// <summary>
        /// ImageWidth, ImageHeight and ImageTimeout are plain ints with no range check, so zero or
        /// negative values are accepted here.
        /// </summary>
        public int ImageWidth { get; set; }

        public int ImageHeight { get; set; }

        public int ImageTimeout { get; set; }

        public string Text { get; set; }

        public string Link { get; set; }

        public int DisplayOrder { get; set; }

        public int? ChartID { get; set; }

        public int? DashboardID { get; set; }

        public virtual Chart Chart { get; set; }

        public virtual Dashboard Dashboard { get; set; }

        public virtual EventAttribute EventAttribute { get; set; }

        public virtual EventScheme EventScheme { get; set; }

        public virtual Measure Measure { get; set; }

        public virtual MeasureLimit MeasureLimit { get; set; }

        public virtual MeasureTimeScheme MeasureTimeScheme { get; set; }

        public virtual MessageSection MessageSection { get; set; }

        public virtual ReportServerTemplateDashboard ReportServerTemplateDashboard { get; set; }

        public virtual ReportServerTemplateReport ReportServerTemplateReport { get; set; }
    }
