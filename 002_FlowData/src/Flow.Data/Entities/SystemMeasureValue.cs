/*
 * Stores one timestamped reading of a system measure for one Engine; Value is nullable, so a row
 * can exist with no reading.
 */
using System;

namespace Flow.Data;

public class SystemMeasureValue
{
    public long SystemMeasureValueID { get; set; }

    public DateTime DateTime { get; set; }

    public int EngineID { get; set; }

    public int SystemMeasureID { get; set; }

    public double? Value { get; set; }

    public Engine Engine { get; set; } = null!;
}
