/*
 * Marks a property with the DataSourceTarget it applies to, returning it typed or as a plain Enum
 * for IPropertyTargetAttribute; the constructor always replaces the default.
 */
using System;
using Flow.Plugin.Framework;

namespace Flow.Plugin.DataSource
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public class DataSourcePropertyTargetAttribute : Attribute, IPropertyTargetAttribute
	{
		private DataSourceTarget _dataSourceTarget = DataSourceTarget.DataSource;
		public DataSourceTarget DataSourceTarget
		{
			get { return _dataSourceTarget; }
		}

		public DataSourcePropertyTargetAttribute(DataSourceTarget dataSourceTarget)
		{
			_dataSourceTarget = dataSourceTarget;
		}

      public Enum GetPropertyTargets() => _dataSourceTarget;
	}
}
