/*
 * Records a timestamped, nullable Status1 value for any kind of entity, identified by EntityTypeID
 * and EntityID rather than by a navigation property.
 */
using System;

namespace Flow.Data;

public class Status
{
    public int StatusID { get; set; }

    public EntityType EntityTypeID { get; set; }

    public int EntityID { get; set; }

    public DateTime DateTime { get; set; }

    public int? Status1 { get; set; }
}
