/*
 * Gives a field a display order; it is stored as a nullable int, but the constructor always sets a
 * value.
 */
using System;

namespace Flow.Plugin.Framework
{
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
	public class DisplayOrderAttribute : Attribute
	{
		private int? displayOrder;
		public int? DisplayOrder { get { return displayOrder; } }

		public DisplayOrderAttribute(int displayOrder)
		{
			this.displayOrder = displayOrder;
		}
	}    
}
