/*
 * Holds one measured value with its timestamp, quality, duration, version details, event
 * attributes, comments and exceptions. Equality and hashing depend on MeasureValueID alone, so two
 * instances sharing an ID count as the same value even if every other field differs.
 */
using System;
using System.Collections.Generic;

namespace Flow.Plugin.Consumer
{
    public class MeasureValue
    {
        public string AttributeValue { get; set; }

        public DateTime DateTime { get; set; }

        public long MeasureValueID { get; set; }

        /// <summary>
        /// Gets/sets the Measure Value Value.
        /// </summary>
        public Nullable<double> Value { get; set; }

        public int Quality { get; set; }

        public long Duration { get; set; }

        public int Version { get; set; }

        public bool Preferred { get; set; }

        public int VersionType { get; set; }

        public Nullable<int> UsernameID { get; set; }

        public Dictionary<string, string> EventAttributes { get; set; }

        public MeasureValueComment[] Comments { get; set; }

        public MeasureValueException[] Exceptions { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is MeasureValue))
            {
                return false;
            }

            // Distinct instances with the same MeasureValueID are equal; any other case falls to
            // reference equality, which is false here because the same-reference case is already
            // handled.
            if (ReferenceEquals(obj, this) || (obj as MeasureValue).MeasureValueID == MeasureValueID)
            {
                return true;
            }

            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // The hash uses only MeasureValueID, matching Equals, so the ID must not change while
            // the object sits in a hash-based collection.
            return 391 + MeasureValueID.GetHashCode();
        }
    }
}
