/*
 * Describes when a property is visible, either by comparing a named property to values under a
 * Condition or by naming a check function with parameters.
 */
using System;

namespace Flow.Plugin.Framework
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public class VisibleWhenAttribute : Attribute
	{
		private string propertyName;
		public string PropertyName { get { return propertyName; } }
		private Condition condition = Condition.Equals;
		public Condition Condition { get { return condition; } }
		private object[] values;
		public object[] Values { get { return values; } }
		public string VisibleCheckFunction { get; private set; }
		public object[] Parameters { get; private set; }

		/// <summary>
		/// The other form's members stay null; in the function form Condition keeps its Equals
		/// default.
		/// </summary>
		public VisibleWhenAttribute(string PropertyName, Condition Condition, params object[] Values)
		{
			propertyName = PropertyName;
			condition = Condition;
			values = Values;
		}

		public VisibleWhenAttribute(string VisibleCheckFunction, params object[] Parameters)
		{
			this.VisibleCheckFunction = VisibleCheckFunction;
			this.Parameters = Parameters;
		}
	}
}
