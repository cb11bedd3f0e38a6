/*
 * Attaches a set of values to a property or field, keeping the very array passed in.
 */
using System;

namespace Flow.Plugin.Framework
{
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
	public class FilterWhenNotAttribute : Attribute
	{
		private object[] values;
		public object[] Values { get { return values; } }

		public FilterWhenNotAttribute(params object[] Values)
		{
			values = Values;
		}
	}
}
