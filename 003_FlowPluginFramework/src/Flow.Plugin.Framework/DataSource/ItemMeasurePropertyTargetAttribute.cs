/*
 * Tags a property with the MeasureProperty it maps to; the only constructor always replaces the
 * Name default, and each property takes at most one.
 */
using System;

namespace Flow.Plugin.DataSource
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public class ItemMeasurePropertyTargetAttribute : Attribute
	{
		private MeasureProperty _measureProperty = MeasureProperty.Name;
		public MeasureProperty MeasureProperty
		{
			get { return _measureProperty; }
		}

		public ItemMeasurePropertyTargetAttribute(MeasureProperty measureProperty)
		{
			_measureProperty = measureProperty;
		}
	}
}
