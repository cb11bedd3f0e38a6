/*
 * A marker attribute that carries no data, placed on properties and inheritable.
 */
using System;

namespace Flow.Plugin.Framework
{
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
	public class ReadOnlyConfigurationAttribute : Attribute
	{
		public ReadOnlyConfigurationAttribute()
		{
		}
	}
}
