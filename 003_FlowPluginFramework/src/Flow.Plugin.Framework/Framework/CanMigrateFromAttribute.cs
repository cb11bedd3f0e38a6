/*
 * Declares, possibly several times per class, a type name and a version range it can migrate from;
 * each version string is parsed into Version, null stays null and a malformed string throws.
 */
using System;

namespace Flow.Plugin.Framework
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public class CanMigrateFromAttribute : Attribute
	{
		private string type;
		public string Type { get { return type; } }
		private Version from;
		public Version From { get { return from; } }
		private Version to;
		public Version To { get { return to; } }

		public CanMigrateFromAttribute(string Type, string From, string To)
		{
			type = Type;
			from = From == null ? null : new Version(From);
			to = To == null ? null : new Version(To);
		}
	}
}
