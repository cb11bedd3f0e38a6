/*
 * Holds one attribute value of an event with its quality, timestamps, preferred flag, version
 * fields and an optional user ID; it is plain data.
 */
using System;

namespace Flow.Plugin.Consumer
{
	public class EventAttributeValue
   {
		public long EventAttributeValueID { get; set; }
		public string Attribute { get; set; }
		public string Value { get; set; }
		public int Quality { get; set; }

		public DateTime DateTime { get; set; }
		public DateTime ModifiedDateTime { get; set; }
		public bool Preferred { get; set; }
		public int Version { get; set; }
		public int VersionType { get; set; }
		public int? UsernameID { get; set; }
	}
}
