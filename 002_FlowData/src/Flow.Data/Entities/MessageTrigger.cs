/*
 * Holds one trigger row for a message definition: its key, definition ID, trigger kind, DateTime,
 * RefreshOffset and Delay values, and optional links to a time scheme, event scheme and measure
 * limit, each also exposed as a navigation property.
 */
using System;
using System.Collections.Generic;

namespace Flow.Data;

public class MessageTrigger
{
    public int MessageTriggerID { get; set; }

    public int MessageDefinitionID { get; set; }

    /// <summary>
    /// Typed as MessageTriggerType rather than int, unlike the other ID fields here.
    /// </summary>
    public MessageTriggerType MessageTriggerTypeID { get; set; }

    public DateTime DateTime { get; set; }

    public int RefreshOffset { get; set; }

    public int Delay { get; set; }

    public int? TimeSchemeID { get; set; }

    public int? IntervalTypeID { get; set; }

    public int? EventSchemeID { get; set; }

    public int? MeasureLimitID { get; set; }

    public int? MeasureLimitTypeID { get; set; }

    public virtual EventScheme? EventScheme { get; set; }

    public virtual ICollection<Message> Messages { get; set; } = new List<Message>();

    public virtual MeasureLimit? MeasureLimit { get; set; }

    public virtual MessageDefinition MessageDefinition { get; set; } = null!;

    public virtual TimeScheme? TimeScheme { get; set; }
}
